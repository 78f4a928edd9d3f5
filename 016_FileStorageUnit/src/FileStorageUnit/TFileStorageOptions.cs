/*
 * Holds file-storage settings and fourteen optional handler slots. The settings are plain fields
 * behind pass-through properties that do no checks. Every event keeps a single handler: add
 * replaces whatever is stored, and remove clears the slot only when given the handler currently
 * stored. Event accessors and the get_/set_ methods are synchronized on the instance. Assign
 * copies every field directly from another options object, so both end up with the same settings
 * and the same handler delegates.
 */
using System;

using System.Reflection;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Borland.Delphi.System;

using Borland.Delphi;

namespace FileStorageUnit
{
    public class TFileStorageOptions
    {
        /// <summary>
        /// Any string, including null, is stored and returned as given. Assign copies these fields
        /// one by one, so a field added to this list is not copied until Assign is extended too.
        /// </summary>
        internal string FDialogFileFilter;
        internal string FDefaultFileExtention;
        /// <summary>
        /// Both flags start false, as C# bool fields do, until set through the properties or
        /// Assign.
        /// </summary>
        internal bool FAddToMRUOnSave;
        internal bool FAddToMRUOnOpen;
        /// <summary>
        /// Each handler field holds at most one delegate and stays null until something is
        /// attached, set or assigned, so any code that invokes it needs a null check.
        /// </summary>
        internal TOnOkToWriteEvent FOnOkToWrite;
        internal TOnInitFileNameEvent FOnInitFileName;
        internal TOnInitMetaDataEvent FOnInitMetaData;
        /// <summary>
        /// FOnPreSave and FOnPostSave share the delegate type TOnPrePostSaveEvent, so a handler
        /// written for one can be attached to the other.
        /// </summary>
        internal TOnPrePostSaveEvent FOnPreSave;
        internal TOnPrePostSaveEvent FOnPostSave;
        internal TOnValidateEvent FOnValidate;
        internal TOnPreReadEvent FOnPreRead;
        internal TOnPostReadEvent FOnPostRead;
        internal TOnUseExtPathComposeEvent FOnUseExtPathCompose;
        internal TOnPostPathEvent FOnPostPath;
        internal TOnKeepOldValuesEvent FOnKeepOldValues;
        internal TOnOkToOverwriteEvent FOnOkToOverwrite;
        internal TOnPreOpenEvent FOnPreOpen;
        internal TOnPostOpenEvent FOnPostOpen;

        /// <summary>
        /// Copies every setting and handler from Source field by field and overwrites all current
        /// values, replacing a handler with null where Source has none. Source must not be null:
        /// the first read throws NullReferenceException. Delegates are immutable, so copying the
        /// reference gives both objects the same handlers, and a later attach on one does not
        /// affect the other. The copy reads and writes the fields directly, without the instance
        /// lock that the accessors take.
        /// </summary>
        public void Assign(TFileStorageOptions Source) {
            FDialogFileFilter = Source.FDialogFileFilter;
            FDefaultFileExtention = Source.FDefaultFileExtention;
            FAddToMRUOnSave = Source.FAddToMRUOnSave;
            FAddToMRUOnOpen = Source.FAddToMRUOnOpen;
            // Example: if Source holds handler A for OnOkToWrite and this object holds B,
            // afterwards both hold A, and a later += C on Source still leaves this object with A.
            FOnOkToWrite = Source.FOnOkToWrite;
            FOnInitFileName = Source.FOnInitFileName;
            FOnInitMetaData = Source.FOnInitMetaData;
            FOnPreSave = Source.FOnPreSave;
            FOnPostSave = Source.FOnPostSave;
            FOnValidate = Source.FOnValidate;
            FOnPreRead = Source.FOnPreRead;
            FOnPostRead = Source.FOnPostRead;
            FOnUseExtPathCompose = Source.FOnUseExtPathCompose;
            FOnPostPath = Source.FOnPostPath;
            FOnKeepOldValues = Source.FOnKeepOldValues;
            FOnOkToOverwrite = Source.FOnOkToOverwrite;
            FOnPreOpen = Source.FOnPreOpen;
            FOnPostOpen = Source.FOnPostOpen;
        }

        /// <summary>
        /// Browsable(false) hides the property from design-time property grids and has no effect at
        /// run time.
        /// </summary>
        [Browsable(false)]
        public string DialogFileFilter
        {
            get { return FDialogFileFilter; }
             set {
        FDialogFileFilter = value; }
        }

        [Browsable(false)]
        public string DefaultFileExtention
        {
            get { return FDefaultFileExtention; }
             set {
        FDefaultFileExtention = value; }
        }

        /// <summary>
        /// Pass-through flag: the setter stores the value with no side effect, and the getter
        /// returns it unchanged.
        /// </summary>
        [Browsable(false)]
        public bool AddToMRUOnSave
        {
            get { return FAddToMRUOnSave; }
             set {
        FAddToMRUOnSave = value; }
        }

        [Browsable(false)]
        public bool AddToMRUOnOpen
        {
            get { return FAddToMRUOnOpen; }
             set {
        FAddToMRUOnOpen = value; }
        }

        /// <summary>
        /// Single-slot event: unlike a field-like event, += does not chain handlers, so attaching A
        /// and then B leaves only B.
        /// </summary>
        [Browsable(false)]
        public event TOnOkToWriteEvent OnOkToWrite {
    // The add accessor holds the instance lock and calls set_OnOkToWrite, which takes the same
    // lock again; the monitor is reentrant, so this does not block.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
            set_OnOkToWrite(value); }
    // Clears the slot only if the stored delegate equals the one passed, compared by target and
    // method, so removing a handler that was already replaced does nothing. Holding the lock
    // across the compare and the clear keeps another synchronized add from landing in between.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
            if (get_OnOkToWrite() == value) set_OnOkToWrite(null); }
            }

        /// <summary>
        /// Lets code read or replace the slot directly; set_ with null detaches whatever is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnOkToWriteEvent get_OnOkToWrite() {
        return FOnOkToWrite; }

        /// <summary>
        /// Setting a handler here skips the equality check that remove makes, so it overwrites any
        /// handler, including one attached through the event.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnOkToWrite(TOnOkToWriteEvent Value) {
        FOnOkToWrite = Value; }

        [Browsable(false)]
        public event TOnInitFileNameEvent OnInitFileName {
    // Each of the following events repeats the OnOkToWrite add/remove pattern over its own field.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
            set_OnInitFileName(value); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
            // Example: after += A and += B, -= A leaves B stored, while -= B sets the field to
            // null.
            if (get_OnInitFileName() == value) set_OnInitFileName(null); }
            }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnInitFileNameEvent get_OnInitFileName() {
        return FOnInitFileName; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnInitFileName(TOnInitFileNameEvent Value) {
        FOnInitFileName = Value; }

        [Browsable(false)]
        public event TOnInitMetaDataEvent OnInitMetaData {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
            set_OnInitMetaData(value); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
            if (get_OnInitMetaData() == value) set_OnInitMetaData(null); }
            }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnInitMetaDataEvent get_OnInitMetaData() {
        return FOnInitMetaData; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnInitMetaData(TOnInitMetaDataEvent Value) {
        FOnInitMetaData = Value; }

        [Browsable(false)]
        public event TOnPrePostSaveEvent OnPreSave {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
            set_OnPreSave(value); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
            if (get_OnPreSave() == value) set_OnPreSave(null); }
            }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnPrePostSaveEvent get_OnPreSave() {
        return FOnPreSave; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPreSave(TOnPrePostSaveEvent Value) {
        FOnPreSave = Value; }

        /// <summary>
        /// OnPreSave and OnPostSave are separate slots: attaching to one leaves the other
        /// unchanged, even though they share a delegate type.
        /// </summary>
        [Browsable(false)]
        public event TOnPrePostSaveEvent OnPostSave {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
            set_OnPostSave(value); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
            if (get_OnPostSave() == value) set_OnPostSave(null); }
            }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnPrePostSaveEvent get_OnPostSave() {
        return FOnPostSave; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPostSave(TOnPrePostSaveEvent Value) {
        FOnPostSave = Value; }

        [Browsable(false)]
        public event TOnValidateEvent OnValidate {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
            set_OnValidate(value); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
            // If a multicast delegate was stored through set_OnValidate, == compares the whole
            // invocation list, so -= with only one of its parts leaves the slot unchanged.
            if (get_OnValidate() == value) set_OnValidate(null); }
            }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnValidateEvent get_OnValidate() {
        return FOnValidate; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnValidate(TOnValidateEvent Value) {
        FOnValidate = Value; }

        [Browsable(false)]
        public event TOnPreReadEvent OnPreRead {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
            set_OnPreRead(value); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
            if (get_OnPreRead() == value) set_OnPreRead(null); }
            }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnPreReadEvent get_OnPreRead() {
        return FOnPreRead; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPreRead(TOnPreReadEvent Value) {
        FOnPreRead = Value; }

        [Browsable(false)]
        public event TOnPostReadEvent OnPostRead {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
            set_OnPostRead(value); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
            if (get_OnPostRead() == value) set_OnPostRead(null); }
            }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnPostReadEvent get_OnPostRead() {
        return FOnPostRead; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPostRead(TOnPostReadEvent Value) {
        FOnPostRead = Value; }

        [Browsable(false)]
        public event TOnUseExtPathComposeEvent OnUseExtPathCompose {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
            set_OnUseExtPathCompose(value); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
            // Removing null from an empty slot matches, since null == null holds, and the slot
            // simply stays null.
            if (get_OnUseExtPathCompose() == value) set_OnUseExtPathCompose(null); }
            }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnUseExtPathComposeEvent get_OnUseExtPathCompose() {
        return FOnUseExtPathCompose; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnUseExtPathCompose(TOnUseExtPathComposeEvent Value) {
        FOnUseExtPathCompose = Value; }

        [Browsable(false)]
        public event TOnPostPathEvent OnPostPath {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
            set_OnPostPath(value); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
            if (get_OnPostPath() == value) set_OnPostPath(null); }
            }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnPostPathEvent get_OnPostPath() {
        return FOnPostPath; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPostPath(TOnPostPathEvent Value) {
        FOnPostPath = Value; }

        [Browsable(false)]
        public event TOnKeepOldValuesEvent OnKeepOldValues {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
            set_OnKeepOldValues(value); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
            // The getter and setter both lock on this instance, so a call waits while another
            // thread is inside any synchronized member of the same object.
            if (get_OnKeepOldValues() == value) set_OnKeepOldValues(null); }
            }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnKeepOldValuesEvent get_OnKeepOldValues() {
        return FOnKeepOldValues; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnKeepOldValues(TOnKeepOldValuesEvent Value) {
        FOnKeepOldValues = Value; }

        [Browsable(false)]
        public event TOnOkToOverwriteEvent OnOkToOverwrite {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
            set_OnOkToOverwrite(value); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
            if (get_OnOkToOverwrite() == value) set_OnOkToOverwrite(null); }
            }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnOkToOverwriteEvent get_OnOkToOverwrite() {
        return FOnOkToOverwrite; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnOkToOverwrite(TOnOkToOverwriteEvent Value) {
        FOnOkToOverwrite = Value; }

        [Browsable(false)]
        public event TOnPreOpenEvent OnPreOpen {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
            set_OnPreOpen(value); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
            // A handler copied in through Assign can be removed here too, because equality depends
            // on the delegate's target and method, not on how it arrived.
            if (get_OnPreOpen() == value) set_OnPreOpen(null); }
            }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnPreOpenEvent get_OnPreOpen() {
        return FOnPreOpen; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPreOpen(TOnPreOpenEvent Value) {
        FOnPreOpen = Value; }

        [Browsable(false)]
        public event TOnPostOpenEvent OnPostOpen {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
            set_OnPostOpen(value); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
            if (get_OnPostOpen() == value) set_OnPostOpen(null); }
            }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnPostOpenEvent get_OnPostOpen() {
        return FOnPostOpen; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPostOpen(TOnPostOpenEvent Value) {
        FOnPostOpen = Value; }

        /// <summary>
        /// Forwards to TObjectHelper with this instance. The helpers below do the same, with the
        /// static ones taking the object as Self.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public TClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        public static string ClassName(TFileStorageOptions Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(TFileStorageOptions Self, string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        public static TClassType ClassParent(TFileStorageOptions Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        public static System.Type ClassInfo(TFileStorageOptions Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(TFileStorageOptions Self, TClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static MemberInfo MethodAddress(TFileStorageOptions Self, string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(TFileStorageOptions Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress(string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch( ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
