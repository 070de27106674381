/*
 * Makes a Windows Forms button that keeps raising Click while the mouse is held: pressing starts a
 * timer whose every tick calls OnClick, and releasing stops it.
 */
using System;
using System.Windows.Forms;

namespace CALTADEX.WindowsApp.CustomControls
{
    public class RepeatButton : Button
    {
        public Timer timer = new Timer();

        public RepeatButton()
        {
            timer.Interval = 100;  
            timer.Tick += new EventHandler(timer_Tick); 
            timer.Enabled = false;
        }

        /// <summary>
        /// Milliseconds between repeated clicks; the default 100 gives about ten per second.
        /// </summary>
        public int Interval
        {
            get{ return timer.Interval; }
            set{ timer.Interval = value; }
        }

        protected void timer_Tick(object sender, System.EventArgs e)
        {
            this.OnClick(EventArgs.Empty);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            timer.Enabled = true;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            timer.Enabled = false;
        }
    }
}
