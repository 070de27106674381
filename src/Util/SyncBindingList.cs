using System.ComponentModel;

namespace CALTADEX.WindowsApp.Util
{
    /// <summary>
    /// BindingList whose changes and their notifications are made on the thread of the control it
    /// was created for, so grids bound to it can be fed from worker threads: a grid bound at any
    /// moment sees the list as its notifications tell it.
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

        protected override void InsertItem(int index, T item)
        {
            this.Change(() => base.InsertItem(index, item));
        }

        protected override void RemoveItem(int index)
        {
            this.Change(() => base.RemoveItem(index));
        }

        protected override void SetItem(int index, T item)
        {
            this.Change(() => base.SetItem(index, item));
        }

        protected override void ClearItems()
        {
            this.Change(() => base.ClearItems());
        }

        /// <summary>
        /// Runs the change on the control's thread when called from another one while the control
        /// is open, and here otherwise.
        /// </summary>
        private void Change(System.Action change)
        {
            System.Windows.Forms.Control control = this.synchronizeInvoke as System.Windows.Forms.Control;
            if (this.synchronizeInvoke != null && (control == null || !control.IsDisposed) && this.synchronizeInvoke.InvokeRequired)
                this.synchronizeInvoke.Invoke(change, null);
            else
                change();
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
