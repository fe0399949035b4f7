/*
 * A DataGridView subclass that turns on double buffering when it is constructed.
 */
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace VisuControls
{
    public class CustomDataGridView : DataGridView
    {
        public CustomDataGridView()
        {
            DoubleBuffered = true;
        }
    }
}
