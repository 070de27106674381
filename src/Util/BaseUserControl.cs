using System.Windows.Forms;

namespace CALTADEX.WindowsApp.Util
{
    public class BaseUserControl : UserControl
    {
        private BaseForm _parentForm;
        public BaseForm ParentForm
        {
            get
            {
                // Cached once found; a null result is not cached, so the lookup repeats until the
                // control sits inside a Form or a value is set.
                if (_parentForm == null)
                {
                    _parentForm = GetParentForm(Parent);
                }
                return _parentForm;
            }
            set { _parentForm = value; }
        }
        private BaseForm GetParentForm(Control parent)
        {
            var parentForm = parent as BaseForm;
            if (parentForm != null) return parentForm;
            
            // Null once the top of the container chain has no Form.
            return parent != null ? GetParentForm(parent.Parent) : null;
        }
    }
}
