/*
 * Wraps a text item with a tick state and a fixed selectable flag for binding. IsSelected notifies
 * only when its value really changes, and Caption always returns Text.
 */
using WeltaTix.ViewModel;

namespace WeltaTix.Dialogs.SelectWpModelsDlg
{
    public class SelectableWpModel : ViewModelBase
    {
        private bool isSelected;
        public SelectableWpModel(bool isSelected, bool isSelectable, string text)
        {
            IsSelected = isSelected;
            IsSelectable = isSelectable;
            Text = text;
        }

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    NotifyChanged("IsSelected");
                }
            }
        }
        public bool IsSelectable { get; private set; }
        public string Text { get; private set; }
        public string Caption => Text;
    }
}
