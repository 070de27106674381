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
            if (!this.Marshal(() => base.InsertItem(index, item)))
                base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            if (!this.Marshal(() => base.RemoveItem(index)))
                base.RemoveItem(index);
        }

        protected override void SetItem(int index, T item)
        {
            if (!this.Marshal(() => base.SetItem(index, item)))
                base.SetItem(index, item);
        }

        protected override void ClearItems()
        {
            if (!this.Marshal(() => base.ClearItems()))
                base.ClearItems();
        }

        /// <summary>
        /// Runs the change on the control's thread when called from another one and the control
        /// is still open; returns false when the caller must run it itself.
        /// </summary>
        private bool Marshal(System.Action change)
        {
            System.Windows.Forms.Control control = this.synchronizeInvoke as System.Windows.Forms.Control;
            if (this.synchronizeInvoke == null || (control != null && control.IsDisposed) || !this.synchronizeInvoke.InvokeRequired)
                return false;
            this.synchronizeInvoke.Invoke(change, null);
            return true;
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
