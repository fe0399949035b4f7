/*
 * Dialog that asks the user to pick the active curve from a filtered list of signals and returns
 * that signal's index. ShowD first fills m_lstInfos, the Load handler then copies the names into
 * the list box, and a double-click stores the chosen row in m_retour and closes the form. ShowD
 * then maps that row back to the signal's Adresse. m_lstInfos must therefore be filled before
 * ShowDialog runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VisuOutils;
using ICSharpCode.SharpZipLib.Zip.Compression;
using VisuControls;

namespace AlvaVio
{
    public class FrmSelectCourbe : Form
    {
        /// <summary>
        /// Position of the chosen row in the list box, which is also its index in m_lstInfos, not a
        /// signal index.
        /// </summary>
        private int m_retour;
        private IContainer components;
        private Label label1;
        private ListBox lstSignaux;
        private List<_DATA_INFO> m_lstInfos = new List<_DATA_INFO>();

        public FrmSelectCourbe()
        {
            InitializeComponent();
        }

        public int ShowD(int NumFeuille)
        {
            return ShowD(NumFeuille, 0);
        }

        public int ShowD(int NumFeuille, byte tBase)
        {
            m_lstInfos.Clear();
            byte i;

            _DATA_INFO info=new _DATA_INFO();
            List<ClBD._AFFICHE_SIGNAL_N> lstSignal = new List<ClBD._AFFICHE_SIGNAL_N>();
            if (tBase == 0)
                lstSignal = ClsVariables.Courbes.Signal;
            else
                lstSignal = ClsVariables.TabManuel.Signal;

            // i is both the position in lstSignal and the Adresse stored for it; for tBase 0 it is
            // also the signal number passed to IsFicheDansGraph.
            for (i = 0; i < lstSignal.Count; i++)
            {
                bool isSigneldansGraph = false;
                bool isTotalementvisible = false;
                if (tBase == 0)
                    isSigneldansGraph = gData.IsFicheDansGraph(i, NumFeuille, ref isTotalementvisible);
                else
                {
                    isSigneldansGraph = true;
                    isTotalementvisible = true;
                }
                // A signal is offered only if it is in the sheet's graph and fully visible; for a
                // non-zero tBase every signal passes.
                if (isSigneldansGraph && isTotalementvisible)
                {
                    info.Adresse = i;
                    info.Name = lstSignal[i].Info.NomSignalComplet;
                    m_lstInfos.Add(info);
                }
            }
            // Sans courbe à proposer, la fenêtre (sans case de fermeture) ne pourrait pas se fermer :
            // la première courbe reste choisie.
            if (m_lstInfos.Count == 0) return 0;
            ShowDialog();
            // Example: if only signals 1 and 3 pass, the list shows two names; a double-click on
            // the second row sets m_retour to 1 and the call returns 3.
            return m_lstInfos[m_retour].Adresse;
        }

        private void lstSignaux_DoubleClick(object sender, EventArgs e)
        {
            if (lstSignaux.SelectedIndex >= 0)
            {
                m_retour = lstSignaux.SelectedIndex;
                Close();
            }

        }

        private void FrmSelectCourbe_Load(object sender, EventArgs e)
        {
            // Replaces the designer text with one that breaks onto two lines.
            label1.Text="Selectionner la courbe active\n (Cliquer 2 fois rapidement) :";
            lstSignaux.Items.Clear();
            for (int i = 0; i < m_lstInfos.Count; i++)
            {
                lstSignaux.Items.Add(m_lstInfos[i].Name);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectCourbe));
            this.label1 = new System.Windows.Forms.Label();
            this.lstSignaux = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(275, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Selectionner la courbe active (Cliquer 2 fois rapidement) :";
            // 
            // lstSignaux
            // 
            this.lstSignaux.FormattingEnabled = true;
            this.lstSignaux.Location = new System.Drawing.Point(6, 51);
            this.lstSignaux.Name = "lstSignaux";
            this.lstSignaux.Size = new System.Drawing.Size(172, 95);
            this.lstSignaux.TabIndex = 1;
            this.lstSignaux.DoubleClick += new System.EventHandler(this.lstSignaux_DoubleClick);
            // 
            // FrmSelectCourbe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(181, 150);
            this.ControlBox = false;
            this.Controls.Add(this.lstSignaux);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectCourbe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Courbe Active :";
            this.Load += new System.EventHandler(this.FrmSelectCourbe_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
