using System;
using System.Drawing;

namespace AlvaVio
{
	/// <summary>
	/// Etalonnage utilisateur en deux points d'un signal (Signal.Calibrage : fGain, fOffset,
	/// PointA, PointB), appliqué par gData.TensionCalcul2 sur la mesure réelle.
	/// </summary>
	public class FrmCalibrage1 : FrmCalibrage
	{
		private bool m_boolTP;
		private int m_OldConnection;

		/// <summary>
		/// Adresse = index du signal ; en mode TP, Connection donne le Numserie de la prise
		/// utilisée pendant l'étalonnage (l'ancien est remis ensuite).
		/// </summary>
		public void ShowD(int Adresse, int Connection, bool boolTP)
		{
			m_boolTP = boolTP;
			m_OldConnection = ClsVariables.Courbes.Signal[Adresse].Numserie;
			m_Index = Adresse;
			m_Signal = ClsVariables.Courbes.Signal[Adresse];
			if (m_boolTP)
			{
				m_Signal.Numserie = (short)Connection;
			}
			Text = "Etalonnage";
			ShowDialog();
			base.Dispose();
		}

		protected override void AppliqueEtalonnage(float gain, float offset, PointF PointA, PointF PointB)
		{
			m_Signal.Calibrage.fGain = (float)Math.Round(gain, 5);
			m_Signal.Calibrage.fOffset = (float)Math.Round(offset, 5);
			m_Signal.Calibrage.PointA = PointA;
			m_Signal.Calibrage.PointB = PointB;
			m_Signal.Calibrage.GrandeurVirtuel = true;
			Ecrit();
		}

		protected override void RetourDefaut()
		{
			m_Signal.Calibrage.fGain = 1f;
			m_Signal.Calibrage.fOffset = 0f;
			m_Signal.Calibrage.PointA = PointF.Empty;
			m_Signal.Calibrage.PointB = PointF.Empty;
			m_Signal.Calibrage.GrandeurVirtuel = false;
			Ecrit();
		}

		private void Ecrit()
		{
			if (m_boolTP)
			{
				m_Signal.Numserie = (short)m_OldConnection;
			}
			ClsVariables.Courbes.Signal[m_Index] = m_Signal;
		}
	}
}
