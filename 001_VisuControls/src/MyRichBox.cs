/*
 * A RichTextBox that records whether its application is active by watching WM_ACTIVATEAPP
 * messages, and invalidates itself on each one so it repaints; the message then still goes to the
 * base handler.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace VisuControls
{
    public class MyRichBox :RichTextBox
    {
        private Boolean appActive = true;
        private const int WM_ACTIVATEAPP = 0x001C;

        [PermissionSet(SecurityAction.Demand, Name="FullTrust")]
        protected override void WndProc(ref Message m)
        {
            // Listen for operating system messages
            if (m.Msg == WM_ACTIVATEAPP)
            {
                // A nonzero WParam means the application is being activated.
                appActive = (m.WParam != IntPtr.Zero);
                Invalidate();
            }
            base.WndProc(ref m);
        }
        protected override void  OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

    }
}
