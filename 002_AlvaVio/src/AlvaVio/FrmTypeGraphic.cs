using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaVio
{
	/// <summary>
	/// Choix du type de repère d'un signal : un bouton par image de MDIGTI2.ImageList2.
	/// Le bouton choisi ferme la fenêtre avec son DialogResult (OK, Abort, Retry, Ignore, Yes, No),
	/// que FrmModifCapteurVIRT ramène aux index 0 à 5 de ImageList2.
	/// </summary>
	public class FrmTypeGraphic : Form
	{
		/// <summary>
		/// DialogResult rendu par chaque bouton, dans l'ordre des images de ImageList2.
		/// </summary>
		private static readonly DialogResult[] m_Retours = new DialogResult[] {
			DialogResult.OK, DialogResult.Abort, DialogResult.Retry,
			DialogResult.Ignore, DialogResult.Yes, DialogResult.No };

		private FlowLayoutPanel PanelTypes;
		private Button Cancel_Button;

		public FrmTypeGraphic()
		{
			InitializeComponent();
			// The first form built becomes the default instance if none exists yet.
			if (defaultInstance == null)
				defaultInstance = this;
		}

		#region Default Instance
		/// <summary>
		/// Instance par défaut de la fenêtre, recréée après fermeture.
		/// </summary>
		public static FrmTypeGraphic Default
		{
			get
			{
				if (defaultInstance == null || defaultInstance.IsDisposed)
				{
					defaultInstance = new FrmTypeGraphic();
					defaultInstance.FormClosed += defaultInstance_FormClosed;
				}

				return defaultInstance;
			}
		}

		/// <summary>
		/// Only an instance created through Default is cleared here when it closes.
		/// </summary>
		private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}

		private static FrmTypeGraphic defaultInstance;

		#endregion

		private void InitializeComponent()
		{
			this.PanelTypes = new FlowLayoutPanel();
			this.Cancel_Button = new Button();
			this.SuspendLayout();
			// 
			// PanelTypes
			// 
			this.PanelTypes.Location = new Point(8, 8);
			this.PanelTypes.Size = new Size(6 * 46 + 4, 50);
			this.PanelTypes.WrapContents = false;
			// 
			// Cancel_Button
			// 
			this.Cancel_Button.DialogResult = DialogResult.Cancel;
			this.Cancel_Button.Location = new Point(6 * 46 - 68, 64);
			this.Cancel_Button.Size = new Size(76, 24);
			this.Cancel_Button.Text = "Annuler";
			// 
			// FrmTypeGraphic
			// 
			this.CancelButton = this.Cancel_Button;
			this.ClientSize = new Size(6 * 46 + 16, 96);
			this.Controls.Add(this.PanelTypes);
			this.Controls.Add(this.Cancel_Button);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Type de repère";
			this.Load += new EventHandler(this.FrmTypeGraphic_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Un bouton par image de repère, au plus six.
		/// </summary>
		private void FrmTypeGraphic_Load(object sender, EventArgs e)
		{
			this.PanelTypes.Controls.Clear();
			ImageList images = MDIGTI2.Default.ImageList2;
			for (int i = 0; i < m_Retours.Length; i++)
			{
				Button bt = new Button();
				bt.Size = new Size(40, 40);
				bt.DialogResult = m_Retours[i];
				if (i < images.Images.Count)
				{
					bt.Image = images.Images[i];
				}
				else
				{
					bt.Text = i.ToString();
				}
				this.PanelTypes.Controls.Add(bt);
			}
		}
	}
}
