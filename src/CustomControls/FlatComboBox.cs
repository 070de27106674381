using System.Drawing;
using System.Windows.Forms;

namespace CALTADEX.WindowsApp.CustomControls
{
    /// <summary>
    /// A combo box drawn flat: the 3-D border is painted over in the back colour.
    /// </summary>
    public class FlatComboBox : ComboBox
    {
        private const int WM_PAINT = 0x000F;

        public FlatComboBox()
        {
            this.FlatStyle = FlatStyle.Flat;
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                using (Graphics graphics = Graphics.FromHwnd(this.Handle))
                using (Pen pen = new Pen(this.BackColor))
                {
                    graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }
    }
}
