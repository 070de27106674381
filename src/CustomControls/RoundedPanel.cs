/*
 * A panel that clips itself to a rounded rectangle and draws a border around it. On each paint it
 * first rebuilds its Region from a path of four corner arcs joined by straight edges. It then
 * strokes the border with a cached pen. Setting BorderColor replaces that pen and setting Edge
 * changes the corner size; both force a repaint, so the shape follows the current size and
 * settings.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CALTADEX.WindowsApp.CustomControls
{
    public class RoundedPanel : Panel
    {
        private Color _borderColor;
        private float _penWidth;
        private Pen _pen;
        /// <summary>
        /// This is the width and height of the square that holds each corner's ellipse, so the
        /// corner radius is half of it; the default of 50 gives 25-pixel corners.
        /// </summary>
        private int _edge;

        public RoundedPanel()
            : base()
        {
            _borderColor = Color.White;
            _penWidth = 2F;
            // The pen is built once here and replaced only when BorderColor changes; its width
            // stays 2.
            _pen = new Pen(_borderColor, _penWidth);
            _edge = 50;
        }
        [System.ComponentModel.Browsable(true)]
        public Color BorderColor
        {
            get { return this._borderColor; }
            set
            {
                this._borderColor = value;
                this._pen = new Pen(this._borderColor, _penWidth);
                // This repaint makes OnPaint stroke the border with the new pen.
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The Region is recomputed on every paint, so the rounded outline tracks the panel's
            // current Width and Height.
            this.ExtendedDraw(e);
            this.DrawBorder(e.Graphics);
        }
        [System.ComponentModel.Browsable(true)]
        public int Edge
        {
            get { return _edge; }
            set
            {
                _edge = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Each helper returns the e-sized square at one corner. For a 200x100 panel with e = 50,
        /// GetRightLower gives a square whose top-left corner is (150, 50).
        /// </summary>
        private Rectangle GetLeftUpper(int e)
        {
            return new Rectangle(0, 0, e, e);
        }
        private Rectangle GetRightUpper(int e)
        {
            return new Rectangle(this.Width - e, 0, e, e);
        }
        private Rectangle GetRightLower(int e)
        {
            return new Rectangle(this.Width - e, this.Height - e, e, e);
        }
        private Rectangle GetLeftLower(int e)
        {
            return new Rectangle(0, this.Height - e, e, e);
        }

        private void ExtendedDraw(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            gp.StartFigure();
            // The outline runs clockwise from the top-left. A 180° start with a 90° sweep gives
            // the upper-left quarter, and each later arc starts 90° further on. The straight lines
            // link the arcs into one closed outline.
            gp.AddArc(this.GetLeftUpper(this.Edge), 180, 90);
            gp.AddLine(Edge, 0, this.Width - this.Edge, 0);
            gp.AddArc(this.GetRightUpper(this.Edge), 270, 90);
            gp.AddLine(this.Width, this.Edge, this.Width, this.Height - this.Edge);
            gp.AddArc(this.GetRightLower(this.Edge), 0, 90);
            gp.AddLine(this.Width - this.Edge, this.Height, this.Edge, this.Height);
            gp.AddArc(this.GetLeftLower(this.Edge), 90, 90);
            gp.AddLine(0, this.Height - this.Edge, 0, this.Edge);
            gp.CloseFigure();
            this.Region = new Region(gp);
        }
        private void DrawSingleBorder(Graphics graphics)
        {
            // Each arc uses the same corner square as the Region path. The arcs on the right and
            // bottom are shifted in by one pixel so they fall inside the last visible column and
            // row.
            graphics.DrawArc(_pen, new Rectangle(0, 0, this.Edge, this.Edge), 180, 90);
            graphics.DrawArc(_pen, new Rectangle(this.Width - this.Edge - 1, -1, this.Edge, this.Edge), 270, 90);
            graphics.DrawArc(_pen, new Rectangle(this.Width - this.Edge - 1, this.Height - this.Edge - 1, this.Edge, this.Edge), 0, 90);
            graphics.DrawArc(_pen, new Rectangle(0, this.Height - this.Edge - 1, this.Edge, this.Edge), 90, 90);
            // The full rectangle outline is also drawn, and its square corners lie outside the
            // rounded Region.
            graphics.DrawRectangle(_pen, 0, 0, this.Width - 1, this.Height - 1);
        }

        private void Draw3DBorder(Graphics graphics)
        {

        }

        private void DrawBorder(Graphics graphics)
        {
            DrawSingleBorder(graphics);
        }

    }
}
