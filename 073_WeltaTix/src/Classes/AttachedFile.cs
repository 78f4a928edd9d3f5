/*
 * Adapts a TAttachedFile for WPF binding. Description reads and writes through to the wrapped
 * object and raises PropertyChanged on every set. CompareTo orders instances by that description.
 */
using System;
using System.ComponentModel;
using AttachedFileExtenderUnit;

namespace WeltaTix.Classes
{
    public class AttachedFile : INotifyPropertyChanged, IComparable
    {
        private readonly TAttachedFile _attachedFile;

        public AttachedFile(TAttachedFile attachedFile)
        {
            _attachedFile = attachedFile;
        }

        public TAttachedFile _AttachedFile { get { return _attachedFile; } }

        public string Description
        {
            get
            {
                return _attachedFile.Description;
            }
            set
            {
                _attachedFile.Description = value;
                // This is raised even when the new value equals the old one.
                NotifyChanged("Description");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyChanged(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException("propertyName");

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        #region IComparable Members

        public int CompareTo(object obj)
        {
            // The cast throws if obj is null or not an AttachedFile, and the call throws if this
            // Description is null. Ordering uses culture-sensitive string comparison.
            return Description.CompareTo(((AttachedFile)obj).Description);
        }

        #endregion
    }
}
