using System.Drawing;
using System.Windows.Forms;


namespace VisuControls
{
	/// <summary>
	/// Is used in drop-down menus to visually separate groups of menu items.
	/// </summary>
	public class MyToolStripSeparator : ToolStripSeparator 
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="VisuControls.MyToolStripSeparator"/> class 
        /// using the default values.
		/// </summary>
		public MyToolStripSeparator() 
		{
            // AutoSize is turned off so the item keeps the explicit size that OnPaint assigns
            // instead of measuring itself.
            AutoSize = false;
		}

		public override Size Size
		{
			get { return base.Size; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			int ToolStripWidth = Parent.Width;//Get the new size of the parent menu's width
			// The width follows the parent on every paint, so the bar stretches when the menu
			// widens; the height is always 10.
			base.Size = new Size(ToolStripWidth, 10);//Assign this information to the base size

			// A 5 pixel margin each side: with a parent width of 100 the grey bar runs from x=5 to
			// x=95, 3 pixels high from y=4.
			e.Graphics.FillRectangle(Brushes.Gray, 5, 4, ToolStripWidth - 10, 3);

			/*	The following will paint a grey-white line to fake a 3D separator.  We need
			 *	to do this because we want to use it at the top of the menu, and you look
			 *	REALLY weird if you have two gray lines next to eachother. 
			*/

			//Establish new points based on the new width of the menu
			Point starter = new Point(6, 5);
			// The white line sits one pixel inside the grey bar at each end, so with width 100 it
			// spans x=6 to x=93 on row 5.
			Point ender = new Point(ToolStripWidth - 7, 5);
			Pen penner = new Pen(Brushes.White, 1);

			e.Graphics.DrawLine(penner, starter, ender);//Draw the white
			penner.Dispose();

		}
	}
}
