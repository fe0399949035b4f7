using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace VisuControls
{
	/// <summary>
	/// Analogue gauge: gradient background and one needle pivoting below the bottom edge. Every
	/// property setter repaints at once.
	/// </summary>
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
		/// Refresh paints synchronously, so each setter redraws before it returns.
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
			float tmp2 = 80;
			float tmp3 = 20;
			float tmp4 = ((((val1 - this.m_ValueMin) * ((tmp2 - tmp3) 
							/ (this.m_ValueMax - this.m_ValueMin))) + tmp3));
			int tmp5 = (int)tmp4;
			float tmp6 = (tmp5 
						/ (100 	/ ((float)Math.PI)));
			return tmp6;
		}

		private void VU_METRE_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Rectangle tmp1 = new Rectangle(0, 0, this.Width, this.Height);
			LinearGradientBrush tmp2 = new LinearGradientBrush(tmp1, this.m_CouleurFond1, this.m_CouleurFond2, m_TypeDegrade);
			tmp2.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
			e.Graphics.FillRectangle(tmp2, tmp1);
			Pen tmp4 = new Pen(new SolidBrush(m_CouleurAiguille), 1);
			float tmp5 = this.Height;
			float tmp6 = (this.Width / 2);
			// The pivot is 25 px below the bottom edge and the needle length equals the height.
			// Sine is subtracted because screen y grows downward.
			float tmp7 = (this.Height + 25);
			float tmp8 = calculPI(_Value);
			float tmp9 = (float)((tmp6 + (tmp5 * Math.Cos(tmp8))));
			float tmp19 = (float)(((tmp7 
						- (tmp5 * Math.Sin(tmp8)))));
			e.Graphics.DrawLine(tmp4, tmp6, tmp7, tmp9, tmp19);
		}

		#endregion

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
