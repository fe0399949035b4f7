/*
 * Draws the control's Text rotated by Angle degrees and positions it inside the control according
 * to TextAlign. OnPaint measures the text as a box centered on the origin. It rotates two of that
 * box's corners through polar form to find how far the rotated text reaches horizontally and
 * vertically. It uses those reaches to optionally resize the control and to place an anchor point,
 * then rotates the Graphics about that anchor and draws the text centered on it. Each property
 * setter calls Invalidate so that a change repaints the control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VisuControls
{
	[ToolboxBitmap("OrientedLabel.bmp")]
	public class OrientedLabel : System.Windows.Forms.Control
	{
		/// <summary>
		/// A polar coordinate: angle in radians as returned by Atan2, and lenght as the distance
		/// from the origin.
		/// </summary>
		private struct PointP
		{
			public float angle;
			public float lenght;
		}

		#region Define custom properties for class
		/// <summary>
		/// Stored in degrees; OnPaint converts it to radians for the corner math and passes it
		/// unchanged to RotateAt.
		/// </summary>
		float m_angle = 270;
		[Category("Appearance")]
		[Description("Le texte associé au contrôle.")]
		public float Angle
		{
			get { return m_angle; }
			set { m_angle = value; Invalidate(); }
		}
		ContentAlignment m_textalign = ContentAlignment.MiddleCenter;
		[Category("Appearance")]
		[Description("Détermine la position du texte dans le contrôle.")]
		[DefaultValue(ContentAlignment.MiddleCenter)]
		public ContentAlignment TextAlign
		{
			get { return m_textalign; }
			set { m_textalign = value; Invalidate(); }
		}
		bool m_autosize = false;
		[Category("Disposition")]
		[Description("Active le redimensionnement automatique en fonction du texte.")]
		[DefaultValue(false)]
		public bool autoSize
		{
			get { return m_autosize; }
			set { m_autosize = value; Invalidate(); }
		}
		#endregion // Define custom properties for class

		/// <summary>
		/// Atan2 handles every quadrant, and the origin maps to angle 0 and length 0.
		/// </summary>
		PointP PolarConvert(PointF pF)
		{
			PointP pP;

			pP.angle = (float) Math.Atan2(pF.Y, pF.X);
			pP.lenght = (float) Math.Sqrt(Math.Pow(pF.X,2) + Math.Pow(pF.Y,2));
			return pP;
		}
		
		PointF CartesianConvert(PointP pP)
		{
			return new PointF((float) (pP.lenght * Math.Cos(pP.angle)),(float) (pP.lenght * Math.Sin(pP.angle)));
		}
		
		/// <summary>
		/// Rotation in polar form only adds to the angle; the length is kept.
		/// </summary>
		PointP Rotate(PointP pP, float angle)
		{
			PointP result;
			result.lenght = pP.lenght;
			result.angle = pP.angle + angle;
			return result;
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			float width = e.Graphics.MeasureString(Text, Font).Width;
			float height = e.Graphics.MeasureString(Text, Font).Height;

			// Only the two top corners are needed, because the bottom corners are their mirror
			// images through the origin and have the same absolute offsets. Example: for width
			// 100, height 20 and angle 90, A (-50,-10) becomes about (10,-50) and B (50,-10)
			// becomes about (10,50), so the half-extents are 10 across and 50 down.
			PointF txtPointA = CartesianConvert(Rotate(PolarConvert(new PointF(-width/2f,-height/2f)), m_angle*(float)(Math.PI/180)));
			PointF txtPointB = CartesianConvert(Rotate(PolarConvert(new PointF(width/2f,-height/2f)), m_angle*(float)(Math.PI/180)));

			if (autoSize)
			{
				// With autoSize the control takes twice the largest absolute corner offsets, which is
				// the rotated text's full extent in each direction. Setting Width or Height
				// here can trigger another paint.
				Width = (int) Math.Ceiling(2 * Math.Max(Math.Abs(txtPointA.X), Math.Abs(txtPointB.X)));
				Height = (int) Math.Ceiling(2 * Math.Max(Math.Abs(txtPointA.Y), Math.Abs(txtPointB.Y)));
			}

			PointF txtPoint = new PointF();

			// Edge alignments set the anchor at one half-extent in from that edge so the rotated
			// text touches it; centered axes use half of Bounds, truncated by integer division.
			switch (m_textalign)
			{
				case ContentAlignment.BottomCenter:
					txtPoint = new PointF(Bounds.Width/2,Bounds.Height - Math.Max( Math.Abs( txtPointA.Y ), Math.Abs( txtPointB.Y )));
					break;
				case ContentAlignment.BottomLeft:
					txtPoint = new PointF(Math.Max( Math.Abs( txtPointA.X ), Math.Abs( txtPointB.X )),Bounds.Height - Math.Max( Math.Abs( txtPointA.Y ), Math.Abs( txtPointB.Y )));
					break;
				case ContentAlignment.BottomRight:
					txtPoint = new PointF(Bounds.Width - Math.Max( Math.Abs( txtPointA.X ), Math.Abs( txtPointB.X )),Bounds.Height - Math.Max( Math.Abs( txtPointA.Y ), Math.Abs( txtPointB.Y )));
					break;
				case ContentAlignment.MiddleCenter:
					txtPoint = new PointF(Bounds.Width/2,Bounds.Height/2);
					break;
				case ContentAlignment.MiddleLeft:
					txtPoint = new PointF(Math.Max( Math.Abs( txtPointA.X ), Math.Abs( txtPointB.X ) ),Bounds.Height/2);
					break;
				case ContentAlignment.MiddleRight:
					txtPoint = new PointF(Bounds.Width - Math.Max( Math.Abs( txtPointA.X ), Math.Abs( txtPointB.X )),Bounds.Height/2);
					break;
				case ContentAlignment.TopCenter:
					txtPoint = new PointF(Bounds.Width/2,Math.Max( Math.Abs( txtPointA.Y ), Math.Abs( txtPointB.Y ) ));
					break;
				case ContentAlignment.TopLeft:
					txtPoint = new PointF(Math.Max( Math.Abs( txtPointA.X ), Math.Abs( txtPointB.X ) ), Math.Max( Math.Abs( txtPointA.Y ), Math.Abs( txtPointB.Y ) ));
					break;
				case ContentAlignment.TopRight:
					txtPoint = new PointF(Bounds.Width - Math.Max( Math.Abs( txtPointA.X ), Math.Abs( txtPointB.X )), Math.Max( Math.Abs( txtPointA.Y ), Math.Abs( txtPointB.Y ) ));
					break;
			}

			System.Drawing.Drawing2D.Matrix myMatrix = new System.Drawing.Drawing2D.Matrix();
			// Graphics.Transform returns a copy, so the rotation is applied to that copy and
			// assigned back, on top of any existing transform.
			myMatrix = e.Graphics.Transform;
			myMatrix.RotateAt(m_angle, txtPoint);
			e.Graphics.Transform = myMatrix;
			myMatrix.Dispose();

			Brush myBrush = new System.Drawing.SolidBrush(this.ForeColor);
			// Offsetting by half the measured size puts the text's center on the rotation pivot,
			// matching the centered box used for the corner math.
			e.Graphics.DrawString(Text, Font, myBrush, new PointF(txtPoint.X - width/2,txtPoint.Y - height/2));
			myBrush.Dispose();
		}


		#region Construction and Destruction
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OrientedLabel()
		{
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit dispose, not from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion // Construction and Destruction

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// OrientedLabel
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Name = "OrientedLabel";
			this.ResumeLayout(false);

		}
		#endregion // Component Designer generated code


	}
}
