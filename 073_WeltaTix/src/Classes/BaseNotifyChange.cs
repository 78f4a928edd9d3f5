using System;
using System.ComponentModel;

namespace WeltaTix.Classes
{
    /// <summary>
    /// Represent the base class for most of the other classes, responsible for notifying changes.
    /// </summary>
    public class BaseNotifyChange : INotifyPropertyChanged
    {
        /// <summary>
        /// Basic component that checks if any value has changed then 
        /// reassures that the app notifies that value and sets it to a 
        /// new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyChanged(string propertyName)
        {
            // A null name is rejected, but an empty string is passed on, which WPF treats as all
            // properties changed.
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
