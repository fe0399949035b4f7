using System;
using System.Windows.Forms;

namespace AlvaVio
{
	/// <summary>
	/// Fenêtre du tableau de saisie manuelle (mode manuel, gData.TYPE_ACQUI == -2) : la feuille
	/// graphique des "Données manuelles" (NumFiche 50000) sur ClsVariables.TabManuel, comme celle
	/// qu'ouvre le bouton "Tableau Manuel" de la fenêtre principale, qui la ferme de même.
	/// </summary>
	public class FrmTable : FrmGraphPlus
	{
		public FrmTable()
		{
			this.NumFiche = 50000;
		}

		/// <summary>
		/// Les appelants font new FrmTable(), MdiParent, Show() : la feuille est reliée au tableau
		/// manuel avant son chargement, comme le fait ShowPlus, puis son zoom est initialisé.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			this.RefreshListeData(ref ClsVariables.TabManuel.Signal);
			this.UpdateNumFiche(true);
			base.OnLoad(e);
			this.InitZOOM(1);
		}
	}
}
