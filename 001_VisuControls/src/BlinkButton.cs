/*
 * Button that cycles its BackColor through a color array on each timer tick. FuncClignote(true)
 * starts blinking only when there are at least two colors. FuncClignote(false) stops the timer and
 * restores the first color. FuncSetInfo can change the interval and colors at any time.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VisuControls
{
    public class BlinkButton : Button
    {
        private Timer m_timer = new Timer();
        private Color[] m_TabColor = new Color[2];
        private int m_position;

        public BlinkButton(int intervale, Color[] TabColor)
        {
            m_timer.Tick += new System.EventHandler(this.m_timer_Tick);
            FuncSetInfo(intervale, TabColor);
        }

        public void FuncClignote(bool enable)
        {
            if (enable && m_TabColor.Length > 1)
                m_timer.Start();
            else
            {
                m_timer.Stop();
                m_position = 0;
                BackColor = m_TabColor[0];
            }
        }

        public void FuncSetInfo(int intervale, Color[] TabColor)
        {
            m_timer.Interval = intervale;
            m_TabColor = TabColor;
            if (m_TabColor != null)
                this.BackColor = m_TabColor[0];
        }

        private void m_timer_Tick(object sender, System.EventArgs e)
        {
            m_position++;
            // After the last color it wraps back to the first, so with two colors they alternate.
            if (m_position > (m_TabColor.Length - 1))
            {
                m_position = 0;
            }
            BackColor = m_TabColor[(int)m_position];
        }

        /// <summary>
        /// Stops and unhooks the timer before disposing it, since the timer belongs to this button.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_timer.Stop();
                m_timer.Tick -= new System.EventHandler(this.m_timer_Tick);
                m_timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
