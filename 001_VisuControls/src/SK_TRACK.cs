/*
 * A slider control that maps a float between Minimum and Maximum onto the pixel position of a
 * thumb. It lays out horizontally when the control is wider than tall and vertically otherwise.
 * Mouse presses and drags call SetThumbLocation, which turns the cursor position into a value,
 * stores it through Value, and raises ValueChanged whenever the integer part changes. The Value,
 * Minimum and Maximum setters work the other way through ShowThumbPos, which moves the thumb to
 * match. Painting composes a two-tone groove, split at the thumb centre, and the thumb image in an
 * offscreen bitmap.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace VisuControls
{
	/// <summary>
	/// Minimum may be larger than Maximum; the Value clamp and the groove colours both handle that
	/// reversed range.
	/// </summary>
	public class SK_TRACK : UserControl
	{

		private const bool Vert = false;

		private const bool Horz = true;

		/// <summary>
		/// Together with _value and maximum, this starts as a 0..100 range at 50; TRACK_Load resets
		/// them only if both ends are zero.
		/// </summary>
		private float minimum;

		private float _value = 50;

		private float maximum = 100;

		/// <summary>
		/// Set on mouse down and cleared on mouse up; mouse moves change the value only while it is
		/// true.
		/// </summary>
		private bool ThumbMoving;

		/// <summary>
		/// Integer part of the last value reported, so notifications fire only on whole-number
		/// changes; it starts at 0.
		/// </summary>
		private int WasValue;

		private IContainer components;

		private ToolTip toolTip;

		private PictureBox BTN_Thumb;

		public SK_TRACK()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// When both range ends are zero on load, this resets to 50 in a 0..100 range. A vertical
		/// layout gets Minimum 100 and Maximum 0, so the top of the track reads 100.
		/// </summary>
		private void TRACK_Load(object sender, EventArgs e)
		{

			if ((((float)this.minimum == 0f) 
				&& ((float)this.maximum == 0f)))
			{
				this._value = 50;
				if (this.Orientation())
				{
					this.minimum = 0;
					this.maximum = 100;
				}
				else
				{
					this.minimum = 100;
					this.maximum = 0;
				}
			}
		}

		[Category("Action"), Description("Occurs when the slider is moved")]
		public event EventHandler ValueChanged;

		/// <summary>
		/// Raises ValueChanged when it has a subscriber; with none, it only requests a repaint.
		/// </summary>
		private void SendNotification()
		{

			if ((this.ValueChanged != null))
			{
				this.ValueChanged(this, new System.EventArgs());
			}
			else
			{
				this.Invalidate();
			}
		}

		/// <summary>
		/// Converts the cursor position into a value. Example for a horizontal 120 px control with
		/// a 10 px thumb: cursor X 60 gives Left 55 (clamped to 0..110), Slide 110, range 100/110 ≈
		/// 0.909, and value 55 × 0.909 = 50.
		/// </summary>
		private void SetThumbLocation()
		{
			
			Point p = this.PointToClient(System.Windows.Forms.Control.MousePosition);
			float range;
			int Slide;
			if ((this.Orientation() == true))
			{
				// Centres the thumb on the cursor and keeps it wholly inside its parent, which is
				// this control.
				this.BTN_Thumb.Left = Math.Min(Math.Max((p.X - (this.BTN_Thumb.Width / 2)), 0), (this.BTN_Thumb.Parent.Width - this.BTN_Thumb.Width));
				Slide = (this.ClientRectangle.Width - this.BTN_Thumb.Width);
				range = ((this.maximum - this.minimum) / Slide);
				this._value = ((range * this.BTN_Thumb.Left) 
							+ this.minimum);
			}
			else
			{
				this.BTN_Thumb.Top = Math.Min(Math.Max((p.Y - (this.BTN_Thumb.Height / 2)), 0), (this.BTN_Thumb.Parent.Height - this.BTN_Thumb.Height));
				Slide = (this.ClientRectangle.Height - this.BTN_Thumb.Height);
				range = ((this.maximum - this.minimum) / Slide);
				this._value = ((range * this.BTN_Thumb.Top) 
							+ this.minimum);
			}
			// Going through the setter clamps the value to the range and lets ShowThumbPos place
			// the thumb from the clamped value.
			this.Value = this._value;
			// Because of the truncation, a drag from 50.2 to 50.8 raises no event, but one from
			// 50.8 to 51.1 does.
			if ((WasValue != ((int)(this._value))))
			{
				this.Invalidate();
				this.SendNotification();
				WasValue = ((int)(this._value));
			}
		}

		private void THUMB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.ThumbMoving = true;
		}

		private void THUMB_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ((this.ThumbMoving == true))
			{
				this.SetThumbLocation();
			}
		}

		/// <summary>
		/// A press anywhere on the track starts a drag and jumps the thumb to the cursor at once.
		/// </summary>
		private void TRACK_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.ThumbMoving = true;
			this.SetThumbLocation();
		}

		private void THUMB_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.ThumbMoving = false;
		}

		/// <summary>
		/// True means horizontal; a square control counts as vertical.
		/// </summary>
		private bool Orientation()
		{
			bool Horz = false;
			if ((this.Width > this.Height))
			{
				Horz = true;
			}
			return Horz;
		}

		public float Minimum
		{
			get
			{
				return this.minimum;
			}
			set
			{
				float OldValue = this.minimum;
				this.minimum = value;
				// Repositions the thumb for the new range; the current value is not clamped into
				// it.
				this.ShowThumbPos();
			}
		}

		public float Maximum
		{
			get
			{
				return this.maximum;
			}
			set
			{
				float OldValue = this.maximum;
				this.maximum = value;
				this.ShowThumbPos();
			}
		}
		/// <summary>
		/// Clamped into the range whichever end is larger: with Minimum 100 and Maximum 0, setting
		/// 150 gives 100 and setting -5 gives 0.
		/// </summary>
		public float Value
		{
			get
			{
				return this._value;
			}
			set
			{
				float OldValue = value;
				if ((this.minimum > this.maximum))
				{
					this._value = Math.Max(Math.Min(value, this.minimum), this.maximum);
				}
				else
				{
					this._value = Math.Max(Math.Min(value, this.maximum), this.minimum);
				}
				this.ShowThumbPos();
			}
		}

		/// <summary>
		/// Inverse of SetThumbLocation, using offset = (value − Minimum) / range. With a 0..100
		/// range over a 110 px slide, value 50 gives Left 55. When Minimum equals Maximum the range
		/// is zero and the thumb sits at 0.
		/// </summary>
		private void ShowThumbPos()
		{
			int Slide;
			float range;
			if ((this.Orientation() == true))
			{
				Slide = (this.ClientRectangle.Width - this.BTN_Thumb.Width);
				range = ((this.maximum - this.minimum) / Slide);
				if ((range == 0f))
				{
					this.BTN_Thumb.Left = 0;
				}
				else
				{
					this.BTN_Thumb.Left = ((int)(((_value - this.minimum) / range)));
				}
			}
			else
			{
				Slide = (this.ClientRectangle.Height - this.BTN_Thumb.Height);
				range = ((this.maximum - this.minimum) / Slide);
				if ((range == 0f))
				{
					this.BTN_Thumb.Top = 0;
				}
				else
				{
					this.BTN_Thumb.Top = ((int)(((_value - this.minimum) / range)));
				}
			}
			this.Invalidate();
		}

		/// <summary>
		/// Builds the whole image in an offscreen bitmap, then copies it to the screen in one
		/// DrawImage call.
		/// </summary>
		private void SK_TRACKPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Bitmap bmap = new Bitmap(this.Width, this.Height);
			Graphics g = Graphics.FromImage(bmap);
			SolidBrush aBrush = new SolidBrush(this.BackColor);
			g.FillRectangle(aBrush, 0, 0, this.Width, this.Height);
			aBrush.Dispose();
		   
			Pen TxtBoxBorder = new Pen(Color.FromArgb(0x5D, 0x5D, 0x5D));
			Pen TrackTouchTop = new Pen(Color.FromArgb(0x70, 0x70, 0x70));
			Pen TrackTouch = new Pen(Color.FromArgb(0xFF, 0xFF, 0xFF));
			Pen TrackTouchTop2 = new Pen(Color.FromArgb(0x3f, 0x3f, 0x3f));
			Pen TrackTouch2 = new Pen(Color.FromArgb(0xC1, 0xC1, 0xC1));
			Pen TrackLine = new Pen(Color.FromArgb(0x97, 0x97, 0x97));
			
			// The thumb control is hidden, so its image is drawn here at its bounds, with magenta
			// pixels made transparent.
			Bitmap Track = new Bitmap(this.BTN_Thumb.BackgroundImage);
			Track.MakeTransparent(Color.FromArgb(0xFF, 0x00, 0xFF));
			Rectangle ImageSize = new Rectangle(0, 0, this.BTN_Thumb.Width, this.BTN_Thumb.Height);
			Rectangle destRect = new System.Drawing.Rectangle(this.BTN_Thumb.Left, this.BTN_Thumb.Top, this.BTN_Thumb.Width, this.BTN_Thumb.Height);
			if ((this.Orientation() == true))
			{
				int Y = (this.ClientRectangle.Height / 2);
				// The light pair of lines always covers the stretch between the thumb and the
				// numerically lower end of the range; swapping colours here keeps that true when
				// Minimum exceeds Maximum.
				if ((this.Minimum > this.Maximum))
				{
					g.DrawLine(TrackTouchTop2, new Point(1, (Y - 1)), new Point((this.BTN_Thumb.Left + this.BTN_Thumb.Width / 2), (Y - 1)));
					g.DrawLine(TrackTouch, new Point(((this.BTN_Thumb.Left + 1) + this.BTN_Thumb.Width / 2), (Y - 1)), new Point((this.ClientRectangle.Width - 2), (Y - 1)));
					g.DrawLine(TrackLine, new Point(1, Y), new Point((this.BTN_Thumb.Left + this.BTN_Thumb.Width / 2), Y));
					g.DrawLine(TrackTouch2, new Point(((this.BTN_Thumb.Left + 1) + this.BTN_Thumb.Width / 2), Y), new Point((this.ClientRectangle.Width - 2), Y));
				}
				else
				{
					g.DrawLine(TrackTouch, new Point(1, (Y - 1)), new Point((this.BTN_Thumb.Left + this.BTN_Thumb.Width / 2), (Y - 1)));
					g.DrawLine(TrackTouchTop2, new Point(((this.BTN_Thumb.Left + 1) + this.BTN_Thumb.Width / 2), (Y - 1)), new Point((this.ClientRectangle.Width - 2), (Y - 1)));
					g.DrawLine(TrackTouch2, new Point(1, Y), new Point((this.BTN_Thumb.Left + this.BTN_Thumb.Width / 2), Y));
					g.DrawLine(TrackLine, new Point(((this.BTN_Thumb.Left + 1) + this.BTN_Thumb.Width / 2), Y), new Point((this.ClientRectangle.Width - 2), Y));
				}
				// Frame around the groove: darker on the top and left, lighter on the bottom and
				// right.
				g.DrawLine(TxtBoxBorder, new Point(0, (Y + 1)), new Point(0, (Y - 2)));
				g.DrawLine(TxtBoxBorder, new Point(0, (Y - 2)), new Point((this.ClientRectangle.Width - 1), (Y - 2)));
				g.DrawLine(TrackTouchTop, new Point(1, (Y + 1)), new Point((this.ClientRectangle.Width - 1), (Y + 1)));
				g.DrawLine(TrackTouchTop, new Point((this.ClientRectangle.Width - 1), (Y - 2)), new Point((this.ClientRectangle.Width - 1), (Y + 1)));
			}
			else
			{
				int X = (this.ClientRectangle.Width / 2);
				if ((this.Minimum > this.Maximum))
				{
					g.DrawLine(TrackTouchTop2, new Point((X - 1), 1), new Point((X - 1), (this.BTN_Thumb.Top + this.BTN_Thumb.Width / 2)));
					g.DrawLine(TrackLine, new Point(X, 1), new Point(X, (this.BTN_Thumb.Top + this.BTN_Thumb.Width / 2)));
					g.DrawLine(TrackTouch, new Point((X - 1), (this.BTN_Thumb.Top + 1 + this.BTN_Thumb.Width / 2)), new Point((X - 1), (this.ClientRectangle.Height - 2)));
					g.DrawLine(TrackTouch2, new Point(X, (this.BTN_Thumb.Top + 1 + this.BTN_Thumb.Width / 2)), new Point(X, (this.ClientRectangle.Height - 2)));
				}
				else
				{
					g.DrawLine(TrackTouch, new Point((X - 1), 1), new Point((X - 1), (this.BTN_Thumb.Top + this.BTN_Thumb.Width / 2)));
					g.DrawLine(TrackTouch2, new Point(X, 1), new Point(X, (this.BTN_Thumb.Top + this.BTN_Thumb.Width / 2)));
					g.DrawLine(TrackTouchTop2, new Point((X - 1), (this.BTN_Thumb.Top + 1 + this.BTN_Thumb.Width / 2)), new Point((X - 1), (this.ClientRectangle.Height - 2)));
					g.DrawLine(TrackLine, new Point(X, (this.BTN_Thumb.Top + 1 + this.BTN_Thumb.Width / 2)), new Point(X, (this.ClientRectangle.Height - 2)));
				}
				// Same frame for the vertical groove: darker on the top and left, lighter on the
				// right and bottom.
				g.DrawLine(TxtBoxBorder, new Point((X - 2), 0), new Point((X + 1), 0));
				g.DrawLine(TxtBoxBorder, new Point((X - 2), 0), new Point((X - 2), (this.ClientRectangle.Height - 1)));
				g.DrawLine(TrackTouchTop, new Point((X + 1), 1), new Point((X + 1), (this.ClientRectangle.Height - 1)));
				g.DrawLine(TrackTouchTop, new Point((X + 1), (this.ClientRectangle.Height - 1)), new Point((X - 2), (this.ClientRectangle.Height - 1)));
			}
			g.DrawImage(Track, destRect, ImageSize,GraphicsUnit.Pixel);
			Track.Dispose();
			TxtBoxBorder.Dispose();
			TrackTouchTop.Dispose();
			TrackTouch.Dispose();
			TrackTouchTop2.Dispose();
			TrackTouch2.Dispose();
			TrackLine.Dispose();
			g.Dispose();
			g = e.Graphics;
			g.DrawImage(bmap, 0, 0);
			g.Dispose();
			bmap.Dispose();
		}

		/// <summary>
		/// Disposes the designer container, which owns the tooltip.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ((disposing && (this.components != null)))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The hidden 10×10 thumb and the 120×10 default size make the control horizontal by
		/// default. The thumb and the control share the same mouse handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.BTN_Thumb = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.BTN_Thumb)).BeginInit();
			this.SuspendLayout();
			// 
			// BTN_Thumb
			// 
			this.BTN_Thumb.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.BTN_Thumb.BackgroundImage = global::VisuControls.Properties.Resources.BTN_Thumb;
			this.BTN_Thumb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.BTN_Thumb.Location = new System.Drawing.Point(55, 0);
			this.BTN_Thumb.Margin = new System.Windows.Forms.Padding(0);
			this.BTN_Thumb.Name = "BTN_Thumb";
			this.BTN_Thumb.Size = new System.Drawing.Size(10, 10);
			this.BTN_Thumb.TabIndex = 2;
			this.BTN_Thumb.TabStop = false;
			this.BTN_Thumb.Visible = false;
			this.BTN_Thumb.MouseMove += new System.Windows.Forms.MouseEventHandler(this.THUMB_MouseMove);
			this.BTN_Thumb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.THUMB_MouseDown);
			this.BTN_Thumb.MouseUp += new System.Windows.Forms.MouseEventHandler(this.THUMB_MouseUp);
			// 
			// SK_TRACK
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.BTN_Thumb);

			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "SK_TRACK";
			this.Size = new System.Drawing.Size(120, 10);
			this.Load += new System.EventHandler(this.TRACK_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.SK_TRACKPaint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.THUMB_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TRACK_MouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.THUMB_MouseUp);
			((System.ComponentModel.ISupportInitialize)(this.BTN_Thumb)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
