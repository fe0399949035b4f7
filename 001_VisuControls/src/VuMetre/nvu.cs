/*
 * Draws a gauge control with GDI+: a needle over a half circle, a needle over a full circle, or a
 * centred text readout, depending on the type field. Property setters store a field and then
 * either repaint or call init_Vu. init_Vu recomputes the centre and radii from the control size
 * and type, and turns the stored position into a needle angle through calcul. VuPaint only reads
 * these cached values, so any change to size, type, radius or offset must pass through init_Vu
 * before the next paint. The Resize handler calls init_Vu so the geometry follows the control
 * size.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace VuMetre
{
	/// <summary>
	/// Description résumée de Vu.
	/// </summary>
	public class nvu : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Needle and tick radii in pixels, derived by init_Vu from the size, the type and rayon; X
		/// and Y differ so the arc becomes an ellipse on a non-square control.
		/// </summary>
		private float RayonX;
		private float RayonY;
		/// <summary>
		/// Pivot point of the needle and centre of the tick arc, recomputed by init_Vu.
		/// </summary>
		private int centreX;
		private int centreY;
		/// <summary>
		/// Cached needle angle in radians, counted counter-clockwise from the right, since VuPaint
		/// subtracts the sine from centreY.
		/// </summary>
		float val_PI;
		System.Drawing.Color couleur;
		System.Drawing.Color coulgrad;
		System.Drawing.Color coul1fond;
		System.Drawing.Color coul2fond;
		System.Drawing.Color coulbase;
		System.Drawing.Color coultext;
		// type d'affichage _TYPEVU 0=demi-cercle 1= cercle complet 2 = affichage numerique
		private int type;
		private float txtmin;
		private Bitmap fond;
		private System.Drawing.Drawing2D.LinearGradientMode effect;
		private float max = 81;
		private float min = 19;
		/// <summary>
		/// Raw position as set through _position: 0 to 100, or 0 to 199 in full-circle mode.
		/// </summary>
		private float val = 1;
		private int epaisseur = 2;
		private int epgrad = 2;
		private int rayon = 80;
		private int offset = 10;
		private System.Drawing.Font gradFont = new System.Drawing.Font ( "Arial", 8 );
		private string Ftext = "V.U";
		private float txtmax = 100;
		private string valString = "0.00 V";
		private float NBpas = 12;
		private string NomSignal = "";

	
		// type de grand affichage
		public enum typeVU : int
		{
			Free180=0,
			free360=1,
			Numeric=2,
			vierge=3,
			// noms employés par les pages d'AlvaVio pour les mêmes affichages :
			// aiguille (Mode Graphique, FirstPageTypeVues faux) ou numérique (Mode Numérique, vrai)
			Nouveau3D=Free180,
			barre=Free180,
			horizontal=Free180,
			graphique=Numeric,
			verticalbinaire=Numeric
		}
		


		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Description("Position")]
		[System.ComponentModel.Category("Apparence")]
		public typeVU _type_VU
		{
			get
			{
				return (typeVU) type;
			}
			// Every branch clears fond, so init_Vu sets BackgroundImage to null on any type
			// change; type is stored first because init_Vu and calcul read it back through this
			// property.
			set
			{	
				type = (int) value;
				switch (type)
				{
					case 0 : fond=null;
						
						break;
					case 1 : fond=null; // free360
						
						break;
					case 2 : fond =null;
						
						break;
					case 3 : fond=null; // vierge
						break;
					case 4 : fond=null;
						break;
					default :  fond=null;
						break;
				}
				init_Vu(); // redimmensionne l'affichage	
			}

		}


		[System.ComponentModel.DefaultValue(1)]
		[System.ComponentModel.Description("Position")]
		[System.ComponentModel.Category("Apparence")]
		public int _position
		{
			get
			{
				return (int) val;
			}
			// In full-circle mode, a value of 200 or more wraps to 0 rather than clamping, so
			// positions 0 to 199 cover about one turn; other modes clamp to 0..100. The angle is
			// computed at once, so painting never converts it.
			set
			{	
				if (_type_VU == typeVU.free360)
				{
					if (value >=200) value = 0;
					if (value < 0 ) value = 0;						
				}
				else
				{
					if (value > 100 ) value = 100;
					if (value < 0 ) value = 0;				
					val = value;
				}
							
				val = value;
				val_PI = calcul((int) val);
				this.Invalidate();

			}

		}

		[System.ComponentModel.DefaultValue(2)]
		[System.ComponentModel.Description("Epaisseur de l'aiguille")]
		[System.ComponentModel.Category("Apparence")]
		public int _Ep_aiguille
		{
			get
			{
				return epaisseur;
			}
			set
			{	
                // A width below 1 is raised to 1; Refresh repaints at once, unlike the Invalidate
                // used by the colour setters.
                if (value < 1) value = 1;
				epaisseur = value;
				this.Refresh();
			
			}

		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("couleur de l'aiguille")]
		[System.ComponentModel.Category("Apparence")]
		public System.Drawing.Color _Couleur_aiguille
		{
			get
			{
				return couleur;
			}
			set
			{	
				couleur = value;
				this.Refresh();
			}

		}

		[System.ComponentModel.DefaultValue("essai")]
		[System.ComponentModel.Description("taille en % du rayon")]
		[System.ComponentModel.Category("Apparence")]
		public string _Nom_Signal
		{
			get
			{
				return NomSignal;
			}
			set
			{	
				NomSignal = value;
			}

		}

		[System.ComponentModel.DefaultValue(80)]
		[System.ComponentModel.Description("taille en % du rayon")]
		[System.ComponentModel.Category("Apparence")]
		public int _free_rayon
		{
			get
			{
				return  rayon;
			}
			set
			{	
				// The radius is a percentage of the control size, so it is kept between 0 and 100
				// and the radii are recomputed through init_Vu.
				if (value > 100) value = 100;
				if (value < 0) value = 0;
				rayon = value;
				init_Vu();
			}

		}
		[System.ComponentModel.Description("couleur 1 du fond")]
		[System.ComponentModel.Category("Apparence")]
		public System.Drawing.Color _free_fond_1
		{
			get
			{
				return coul1fond;
			}
			set
			{	
				coul1fond = value;
				this.Invalidate();
			}

		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("couleur 2 de la base")]
		[System.ComponentModel.Category("Apparence")]
		public System.Drawing.Color _free_base
		{
			get
			{
				return coulbase;
			}
			set
			{	
				coulbase = value;
				this.Invalidate();
			}

		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("couleur 2 du fond")]
		[System.ComponentModel.Category("Apparence")]
		public System.Drawing.Color _free_fond_2
		{
			get
			{
				return coul2fond;
			}
			set
			{	
				coul2fond = value;
				this.Invalidate();
			}

		}
		[System.ComponentModel.DefaultValue("0.00 V")]
		[System.ComponentModel.Description("couleur 1 du fond")]
		[System.ComponentModel.Category("Apparence")]
		public string _free_valString
		{
			get
			{
				return valString;
			}
			set
			{	
				valString = value;
				this.Invalidate();
			}

		}

		[System.ComponentModel.DefaultValue(10)]
		[System.ComponentModel.Description("taille en % du rayon")]
		[System.ComponentModel.Category("Apparence")]
		public int _free_offset
		{
			get
			{
				return  offset;
			}
			set
			{	
				// Capped at 49 so that in calcul the half-circle bounds min = offset and max = 100
				// - offset never cross; the offset also moves the needle angle, hence init_Vu.
				if (value < 0) value = 0;
				if (value > 49) value = 49;
				offset = value;
				init_Vu();
			}

		}
		[System.ComponentModel.DefaultValue(12)]
		[System.ComponentModel.Description("taille en % du rayon")]
		[System.ComponentModel.Category("Apparence")]
		public float  _free_NB_grad
		{
			get
			{
				return NBpas;
			}
			set
			{	
				// Kept between 1 and 180 so the tick step 180/NBpas or 360/NBpas in VuPaint stays
				// positive and the tick loops end; 12 gives 15-degree steps on the half circle.
				if (value < 1 ) value = 1;
				if (value > 180 ) value = 180;
				NBpas = value;
				this.Invalidate();
			}

		}
		[System.ComponentModel.DefaultValue(2)]
		[System.ComponentModel.Description("taille en % du rayon")]
		[System.ComponentModel.Category("Apparence")]
		public int  _free_Ep_grads
		{
			get
			{
				return epgrad;
			}
			set
			{	
				if (value < 1 ) value = 1;
				epgrad = value;
				init_Vu();
			}

		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("couleur des graduations")]
		[System.ComponentModel.Category("Apparence")]
		public System.Drawing.Color _free_grads
		{
			get
			{
				return coulgrad;
			}
			set
			{	
				coulgrad = value;
				this.Invalidate();
			}

		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("couleur du texte")]
		[System.ComponentModel.Category("Apparence")]
		public System.Drawing.Color _free_text
		{
			get
			{
				return coultext;
			}
			set
			{	
				coultext = value;
				this.Invalidate();
			}

		}

		[System.ComponentModel.DefaultValue(System.Drawing.Drawing2D.LinearGradientMode.Horizontal)]
		[System.ComponentModel.Description("Définit le style de dégradé ")]
		[System.ComponentModel.Category("Apparence")]
		public System.Drawing.Drawing2D.LinearGradientMode _free_effect
		{
			get
			{
				return effect;
			}
			set
			{	
				effect = value;
				this.Invalidate();
			}

		}

		[System.ComponentModel.DefaultValue("0")]
		[System.ComponentModel.Description("valeur minimale")]
		[System.ComponentModel.Category("Apparence")]
		public string _free_txtmin
		{
			get
			{
				return txtmin.ToString();
			}
			set
			{	
				// Parsed with the current culture; a string that does not parse makes float.Parse
				// throw before txtmin is assigned, so the old value stays.
				txtmin = float.Parse(value);
				this.Invalidate();
			}

		}

		[System.ComponentModel.DefaultValue("100")]
		[System.ComponentModel.Description("valeur maximale")]
		[System.ComponentModel.Category("Apparence")]
		public string _free_txtmax
		{
			get
			{
				return txtmax.ToString();
			}
			set
			{	
				txtmax = float.Parse(value);
				this.Invalidate();
			}

		}

		[System.ComponentModel.DefaultValue("V.U")]
		[System.ComponentModel.Description("unité")]
		[System.ComponentModel.Category("Apparence")]
		public string _free_unite
		{
			get
			{
				return Ftext;
			}
			set
			{	
				Ftext = value;
				this.Invalidate();
			}

		}


		//-----------------------------------------------------------------------
		//-----------------                                      ----------------
		//-----------------        ROUTINES D'AFFICHAGE  V.U     ----------------
		//-----------------                                      ----------------
		//-----------------------------------------------------------------------
		

		private void VuPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Font gradFont;
			short OffSetTextX;
			// Height/10 is integer division, so a control under 90 pixels tall gets a fixed
			// 8.5-point font and a 4-pixel label shift; a 143-pixel control gets 14 points and a
			// shift of 7.
			if (this.Height/10 < 8.5)
			{
				gradFont = new System.Drawing.Font ( "Arial", 8.50f );
				OffSetTextX = 4;
			}
			else
			{
				gradFont = new System.Drawing.Font ( "Arial", this.Height/10);
				OffSetTextX =(short) (this.Height/10/2);
			}


			//--------------------------------------------------
			//	Draw instrument type 0 (demi cercle)
			//--------------------------------------------------


			if(  (int) _type_VU  == 0 ) // demi-cercle
			{

				Rectangle myrect = new System.Drawing.Rectangle ( 0,0,this.Width, this.Height );
				System.Drawing.Drawing2D.LinearGradientBrush myBGbrush = new System.Drawing.Drawing2D.LinearGradientBrush ( myrect, coul1fond, coul2fond, effect );
				myBGbrush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
				e.Graphics.FillRectangle(myBGbrush, myrect);
				
				int W_c = this.Width /5 ;
				int H_c = this.Height / 5 ;
				// The base ellipse's gradient angle is the position plus 50 degrees, so its
				// shading turns as the needle moves.
				float offSet = Convert.ToSingle(val + 50); // pour avoir la base inclinée
				Rectangle myrect2 = new System.Drawing.Rectangle ( this.Width/2  - W_c / 2 , this.Height - H_c /2 , W_c, H_c + 2 );
				System.Drawing.Drawing2D.LinearGradientBrush myBGbrush2 = new System.Drawing.Drawing2D.LinearGradientBrush ( myrect2, couleur, coulbase, offSet, true );
				e.Graphics.FillEllipse(myBGbrush2, myrect2);
				// affichage des graduations
				float XP1, YP1, XP2, YP2, YRp, XRp;

				Pen Pgrads = new Pen ( coulgrad, epgrad );
				// Ticks are drawn only between OffSetDegrees and FinDegrees: with offset 10 that
				// is 18 to 162 degrees, and with NBpas 12 the ticks at 30, 45, up to 150 are
				// drawn, nine in all. 57.29577951308232 is the number of degrees per radian.
				int OffSetDegrees = offset * 180 / 100; // offset en pourcentage en degrées 
				int FinDegrees = (100 - offset) * 180  / 100 ;
				float Degrees2Grads = 180/NBpas;
				for (float iangle = 0; 
					(iangle <= 180 ) ; 
					iangle+=Degrees2Grads)
				{
					if ((iangle >= OffSetDegrees) && (iangle <= FinDegrees))
					{
					    XRp = (float)(iangle/57.29577951308232);
						XP1 = (float)(centreX + (RayonX - 4)*Math.Cos(XRp) );
						YP1 = (float)(centreY -  (RayonY - 4)*Math.Sin(XRp) );
						XP2 = (float)(centreX + (RayonX + this.Height / 20)*Math.Cos(XRp) );
						YRp = (float)(centreY -  (RayonY + this.Height / 20 )*Math.Sin(XRp) );

						e.Graphics.DrawLine(Pgrads, XP1, YP1, XP2, YRp );
					}
				}
				// texte des bornes inferieures et sup
				if (txtmax != 0)
				{
					SolidBrush textBrush = new System.Drawing.SolidBrush ( coultext );
					StringFormat formate = new System.Drawing.StringFormat ( System.Drawing.StringFormatFlags.NoClip );
					formate.Alignment = System.Drawing.StringAlignment.Center;
					formate.LineAlignment = StringAlignment.Center;

					e.Graphics.DrawString ( Ftext, gradFont, textBrush, this.Width / 2 , this.Height / 2 , formate );

					string Pchar = txtmax.ToString();
					
					// txtmax sits at OffSetDegrees on the right, where calcul points the needle
					// for position 100, and is moved left by OffSetTextX pixels per character so
					// the text ends near the arc.
					YP2 = (float)(centreX + RayonX*Math.Cos(OffSetDegrees / 57.29577951308232) - Pchar.Length * OffSetTextX  );
					YRp = (float)(centreY -  RayonY*Math.Sin(OffSetDegrees / 57.29577951308232));

					e.Graphics.DrawString ( txtmax.ToString(), gradFont, textBrush, YP2, YRp );
					//Partie basse 
					YP2 = (float)(centreX + (RayonX + this.Height / 15 )*Math.Cos(FinDegrees / 57.29577951308232) - 8 * (txtmin.ToString().Length -1)  );
					YRp = (float)(centreY -  RayonY*Math.Sin(FinDegrees / 57.29577951308232));

					e.Graphics.DrawString ( txtmin.ToString(), gradFont, textBrush, YP2, YRp);

					// Partie centrée indiquant la valeur au milieu vers le haut
					float MidValue = (txtmax + txtmin ) /2;
					MidValue = (float)Math.Round( (double)MidValue, 2);
					YP2 =  centreX ;
					YRp =  (float)(centreY -  (RayonY+  this.Height / 8) -2);

					e.Graphics.DrawString ( MidValue.ToString(), gradFont, textBrush, YP2, YRp, formate );

				}
				
				// affichage du de l'étiquette en bas du V.U-mètre
				try
				{
				   // The signal name is drawn near the bottom-left corner; the empty catch lets
				   // the paint carry on if this step throws.
				   if (NomSignal.Length !=0)
				   {
					   SolidBrush textBrush = new System.Drawing.SolidBrush ( coultext );
					   YP2 = -1;
					   if (this.Height/10 < 8.5)
					   {YRp = this.Height - 17;}
					   else
					   { YRp =  this.Height - 2*this.Height/10;}
					   e.Graphics.DrawString (NomSignal, gradFont, textBrush, YP2, YRp );
				    }
				}
				catch{}
			}
				//--------------------------------------------------
				//	Draw instrument type 1 (cercle)
				//--------------------------------------------------

			if(  _type_VU == typeVU.free360 ) // cercle
			{
				 Rectangle myrect = new System.Drawing.Rectangle ( 0,0,this.Width, this.Height );
				 System.Drawing.Drawing2D.LinearGradientBrush myBGbrush = new System.Drawing.Drawing2D.LinearGradientBrush ( myrect, coul1fond, coul2fond, effect );
				 myBGbrush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
				 // In full-circle mode the gradient fills an ellipse covering the whole control
				 // instead of the rectangle.
				 e.Graphics.FillEllipse(myBGbrush, myrect);
				 int W_c = this.Width /5 ;
				 int H_c = this.Height / 5 ;
				 float offSet = Convert.ToSingle(val);
				 Rectangle myrect2 = new System.Drawing.Rectangle ( this.Width/2  - W_c / 2 , this.Height / 2 - H_c /2 , W_c, H_c);
				 System.Drawing.Drawing2D.LinearGradientBrush myBGbrush2 = new System.Drawing.Drawing2D.LinearGradientBrush ( myrect2, couleur, coulbase, offSet, true );
				 e.Graphics.FillEllipse(myBGbrush2, myrect2);
				// affichage des graduations
				 float XP1, YP1, XP2, YP2, YRp, XRp;

				Pen Pgrads = new Pen ( coulgrad, epgrad );

				// Ticks go all the way round, one every 360/NBpas degrees, from just inside the
				// radius outward by a fifth of the control size.
				float Degrees2Grads = 360/NBpas;
				for (float iangle = 0; 
					(iangle <= 360 ) ; 
					iangle+=Degrees2Grads)
				{
					XRp = (float)(iangle/57.29577951308232);
					XP1 = (float)(centreX + (RayonX - 1)*Math.Cos(XRp) );
					YP1 = (float)(centreY -  (RayonY - 1)*Math.Sin(XRp) );
					XP2 = (float)(centreX + (RayonX + this.Width/5)*Math.Cos(XRp) );
					YRp = (float)(centreY -  (RayonY + this.Height/5 )*Math.Sin(XRp) );

					e.Graphics.DrawLine(Pgrads, XP1, YP1, XP2, YRp );
				}
				
				// texte des bornes inferieures et sup
				if (txtmax != 0)
				{
					SolidBrush textBrush = new System.Drawing.SolidBrush ( coultext );
					StringFormat formate = new System.Drawing.StringFormat ( System.Drawing.StringFormatFlags.NoClip );
					formate.Alignment = System.Drawing.StringAlignment.Center;
					formate.LineAlignment = System.Drawing.StringAlignment.Center;

					// This label uses the fixed 8-point gradFont field, not the size-scaled local
					// font.
					e.Graphics.DrawString ( Ftext, this.gradFont, textBrush, this.Width / 2 , this.Height /3 , formate );

					// Labels start at txtmin and grow by the truncated step (txtmax -
					// txtmin)/NBpas per tick: 0 to 100 over 12 steps gives a step of 8, so 0, 8,
					// up to 88, placed at 0, 30, up to 330 degrees.
					int value_textGrad = (int) (txtmin);
					float iangle2 = 00;

					while (iangle2 <= 359)
					{
					    XRp = (float)(iangle2/57.29577951308232);
						String Pchar = System.Convert.ToString(value_textGrad) ;

						YP2 = (float)(centreX + (RayonX + this.Width/20 )*Math.Cos(XRp)   );
						YRp = (float)(centreY -  (RayonY+ this.Height/15)*Math.Sin(XRp));

						e.Graphics.DrawString (Pchar, this.gradFont, textBrush, YP2, YRp, formate);
						value_textGrad = value_textGrad + (int) ((txtmax-txtmin)/NBpas);
                        iangle2 += Degrees2Grads;
					}
				}
			}
				//--------------------------------------------------
				//	Draw instrument type 2 (Numerical)
				//--------------------------------------------------
			if(  _type_VU == typeVU.Numeric) // Numeric
			{		 
				
				Rectangle myrect = new System.Drawing.Rectangle ( 0,0,this.Width, this.Height );
				System.Drawing.Drawing2D.LinearGradientBrush myBGbrush = new System.Drawing.Drawing2D.LinearGradientBrush ( myrect, coul1fond, coul2fond, effect );
				myBGbrush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
				e.Graphics.FillRectangle(myBGbrush, myrect);
				// affichage du texte
				SolidBrush textBrush = new System.Drawing.SolidBrush ( coultext );
				StringFormat formate = new System.Drawing.StringFormat ( System.Drawing.StringFormatFlags.NoClip );
				Font NumericFont = new System.Drawing.Font ( "Arial", this.Height / 6);
				formate.Alignment = System.Drawing.StringAlignment.Center;
				formate.LineAlignment = StringAlignment.Center;

				e.Graphics.DrawString ( valString, NumericFont, textBrush, this.Width / 2 , this.Height / 2 , formate );

				// affichage du de l'étiquette en bas du V.U-mètre
				try
				{
					if (NomSignal.Length !=0)
					{
						SolidBrush textBrushB = new System.Drawing.SolidBrush ( coultext );
						float YP2 = -1, YRp;
						if (this.Height/10 < 8.5)
						{YRp = this.Height - 17;}
						else
						{ YRp =  this.Height - 2*this.Height/10;}
						e.Graphics.DrawString (NomSignal, gradFont, textBrushB, YP2, YRp );
					}
				}
				catch{}
				     
			}
			else
			{
				// Reached for every type other than Numeric, including vierge, which draws only
				// this needle: a line from the centre to the elliptical radius at the angle
				// val_PI.
				Pen PincN = new Pen ( couleur, epaisseur );
				int LongAutre = (int)(centreX + RayonX * Math.Cos(val_PI));
				int LargAutre = (int)(centreY - RayonY * Math.Sin(val_PI));
				e.Graphics.DrawLine(PincN, (float)centreX, (float)(centreY), (float)(LongAutre), (float)(LargAutre) );

			}

		}


		public nvu()
		{
			// Cet appel est nécessaire au concepteur.
			InitializeComponent();

			// Runs after InitializeComponent so the geometry is computed from the designer size
			// rather than zero.
			init_Vu();

		}

		public void init_Vu()
		{
			// initialisation du centre en X et en Y
		
			centreY = dimcY(this.Height);
			centreX = dimcX(this.Width);
			// initialisation des rayons en X et en Y
			RayonY = dimRY(this.Height);
			RayonX = dimRx(this.Width);

			this.BackgroundImage = fond;
			// mise à jour de position
			val_PI = calcul((int) val);
			// Refresh repaints synchronously, so the new geometry shows at once.
			this.Refresh();
				
		}
		/// <summary>
		/// The half circle and the other modes pivot on the bottom row (Y - 1), so the arc opens
		/// upward; the full circle pivots at mid-height.
		/// </summary>
		public  int dimcY(int Y)
		{
			int cY;
			if ( _type_VU == typeVU.free360)
			{
				cY = Y /2 ;
			}
			else
			{
				cY = Y-1;
			}	
			return cY;

		}
		public int dimcX(int X)
		{
			int cX = X / 2;
			return cX;
		}

		/// <summary>
		/// Y * rayon is computed in integers before the division, so the result is truncated:
		/// height 143 with rayon 80 gives 114 for the half circle and 57 for the full circle, whose
		/// radius is half the height so that it fits.
		/// </summary>
		public int dimRY(int Y)
		{
			int rY;

			switch(  _type_VU )
			{
				case typeVU.Free180 :
					rY=System.Convert.ToInt32 ( Y * rayon / 100);
					break;

				case typeVU.free360 :
					rY = System.Convert.ToInt32( Y * rayon / 200);
					break;
				default:
					rY=System.Convert.ToInt32 ( Y * rayon / 100);
					break;
			}
			return rY;


		}
		/// <summary>
		/// Width always gives half the span, because the centre is at mid-width: width 251 with
		/// rayon 80 gives 100.
		/// </summary>
		public int dimRx(int x)
		{
			int rX;

			if (_type_VU == typeVU.free360)
			{
				rX = System.Convert.ToInt32 ( x * rayon / 200);
			}
			else
			{
				rX = System.Convert.ToInt32 ( x * rayon / 200);
			}
			return rX;
		}
        /// <summary>
        /// Maps a position to radians. In half-circle mode with offset 10, the range is 10..90:
        /// position 50 gives 50*0.8 + 10 = 50, reversed to 100 - 50 = 50, and 50/(100/π) = π/2,
        /// straight up; position 0 gives 0.9π on the left and position 100 gives 0.1π on the right.
        /// In full-circle mode there is no reversal, so 0..199 maps to 0 up to about 2π.
        /// </summary>
        public float calcul(int val1)
		{
			switch(  _type_VU )
			{
				case typeVU.Free180 :
					max = 100 - offset;
					min = offset;
					break;
					
				case typeVU.free360 :
					max = 100;
					min = 0;
					break;

				default:
					max = 100;
					min = 0;
					break;
			}

			// The position is scaled into [min, max]; the cast to int below drops the fraction, so
			// angles move in steps of π/100.
			float val_PI1 =(float)(( val1 * ((max -min)/100) + min ));
			int val_PI;
			if (_type_VU == typeVU.free360)
			{
				val_PI = (int) (val_PI1);
			}
			else
			{
			// The value is reversed so that rising positions sweep from left to right, because the
			// angle grows counter-clockwise.
			val_PI =  (int)(100 - val_PI1);
			}

			// correction de la déviation de l'aiguille
			float val_PI_rad = val_PI / (100 / 3.141592654f);

			return val_PI_rad;
		}

		private void nvu_Load(object sender, EventArgs e)
		{
			
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// nvu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.DoubleBuffered = true;
			this.Name = "nvu";
			this.Size = new System.Drawing.Size(251, 143);
			this.Load += new System.EventHandler(this.nvu_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.VuPaint);
			this.Resize += new System.EventHandler(this.NvuResize);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// A resize changes the centre and radii, so they are recomputed before the repaint.
		/// </summary>
		private void NvuResize(object sender, EventArgs e)
		{
		
			init_Vu(); // en cas de redimensionnement
		}



	}
}
