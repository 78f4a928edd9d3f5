/*
 * Bindable copy of a TErrorInfo's error text and explanation text. The constructor reads both
 * values once, so later changes to the source object are not reflected here. Each setter stores
 * its new value and raises PropertyChanged for that property name.
 */
using System.ComponentModel;
using ErrorRegistrationUnit;

namespace WeltaTix.Classes
{
    public class ErrorInfo : INotifyPropertyChanged
    {
        private string _error;
        private string _explanationText;
        
        public ErrorInfo(TErrorInfo errorInfo)
        {
            _error = errorInfo.ErrorText;
            _explanationText = errorInfo.ExplanationText;
        }

        public string Error
        {
            get { return _error; }
            set 
            { 
                // Notifies on every assignment, even when the value is unchanged.
                _error = value;
                NotifyChanged("Error");
            }
        }

        public string ExplanationText
        {
            get { return _explanationText; }
            set
            {
                _explanationText = value;
                NotifyChanged("ExplanationText");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyChanged(string propertyName)
        {
            // An empty name is rejected as well as null, so callers cannot use the empty name to
            // signal that all properties changed.
            if (string.IsNullOrEmpty(propertyName))
                throw new System.ArgumentNullException("propertyName");

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
