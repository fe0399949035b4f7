/*
 * A GroupBox that paints its own rounded frame and gradient header, and collapses to the height of
 * its header when the header is clicked, then restores its height on the next click.
 * ComputeHeaderHeight measures the header font and sets headerHeight and headerRect. Painting, the
 * mouse hit-tests and DisplayRectangle all read those two fields. Every state change, from a click
 * or from the IsCollapse setter, goes through ChangeState, which saves or restores the height and
 * raises StateChanged. Rounded outlines come from GetRoundedRect, which hands off to GetCapsule
 * when the radius reaches half the shorter side.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace VisuControls.XPGroupBox
{
    public class XPGroupBox : GroupBox
    {
        /// <summary>
        /// Owns imageList1 and is disposed with the control in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Raised by ChangeState after each resize, whether it came from a header click or from
        /// setting IsCollapse.
        /// </summary>
        public event EventHandler StateChanged;

        #region Champs de classe

        private Color backColor = Color.FromArgb(239, 243, 255);
        private Color headerForeColor = Color.FromArgb(48, 72, 110);
        private Color borderColor = Color.FromArgb(183, 202, 234);
        private Color headerBackColor = Color.FromArgb(195, 214, 255);
        private bool canCollapse = true;
        /// <summary>
        /// Stays 0 until ComputeHeaderHeight first runs, and is measured again on every paint.
        /// </summary>
        private int headerHeight;

        /// <summary>
        /// Spans the width minus one pixel at the time of the last ComputeHeaderHeight call, so
        /// after a resize it keeps the old width until the next paint.
        /// </summary>
        private Rectangle headerRect;
        /// <summary>
        /// Height saved when collapsing; stays 0 until the first collapse, which ChangeState uses
        /// to skip restoring.
        /// </summary>
        private int origHeight;
        /// <summary>
        /// Defaults to Expanded, the enum's zero value, so a new box starts open.
        /// </summary>
        private GroupBoxState state;
        /// <summary>
        /// Holds the toggle button images: index 0 is drawn while expanded and index 1 while
        /// collapsed.
        /// </summary>
        private ImageList imageList1;
        private Font headerFont;
        private Icon icon;
        private Cursor cursor;

        #endregion

        #region Propriétés du contrôle

        [Description("Obtient ou défini une valeur indiquant que le groupe peut-être replier"), Category("Behavior")]
        public bool CanCollapse
        {
            get { return canCollapse; }
            set
            {
                canCollapse = value;
                // Only the header is repainted, because the toggle button is the only thing this
                // flag changes on screen.
                Invalidate(headerRect, false);
            }
        }

        [Description("Obtient ou défini une valeur indiquant que le groupe est replié"), Category("Appearance")]
        public GroupBoxState IsCollapse
        {
            get { return state; }
            set
            {
                state = value;
                // ChangeState runs on every assignment, even if the value is unchanged, so the
                // height is recomputed and StateChanged fires each time.
                ChangeState();
            }
        }

        [Description("Obtient ou défini la couleur du fond du groupe"), Category("Appearance"), DefaultValue(typeof (Color), "239, 243, 255")]
        public Color BackgroundColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                // Passing true also repaints child controls, whose surroundings show this colour.
                Invalidate(true);
            }
        }

        [Description("Obtient ou défini la couleur du texte de l'entête"), Category("Appearance"),
         DefaultValue(typeof (Color), "48, 72, 110")]
        public Color HeaderForeColor
        {
            get { return headerForeColor; }
            set
            {
                headerForeColor = value;
                Invalidate(headerRect, false);
            }
        }

        [Description("Obtient ou défini la police du texte de l'entête"), Category("Appearance"),
         DefaultValue(typeof (Font), "Trebuchet MS; 9,75pt; style=Bold")]
        public Font HeaderFont
        {
            get { return headerFont; }
            set
            {
                // A null value falls back to the control's Font, so headerFont is not left null by
                // this setter.
                if (value != null)
                    headerFont = value;
                else
                    headerFont = Font;
                // A new font can change the header height, which also recreates the handle inside
                // ComputeHeaderHeight.
                ComputeHeaderHeight();
                Invalidate();
            }
        }

        /// <summary>
        /// Hides the inherited property from the designer and IntelliSense; it has no setter, so it
        /// cannot be assigned through this type.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new FlatStyle FlatStyle
        {
            get { return FlatStyle.Standard; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new Image BackgroundImage
        {
            get { return null; }
        }

        [Description("Obtient ou défini la couleur de la bordure du contrôle"), Category("Appearance"),
         DefaultValue(typeof (Color), "183, 202, 234")]
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

        [Description("Obtient ou défini la couleur du fond de l'entête"), Category("Appearance"),
         DefaultValue(typeof (Color), "195, 214, 255")]
        public Color HeaderBackColor
        {
            get { return headerBackColor; }
            set
            {
                headerBackColor = value;
                Invalidate(headerRect, false);
            }
        }

        [Description("Obtient ou défini l'icône qui sera affichée dans l'entête"), Category("Appearance")]
        public Icon Icon
        {
            get { return icon; }
            set
            {
                icon = value;
                Invalidate(headerRect, false);
            }
        }

        #endregion

        public XPGroupBox()
        {
                // With UserPaint, AllPaintingInWmPaint and DoubleBuffer, all drawing goes through
                // OnPaintBackground and OnPaint into an off-screen buffer, which avoids flicker.
                SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor |
                         ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // This runs before headerFont is assigned, so the first measurement uses Font through
            // the null fallback in ComputeHeaderHeight.
            ComputeHeaderHeight();
            headerFont = Font;
            cursor = Cursor;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // si le curseur est au dessus de l'entête, alors on affiche le curseur de souris en action, sinon on affiche le curseur standard...
            if (headerRect.Contains(PointToClient(MousePosition)))
            {
                cursor = Cursor;
                Cursor = Cursors.Hand;
            }
            else
                Cursor = Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // si l'entête existe, que le contrôle peut-être replier et que l'on clique dessus, alors on change l'état du groupbox (repli ou développement) 
            if (canCollapse && headerRect.Contains(PointToClient(MousePosition)))
            {
                // Only two real states exist because Normal equals Expanded, so each click flips
                // between them.
                state = state == GroupBoxState.Collapsed ? GroupBoxState.Expanded : GroupBoxState.Collapsed;
                ChangeState();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            try
            {
                // Fills the whole client area with the inherited BackColor, not BackgroundColor;
                // OnPaint then draws the rounded body on top, so the corners outside the frame
                // keep BackColor.
                using (Brush fond = new SolidBrush(BackColor))
                    pevent.Graphics.FillRectangle(fond, new Rectangle(0, 0, Width, Height));
            }
            catch
            {
            }
        }

        protected void ChangeState()
        {
            // si le groupbox est réduit
            if (state != GroupBoxState.Expanded)
            {
                origHeight = Height;
                // Keeps the header strip plus one pixel.
                Height = headerHeight + 1;
            }
            else if (origHeight > 0)    // jamais replié : pas de hauteur sauvée, il garde la sienne
                Height = origHeight;
            // on lève l'event associé
            if (StateChanged != null)
                StateChanged(this, EventArgs.Empty);
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                // on récupère les dimensions utiles (espace entre l'entête et le bas du contrôle...)
                var r = new Rectangle(1, headerHeight + 1, Width - 2, Height - headerHeight - 8);
                return r;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // on re-défini l'entête
                headerHeight = ComputeHeaderHeight();

                // l'entête
                GraphicsPath headerPath = GetRoundedRect(headerRect, 4);
                // la surface du contrôle
                GraphicsPath borderPath = GetRoundedRect(new Rectangle(0, 0, Width - 1, Height - 5), 4);

                Pen penBordure = new Pen(borderColor);
                // si le groupbox n'est pas réduit
                if (state == GroupBoxState.Expanded)
                {
                    // on dessine le fond du contrôle
                    using (Brush fond = new SolidBrush(backColor))
                        e.Graphics.FillPath(fond, borderPath);
                    // qu'on entoure d'un bordure
                    e.Graphics.DrawPath(penBordure, borderPath);
                }
                // on dessine la surface de l'entête
                Brush bHeaderBrush = new LinearGradientBrush(headerRect, headerBackColor, backColor,
                                                             LinearGradientMode.Horizontal);
                e.Graphics.FillPath(bHeaderBrush, headerPath);
                // qu'on entoure aussi d'une bordule
                e.Graphics.DrawPath(penBordure, headerPath);

                // on commence à x=5px
                int left = 5;
                // s'il y a une image définie
                if (icon != null)
                {
                    // on la dessine
                    e.Graphics.DrawIcon(icon, new Rectangle(left, 2, headerHeight - 2, headerHeight - 2));
                    // The icon is a square of headerHeight - 2 pixels at x = 5. With a 21 px
                    // header, the text then starts at 5 + 21 + 5 = 31.
                    left += headerHeight + 5;
                }

                // ensuite on affiche le texte de l'entête
                StringFormat format = StringFormat.GenericTypographic;
                // Centres the text vertically within the header rectangle.
                format.LineAlignment = StringAlignment.Center;
                using (Brush texte = new SolidBrush(headerForeColor))
                    e.Graphics.DrawString(Text, headerFont, texte, new Rectangle(left, 0, Width - left, headerHeight),
                                          format);
                format.Dispose();

                // si le groupbox peut-être réduit
                if (canCollapse)
                {
                    // on dessine le bouton spécifique pour le réduire/développer suivant son état
                    e.Graphics.DrawImage(imageList1.Images[state == GroupBoxState.Expanded ? 0 : 1],
                                         new Point(Width - 24, (headerHeight - 16)/2));
                    // A divider in the border colour at Width - 32, with a light line one pixel to
                    // its right and one lower, sets the button apart.
                    e.Graphics.DrawLine(penBordure, new PointF(Width - 32, (headerHeight - 16)/2),
                                        new PointF(Width - 32, 16 + (headerHeight - 16)/2));
                    e.Graphics.DrawLine(SystemPens.ControlLight,
                                        new PointF(Width - 31, 1 + (headerHeight - 16)/2),
                                        new PointF(Width - 31, 17 + (headerHeight - 16)/2));
                }
                // pinceaux, stylo et tracés refaits à chaque dessin : libérés ici
                penBordure.Dispose();
                bHeaderBrush.Dispose();
                headerPath.Dispose();
                borderPath.Dispose();
            }
            catch
            {
            }
        }

        private int ComputeHeaderHeight()
        {
            Font font = headerFont;
            if (font == null)
                font = Font;

            // Header height is one and a half times the measured height of "I" in the header font,
            // truncated; a 14.2px line gives 21px. The handle is recreated only when the height
            // changes, so a repeated call with the same font costs just a measurement. La mesure
            // passe par l'écran et non par CreateGraphics, qui créerait la fenêtre du groupe avant
            // son parent : sous Mono, elle resterait dans la fenêtre de parcage, jamais affichée.
            int actualHeight;
            using (Graphics ecran = Graphics.FromHwnd(IntPtr.Zero))
                actualHeight = (int) (ecran.MeasureString("I", font).Height*1.5);
            if (actualHeight != headerHeight)
            {
                headerHeight = actualHeight;
                RecreateHandle();
            }

            // Recomputed on every call, even when the height is unchanged, so the header width
            // follows the current Width.
            headerRect = new Rectangle(0, 0, Width - 1, headerHeight);

            return headerHeight;
        }

        /// <summary>
        /// Disposing components also disposes imageList1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads the two 16x16, 32-bit toggle images from the resources tied to this type, with
        /// magenta as the transparent colour.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.Resources.ResourceManager(typeof(XPGroupBox));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
        }

        #region Private Methodes

        /// <summary>
        /// Builds a rounded rectangle from four quarter arcs, clockwise from the top-left corner. A
        /// radius of 0 or less gives a plain rectangle, and any exception returns null. A 199x21
        /// header with radius 4 gets 8 px corner arcs.
        /// </summary>
        private GraphicsPath GetRoundedRect(RectangleF baseRect, float radius)
        {
            try
            {
                if (radius <= 0.0F)
                {
                    var mPath = new GraphicsPath();
                    mPath.AddRectangle(baseRect);
                    mPath.CloseFigure();
                    return mPath;
                }
                // For example, a 10 px high rectangle with radius 5 or more becomes a capsule.
                if (radius >= (Math.Min(baseRect.Width, baseRect.Height))/2)
                    return GetCapsule(baseRect);

                float diameter = (float) radius*2.0f;
                var sizeF = new SizeF(diameter, diameter);
                var arc = new RectangleF(baseRect.Location, sizeF);
                var path = new GraphicsPath();

                path.AddArc(arc, 180, 90);
                // The same arc box is moved to the top-right, then down to the bottom-right, then
                // left to the bottom-left, so the path runs around the outline in order.
                arc.X = baseRect.Right - diameter;
                path.AddArc(arc, 270, 90);
                arc.Y = baseRect.Bottom - diameter;
                path.AddArc(arc, 0, 90);
                arc.X = baseRect.Left;
                path.AddArc(arc, 90, 90);
                path.CloseFigure();
                return path;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Draws a rectangle with fully round ends. If it is wider than tall, two half-circles of
        /// diameter equal to the height cap the left and right. If it is taller than wide, they cap
        /// the top and bottom. A square gives a circle.
        /// </summary>
        private GraphicsPath GetCapsule(RectangleF baseRect)
        {
            float diameter;
            RectangleF arc;
            var path = new GraphicsPath();
            try
            {
                if (baseRect.Width > baseRect.Height)
                {
                    // Horizontal capsule
                    diameter = baseRect.Height;
                    var sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);
                    path.AddArc(arc, 90, 180);
                    arc.X = baseRect.Right - diameter;
                    path.AddArc(arc, 270, 180);
                }
                else if (baseRect.Width < baseRect.Height)
                {
                    diameter = baseRect.Width;
                    var sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);
                    path.AddArc(arc, 180, 180);
                    arc.Y = baseRect.Bottom - diameter;
                    path.AddArc(arc, 0, 180);
                }
                else // Circle
                {
                    path.AddEllipse(baseRect);
                }
            }
            catch (Exception ex)
            {
                // On failure, the path falls back to an ellipse and the message goes to the
                // console; the figure is closed in finally either way.
                path.AddEllipse(baseRect);
                Console.WriteLine(ex.Message);
            }
            finally
            {
                path.CloseFigure();
            }
            return path;
        }

        #endregion
        #region Nested type: GroupBoxState

        public enum GroupBoxState
        {
            Expanded,
            Collapsed,
            /// <summary>
            /// An alias with the same value as Expanded, so anything set to Normal is treated as
            /// open by every check in this class.
            /// </summary>
            Normal = Expanded       // nom employé par les concepteurs d'AlvaVio pour l'état ouvert
        }

        #endregion
    }
}
