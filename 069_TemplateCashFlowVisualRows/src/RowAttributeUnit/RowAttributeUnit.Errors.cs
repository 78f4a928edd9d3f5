/*
 * Holds attribute errors and shares a single notifier callback with each error it holds. Add and
 * Remove report raecErrorsChanged through that callback, and each error uses the same callback to
 * ask for a visual row manager. The notifier slot holds a single delegate, not a combined one. Add
 * copies the current notifier into the error, so the notifier should be set before errors are
 * added. A later change of notifier does not reach errors already in the list.
 */
using Borland.Vcl;
using AccountRowManagerTypes;

namespace RowAttributeUnit
{
    public class TAttributeErrorList : System.IDisposable
    {
        internal TObjectList FList;
        /// <summary>
        /// A single delegate, set through set_Notifier or the Notifier event.
        /// </summary>
        internal TRowAttributeErrorNotifier FNotifier;

        protected internal bool Disposed_;

        internal int GetCount()
        {
            return FList.Count;
        }

        internal TAttributeError GetError(int Index)
        {
            return (TAttributeError)FList[Index];
        }

        internal int DoNotify(TAttributeError Sender, TRowAttributeErrorCommand Command)
        {
            // Callers that need no extra data get a throwaway reference to pass along.
            object Data = null;
            return DoNotify(Sender, Command, ref Data);
        }

        internal int DoNotify(TAttributeError Sender, TRowAttributeErrorCommand Command, ref object Data)
        {
            // With no notifier assigned, the result is 0.
            int Result = 0;
            if (FNotifier != null)
                Result = FNotifier(Sender, Command, ref Data);
            return Result;
        }

        public TAttributeErrorList()
        {
            FList = new TObjectList();
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }
        }

        public void Add(TAttributeError aError)
        {
            FList.Add(aError);
            // The notifier is copied at add time, so this error keeps it even if the list's
            // notifier changes later.
            aError.FNotifier = FNotifier;
            // The notification is sent after the error is added, so a handler already sees the new
            // Count.
            DoNotify(aError, TRowAttributeErrorCommand.raecErrorsChanged);
        }

        public void Delete(int Index)
        {
            // Unlike Add and Remove, Delete sends no raecErrorsChanged notification.
            FList.Delete(Index);
        }

        public void Remove(TAttributeError aError)
        {
            FList.Remove(aError);
            // The notification is sent whether or not aError was found in the list.
            DoNotify(aError, TRowAttributeErrorCommand.raecErrorsChanged);
        }

        [System.Runtime.CompilerServices.IndexerName("Error")]
        public TAttributeError this[int Index]
        {
            get { return GetError(Index); }
        }

        public int Count
        {
            get { return GetCount(); }
        }

        public TRowAttributeErrorNotifier get_Notifier()
        {
            return FNotifier;
        }

        public void set_Notifier(TRowAttributeErrorNotifier Value)
        {
            FNotifier = Value;
        }

        public event TRowAttributeErrorNotifier Notifier
        {
            // Adding a handler replaces any earlier one instead of combining with it.
            add { set_Notifier(value); }
            // The slot is cleared only when the same delegate is removed. Removing any other
            // delegate does nothing.
            remove { if (FNotifier == value) set_Notifier(null); }
        }
    }

    public abstract class TAttributeError
    {
        internal TRowAttributeErrorNotifier FNotifier;
        internal string FCaption;
        internal bool FIgnore;

        protected internal abstract string GetAttributeId();

        protected internal virtual bool GetIgnore()
        {
            return FIgnore;
        }

        protected internal virtual void SetIgnore(bool Value)
        {
            FIgnore = Value;
        }

        /// <summary>
        /// The handler is expected to put the row manager into the ref argument. The result stays
        /// null if there is no notifier or the handler leaves it unset.
        /// </summary>
        protected internal object GetRowManager()
        {
            //RowManager request on error notifier
            object lvco = null;
            if (FNotifier != null)
                FNotifier(this, TRowAttributeErrorCommand.raecGetVisualRowManager, ref lvco);
            return lvco;
        }

        public virtual TRowZones DragOver(object Source)
        {
            // By default no drop zones are offered. The type's default value is returned.
            return default(TRowZones);
        }

        public virtual void DragDrop(object Source, TRowZone RowZone)
        {
        }

        public string Caption
        {
            get { return FCaption; }
            set { FCaption = value; }
        }

        public bool Ignore
        {
            get { return GetIgnore(); }
            set { SetIgnore(value); }
        }

        public string AttributeId
        {
            get { return GetAttributeId(); }
        }
    }
}
