/*
 * On touch tablets, opens an on-screen keyboard when a text box, combo box or numeric up-down is
 * pressed, then writes the entered value back into the control. The control's Tag chooses the
 * keyboard: text boxes need an exact tag, and the other two match parts of their tag. The static
 * isTablette switch must be set first, because while it is false every handler returns at once.
 * ControlsAvecRecursivite yields every nested child of a control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VisuControls
{
    public class ClsGlobal
    {
        #region ClickTouchBoard
        public static bool isTablette = false;

        /// <summary>
        /// Routes the press by control type and ignores any other sender. Add is passed only to
        /// TabletteCmb_MouseDown.
        /// </summary>
        public static void TabletteEvent(object sender, MouseEventArgs e, Control AsFocus, bool Add = false)
        {
            if (sender is TextBox)
                TabletteMouseDown(sender, AsFocus);
            else if (sender is ComboBox)
                TabletteCmb_MouseDown(sender, e, AsFocus, Add);
            else if (sender is System.Windows.Forms.NumericUpDown)
                TabletteCmb_MouseDown(sender, e, AsFocus, Add);
        }

        public static void TabletteMouseDown(object sender, Control AsFocus)
        {
            if (!isTablette)
                return;
            
            AsFocus.Focus();
            TextBox Text = (TextBox)sender;
            string MyTag = (string)Text.Tag;

            // The tag must match exactly. POS and NUM use the numeric keyboard, TXT uses the full
            // one, and IP uses the numeric keyboard's ShowIP. Any other tag leaves the text
            // unchanged.
            if (MyTag == "POS")
            {
                FrmClavierNUM FrmFrom = new FrmClavierNUM();
                Text.Text = FrmFrom.ShowPositive(Text.Text, false);
            }
            else if (MyTag == "NUM")
            {
                FrmClavierNUM FrmFrom = new FrmClavierNUM();
                Text.Text = FrmFrom.ShowD(Text.Text);
            }
            else if (MyTag == "TXT")
            {
                FrmClavier FrmFrom = new FrmClavier();
                Text.Text = FrmFrom.ShowD(Text.Text);
            }
            else if (MyTag == "IP")
            {
                FrmClavierNUM FrmFrom = new FrmClavierNUM();
                Text.Text = FrmFrom.ShowIP(Text.Text);
            }
        }

        /// <summary>
        /// Tag is matched by substring, so a tag like "POS/TXT" works. A press within 40 px of the
        /// right edge is ignored, leaving the dropdown or spin arrows usable. A control without a
        /// tag opens nothing.
        /// </summary>
        public static void TabletteCmb_MouseDown(object sender, MouseEventArgs e, Control AsFocus, bool Add)
        {
            if (!isTablette)
                return;
            int Val = 0;
            bool ok = true;
            Control Ctl = sender as Control;
            string MyTag = (string)Ctl.Tag ?? "";

            if (sender is ComboBox || sender is System.Windows.Forms.NumericUpDown)
            {
                if (e.X > Ctl.Width - 40)
                    ok = false;
            }
            string[] Tab = MyTag.Split('/');
            if (Ctl.Enabled & ok)
            {
                // Only the leading integer is sent to the numeric keyboards. For example, "12 mm"
                // becomes 12, and text that fails to parse becomes 0.
                string[] Tabtext = Ctl.Text.Split(' ');
                Int32.TryParse(Tabtext[0], out Val);
                if (MyTag.Contains("POS"))
                {
                    FrmClavierNUM FrmFrom = new FrmClavierNUM();
                    // POS is checked first, so a POS/TXT tag uses the positive keyboard with its
                    // TXT flag set.
                    Ctl.Text = FrmFrom.ShowPositive(Val.ToString(),MyTag.Contains("TXT"));
                }
                else if (MyTag.Contains("NUM"))
                {
                    FrmClavierNUM FrmFrom = new FrmClavierNUM();
                    Ctl.Text = FrmFrom.ShowD(Val.ToString());
                }
                else if (MyTag.Contains("TXT"))
                {
                    // The TXT branch casts to ComboBox, so a NumericUpDown with a TXT tag throws
                    // here. With Add the typed text becomes a new item and is selected; otherwise
                    // it becomes the box's text.
                    FrmClavier FrmFrom = new FrmClavier();
                    string Mytext = FrmFrom.ShowD(Ctl.Text);
                    if (Ctl.Text != Mytext)
                    {
                        if (Add)
                        {
                            (Ctl as ComboBox).Items.Add(Mytext);
                            (Ctl as ComboBox).SelectedIndex = (Ctl as ComboBox).Items.Count - 1;
                        }
                        else
                            Ctl.Text = Mytext;
                    }
                }
                // Focus returns to AsFocus only when the control was enabled and the press was
                // outside the arrow strip.
                AsFocus.Focus();
            }
        }
        #endregion
        /// <summary>
        /// Walks the tree depth-first, pre-order and lazily: each child is yielded before its own
        /// children, and the walk advances only as the caller enumerates.
        /// </summary>
        public static IEnumerable<Control> ControlsAvecRecursivite(Control sender)
        {
            foreach (Control controls in sender.Controls)
            {
                yield return controls;
                foreach (Control ctl in ClsGlobal.ControlsAvecRecursivite(controls))
                    yield return ctl;
            }
        }
    }
}
