using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALTADEX.WindowsApp.CustomControls
{
    /// <summary>
    /// A picture that acts as a button: it shows NormalImage, HoverImage while the mouse is over
    /// it and DownImage while pressed, draws its Text centred in TextColor, and can be a form's
    /// accept or cancel button. Its DialogResult is only kept: the click handlers close the form.
    /// </summary>
    public class ImageButton : PictureBox, IButtonControl
    {
        private Image normalImage;
        private Image hoverImage;
        private Image downImage;
        private bool hover;
        private bool down;
        private Color textColor = Color.White;

        public ImageButton()
        {
            this.Cursor = Cursors.Hand;
        }

        public Image NormalImage
        {
            get { return this.normalImage; }
            set
            {
                this.normalImage = value;
                // Setting the normal image while the mouse is over the button keeps the hover
                // image showing; OnMouseLeave picks up the new one.
                if (!this.hover)
                    this.Image = value;
            }
        }

        public Image HoverImage
        {
            get { return this.hoverImage; }
            set { this.hoverImage = value; }
        }

        public Image DownImage
        {
            get { return this.downImage; }
            set { this.downImage = value; }
        }

        public Color TextColor
        {
            get { return this.textColor; }
            set
            {
                this.textColor = value;
                // The text is painted in OnPaint, so a colour change needs a repaint to show.
                this.Invalidate();
            }
        }

        /// <summary>
        /// PictureBox hides Text from the designer; these attributes bring it back so it can be set
        /// and saved in designer code.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.Invalidate();
            }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        public DialogResult DialogResult { get; set; }

        /// <summary>
        /// Left empty: the button never draws itself differently as a form's default button.
        /// </summary>
        public void NotifyDefault(bool value)
        {
        }

        public void PerformClick()
        {
            // Raises Click as a mouse click would. This is how the form's AcceptButton and
            // CancelButton reach the click handlers.
            this.OnClick(EventArgs.Empty);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.hover = true;
            // Without a hover image, whatever image is showing stays.
            if (this.hoverImage != null)
                this.Image = this.hoverImage;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.hover = false;
            // Always shows the normal image, even mid-press. The down flag stays set, so a later
            // mouse up still resets it.
            this.Image = this.normalImage;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.down = true;
            if (this.downImage != null)
                this.Image = this.downImage;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Only a press that began on this button changes the image on release.
            if (this.down)
            {
                this.down = false;
                this.Image = this.hover && this.hoverImage != null ? this.hoverImage : this.normalImage;
            }
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The image is drawn first, so the text lands on top of it.
            base.OnPaint(pe);
            if (!string.IsNullOrEmpty(this.Text))
            {
                TextRenderer.DrawText(pe.Graphics, this.Text, this.Font, this.ClientRectangle, this.textColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }
    }
}
