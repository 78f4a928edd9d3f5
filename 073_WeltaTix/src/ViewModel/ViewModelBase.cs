/*
 * Base for view models that tell bound views about a changed property by raising PropertyChanged
 * with its name.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;


namespace WeltaTix.ViewModel
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyChanged( String propertyName )
        {
            // An empty name is rejected too, so no call can signal that all properties changed.
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException("propertyName");

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
