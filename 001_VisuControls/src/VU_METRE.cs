/*
 * An analog-style meter that fills itself with a two-colour gradient and draws one needle whose
 * angle follows a value within a min..max range. Every public property setter stores its field and
 * then calls InitVueMetre, which forces an immediate repaint. The paint handler turns the value
 * into an angle with calculPI. It draws the needle from a pivot 25 pixels below the bottom edge,
 * so only the upper part of the arc is visible.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace VisuControls
{
	public class VU_METRE : UserControl
	{

		private IContainer components;

		public VU_METRE()
		{
			this.InitializeComponent();
		}

		private void VU_METRE_Load(object sender, System.EventArgs e)
		{
		}

		#region " Propriétés "
		[DefaultValue(0), Description("Type Degradé"), Category("Apparence")]
		public LinearGradientMode _TypeDegrade
		{
			get
			{
				return m_TypeDegrade;
			}
			set
			{
				this.m_TypeDegrade = value;
				InitVueMetre();
			}
		}

		/// <summary>
		/// Direction of the background gradient; Vertical runs from the first colour at the top to
		/// the second at the bottom.
		/// </summary>
		private LinearGradientMode m_TypeDegrade = LinearGradientMode.Vertical;

		[DefaultValue(0), Description("Couleur Fond 1"), Category("Apparence")]
		public Color _CouleurFond1
		{
			get
			{
				return m_CouleurFond1;
			}
			set
			{
				this.m_CouleurFond1 = value;
				InitVueMetre();
			}
		}

		private Color m_CouleurFond1 = Color.Yellow;

		[DefaultValue(0), Description("Couleur Fond 2"), Category("Apparence")]
		public Color _CouleurFond2
		{
			get
			{
				return m_CouleurFond2;
			}
			set
			{
				this.m_CouleurFond2 = value;
				InitVueMetre();
			}
		}

		private Color m_CouleurFond2 = Color.YellowGreen;

		[DefaultValue(0), Description("Couleur de l\'aiguille"), Category("Apparence")]
		public Color _CouleurAiguille
		{
			get
			{
				return m_CouleurAiguille;
			}
			set
			{
				this.m_CouleurAiguille = value;
				InitVueMetre();
			}
		}

		private Color m_CouleurAiguille = Color.Black;

		[DefaultValue(0), Description("Couleur des graduations"), Category("Apparence")]
		public Color _CouleurGraduation
		{
			get
			{
				return m_CouleurGrad;
			}
			set
			{
				this.m_CouleurGrad = value;
				InitVueMetre();
			}
		}

		private Color m_CouleurGrad = Color.Blue;

		[DefaultValue(0), Description("Texte Grandeur"), Category("Valeurs")]
		public string _txtValue
		{
			get
			{
				return m_txtValue;
			}
			set
			{
				this.m_txtValue = value;
				InitVueMetre();
			}
		}

		private string m_txtValue;

		[DefaultValue(0), Description("Texte Titre"), Category("Valeurs")]
		public string _txtTitre
		{
			get
			{
				return m_txtTitre;
			}
			set
			{
				this.m_txtTitre = value;
				InitVueMetre();
			}
		}

		private string m_txtTitre;

		[DefaultValue(0), Description("Valeur Max"), Category("Valeurs")]
		public float _ValueMax
		{
			get
			{
				return m_ValueMax;
			}
			set
			{
				this.m_ValueMax = value;
				InitVueMetre();
			}
		}

		private float m_ValueMax = 100;

		[DefaultValue(0), Description("Valeur Min"), Category("Valeurs")]
		public float _ValueMin
		{
			get
			{
				return m_ValueMin;
			}
			set
			{
				this.m_ValueMin = value;
				InitVueMetre();
			}
		}

		private float m_ValueMin;

		[DefaultValue(0), Description("Valeur"), Category("Valeurs")]
		public float _Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				this.m_Value = value;
				InitVueMetre();
			}
		}

		private float m_Value = 50;
		#endregion
		#region " Affichages "

		/// <summary>
		/// Refresh repaints synchronously, so each property change is redrawn at once rather than
		/// when the message queue next gets to it.
		/// </summary>
		private void InitVueMetre()
		{
			this.Refresh();
		}

		/// <summary>
		/// Converts a value to a needle angle in radians. The value is scaled into a 20..80 band,
		/// truncated to int, then multiplied by π/100. Example: range 0..100 with value 50
		/// gives 50 and then π/2, a vertical needle. Value 0 gives about 0.63 rad and value 100
		/// about 2.51 rad. The value is offset by the minimum.
		/// </summary>
		public float calculPI(float val1)
		{
			float bandeMax = 80;
			float bandeMin = 20;
			float position = ((((val1 - this.m_ValueMin) * ((bandeMax - bandeMin) 
							/ (this.m_ValueMax - this.m_ValueMin))) + bandeMin));
			// Truncation limits the needle to whole steps of π/100 rad (1.8°), which gives 61
			// positions across the 20..80 band.
			int positionEntiere = (int)position;
			return (positionEntiere 
						/ (100 	/ ((float)Math.PI)));
		}

		/// <summary>
		/// With the default 306×145 size, the pivot is at (153, 170) and the needle is 145 long.
		/// Value 50 gives angle π/2 and a tip at (153, 25); value 0 gives about 0.63 rad and a tip
		/// near (270, 85).
		/// </summary>
		private void VU_METRE_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Rectangle rectFond = new Rectangle(0, 0, this.Width, this.Height);
			LinearGradientBrush brosseFond = new LinearGradientBrush(rectFond, this.m_CouleurFond1, this.m_CouleurFond2, m_TypeDegrade);
			// TileFlipXY mirrors the gradient where it is sampled past its rectangle, instead of
			// restarting from the first colour.
			brosseFond.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
			e.Graphics.FillRectangle(brosseFond, rectFond);
			Pen penAiguille = new Pen(new SolidBrush(m_CouleurAiguille), 1);
			float longueurAiguille = this.Height;
			float xPivot = (this.Width / 2);
			float yPivot = (this.Height + 25);
			float angle = calculPI(_Value);
			float xPointe = (float)((xPivot + (longueurAiguille * Math.Cos(angle))));
			// Y is subtracted because screen coordinates grow downward, so a positive sine moves
			// the tip up.
			float yPointe = (float)(((yPivot 
						- (longueurAiguille * Math.Sin(angle)))));
			e.Graphics.DrawLine(penAiguille, xPivot, yPivot, xPointe, yPointe);
		}

		#endregion

		/// <summary>
		/// Disposes the designer container when there is one, before the base control cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ((disposing && (this.components != null)))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "VU_METRE";
			this.Size = new System.Drawing.Size(306, 145);
			this.Load += new System.EventHandler(this.VU_METRE_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.VU_METRE_Paint);
			this.ResumeLayout(false);

		}
	}
}
