/*
 * Wraps a document generator model for data binding, exposing the model's title as Caption along
 * with the model itself. Both properties are read-only and compute their values on each read, so
 * bindings only refresh when a caller invokes NotifyChanged.
 */
using DocumentGeneratorModelUnit;
using System.ComponentModel;

namespace WeltaTix.Classes
{
    class DgdTemplateWrapper : INotifyPropertyChanged
    {
        TDocumentGeneratorModel _model;
        
        public DgdTemplateWrapper(TDocumentGeneratorModel model)
        {
            _model = model;
        }

        /***                             Properties                             ***/
        #region Properties
        public string Caption
        { 
            // Reads Title on every get, so a changed title shows up only after
            // NotifyChanged("Caption") is called.
            get { return _model.Title; }
        }
        public TDocumentGeneratorModel Model
        { 
            get { return _model; }
        }
        #endregion Properties

        /***                    INotifyPropertyChanged Members                   ***/
        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyChanged(string propertyName)
        {
            // An empty name is rejected as well as null, even though the exception type names only
            // null.
            if (string.IsNullOrEmpty(propertyName))
                throw new System.ArgumentNullException("propertyName");
            
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion INotifyPropertyChanged Members
    }
}
