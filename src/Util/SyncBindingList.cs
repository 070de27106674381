using System.ComponentModel;

namespace CALTADEX.WindowsApp.Util
{
    /// <summary>
    /// BindingList whose change notifications are raised on the thread of the control it was
    /// created for, so grids bound to it can be fed from worker threads.
    /// </summary>
    public class SyncBindingList<T> : BindingList<T>
    {
        private readonly ISynchronizeInvoke synchronizeInvoke;

        public SyncBindingList()
        {
        }

        public SyncBindingList(ISynchronizeInvoke synchronizeInvoke)
        {
            this.synchronizeInvoke = synchronizeInvoke;
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            // The window it was made for is closed: nothing shows the list any more, while its
            // items (a popped-out market) live on in the main window.
            System.Windows.Forms.Control control = this.synchronizeInvoke as System.Windows.Forms.Control;
            if (control != null && control.IsDisposed)
                return;

            if (this.synchronizeInvoke != null && this.synchronizeInvoke.InvokeRequired)
            {
                this.synchronizeInvoke.Invoke(new System.Action<ListChangedEventArgs>(base.OnListChanged), new object[] { e });
            }
            else
            {
                base.OnListChanged(e);
            }
        }
    }
}
