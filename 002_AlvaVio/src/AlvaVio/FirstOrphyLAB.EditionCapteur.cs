/*
 * Opens the standard sensor editor for one curve of the main form. A curve is picked either by
 * double-clicking one of sixteen Y-axis labels or from a context-menu item whose slot is held in
 * mnuButton. The sender or the slot is turned into an index into ClsVariables.Courbes.Signal.
 * FrmModifCapteurSTD.Default.Lance then runs modally, and only for signals whose Numserie is 232
 * or more. The form's Dispose override also lives here.
 */
namespace AlvaVio {
    using System;
    
    
    public partial class FirstOrphyLAB : System.Windows.Forms.Form {
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// Index stays 0 when the sender is none of the sixteen pictures, so an unexpected sender
        /// edits the first curve.
        /// </summary>
        private void PictAxeY1_DoubleClick(object sender, System.EventArgs e) {
			int Index = 0;
			if (sender == this.PictAxeY1) {
			    Index = 0;
			}
			if (sender == this.PictAxeY2) {
			    Index = 1;
			}
			if (sender == this.PictAxeY3) {
			    Index = 2;
			}
			if (sender == this.PictAxeY4) {
			    Index = 3;
			}
			if (sender == this.PictAxeY5) {
			    Index = 4;
			}
			if (sender == this.PictAxeY6) {
			    Index = 5;
			}
			if (sender == this.PictAxeY7) {
			    Index = 6;
			}
			if (sender == this.PictAxeY8) {
			    Index = 7;
			}
			if (sender == this.PictAxeY9) {
			    Index = 8;
			}
			if (sender == this.PictAxeY10) {
			    Index = 9;
			}
			if (sender == this.PictAxeY11) {
			    Index = 10;
			}
			if (sender == this.PictAxeY12) {
			    Index = 11;
			}
			if (sender == this.PictAxeY13) {
			    Index = 12;
			}
			if (sender == this.PictAxeY14) {
			    Index = 13;
			}
			if (sender == this.PictAxeY15) {
			    Index = 14;
			}
			if (sender == this.PictAxeY16) {
			    Index = 15;
			}
			// Labels skip the X signal, so label slots at or past it map one curve further.
			if (SignalAxeX >= 0 && Index >= SignalAxeX) {
			    // Example: with SignalAxeX 2, PictAxeY3 gives Index 2, which is raised to 3, while
			    // PictAxeY2 keeps Index 1; with SignalAxeX -1 no shift happens.
			    Index++;
			}
			// Below the 232 threshold nothing opens. Lance is modal here, so the signal list is
			// already updated when it returns.
			if (ClsVariables.Courbes.Signal[Index].Numserie >= 232) {
			    FrmModifCapteurSTD.Default.Lance(Index, true, false);
			}
		}
        
        /// <summary>
        /// Slots 0 to 11 of mnuButton map to the same index, and any other value leaves Index at 0.
        /// Unlike the double-click path, no SignalAxeX shift is applied here.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, System.EventArgs e) {
            int Index = 0;
            switch (this.mnuButton) {
                case 0:
                    Index = 0;
                    break;
                case 1:
                    Index = 1;
                    break;
                case 2:
                    Index = 2;
                    break;
                case 3:
                    Index = 3;
                    break;
                case 4:
                    Index = 4;
                    break;
                case 5:
                    Index = 5;
                    break;
                case 6:
                    Index = 6;
                    break;
                case 7:
                    Index = 7;
                    break;
                case 8:
                    Index = 8;
                    break;
                case 9:
                    Index = 9;
                    break;
                case 10:
                    Index = 10;
                    break;
                case 11:
                    Index = 11;
                    break;
            }
            if (ClsVariables.Courbes.Signal[Index].Numserie >= 232) {
                FrmModifCapteurSTD.Default.Lance(Index, true, false);
            }
        }
        
        #endregion
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            // The designer components are released only on an explicit Dispose (disposing true);
            // base.Dispose always runs so the window handle is freed.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
    
}
