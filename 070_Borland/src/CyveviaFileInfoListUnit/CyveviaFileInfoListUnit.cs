/*
 * Reads and writes the bureau flags in the Windows registry and tells observers when they change,
 * runs the modal dialog that picks a file name for a bureau save, and declares two small data
 * holders. TBureauFlagManager keeps two pairs of flags, the effective value and the value last
 * asked for, so that lifting a shut-off can restore what was asked for. Each change to an
 * effective flag goes through a TBooleanObserverList, which fires its handlers only when the value
 * differs. TBureauSaveFileDialog is driven by the static ShowDlg and ShowSavePdfDlg. They hand
 * state to the form instance through static fields, so ShowSavePdfDlg must set those fields before
 * ShowDlg runs and clear them after it.
 */
using System;
using Borland.Vcl;

namespace CyveviaFileInfoListUnit {
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	[Borland.Delphi.TUnitNameAttribute("CyveviaFileInfoListUnit")]
	public struct TCyveviaFileInfoQueryArgs {
        public string FileExtension;
        public string Ssn;
        public string ClientId;
        public int FiscalYearEndMonth;
        public string SearchString;
        public int SystemFilter;
        public string AdminId;
        public bool ClientsHasThisParent;
        public bool ClientsAreClientOfficialsTo;
        /// <summary>
        /// Resets only the three optional filter fields (search text, system filter, admin id). The
        /// identity fields and the two flags keep their values.
        /// </summary>
        public void Initialize() {
            SearchString = "";
            SystemFilter = 0;
            AdminId = "";
        }
        /// <summary>
        /// Sets the values of the TCyveviaFileInfoQueryArgs to the given values. 
        /// </summary>
        public void PutValues(string FileExtension, string Ssn, string ClientId, int FiscalYearEndMonth,
             [System.Runtime.InteropServices.InAttribute()]string SearchString = "", int SystemFilter = 0, [System.Runtime.InteropServices.InAttribute()]string AdminId = "") {
            // Every field is written, including both relationship flags, which are always cleared.
            // A PutValues call therefore never carries over state from an earlier query.
            this.FileExtension = FileExtension;
            this.Ssn = Ssn;
            this.ClientId = ClientId;
            this.FiscalYearEndMonth = FiscalYearEndMonth;
            this.SearchString = SearchString;
            this.SystemFilter = SystemFilter;
            this.AdminId = AdminId;
            ClientsHasThisParent = false;
            ClientsAreClientOfficialsTo = false;
        }
	}
}

namespace tiAddressUnit {
	[Borland.Delphi.TUnitNameAttribute("tiAddressUnit")]
	public partial class TtiAddressType {
        /// <summary>
        /// Plain id/text pair. The methods below only forward to TObjectHelper so the class offers
        /// the usual object members (Free, ClassName, InheritsFrom and so on).
        /// </summary>
        public int id;
        public string text;
        public void Free() {
			Borland.Delphi.TObjectHelper.Free(this);
        }
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static string ClassName(ap Self) {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static System.Boolean ClassNameIs(ap Self, [System.Runtime.InteropServices.InAttribute()]string Name) {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(ap Self) {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static System.Type ClassInfo(ap Self) {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static System.Boolean InheritsFrom(ap Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static System.Reflection.MemberInfo MethodAddress(ap Self, [System.Runtime.InteropServices.InAttribute()]string AName) {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static string MethodName(ap Self, System.Reflection.MemberInfo ACode) {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public System.Object FieldAddress([System.Runtime.InteropServices.InAttribute()]string AName) {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref System.Object Message) {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
	}
}

namespace BureauFlagManagerUnit {
	[Borland.Delphi.TUnitNameAttribute("BureauFlagManagerUnit")]
	public partial class TBureauFlagManager : System.IDisposable {
        /// <summary>
        /// Returned by GetInstance. Nothing in this class assigns it, so GetInstance returns
        /// whatever value other code stored here.
        /// </summary>
        internal static TBureauFlagManager FInstance;
        internal TBureauFlagManager.TBooleanObserverList FIsBureauConnectedObservers;
        internal TBureauFlagManager.TBooleanObserverList FIsBureauUsedObservers;
        /// <summary>
        /// Effective flag, forced to false while the matching shut-off is set.
        /// FOriginalIsBureauUsed keeps the underlying value so that clearing the shut-off can
        /// restore it.
        /// </summary>
        internal bool FIsBureauUsed;
        internal bool FIsBureauConnected;
        /// <summary>
        /// Last connection state asked for through SetIsBureauConnected, kept even while the
        /// shut-off hides it.
        /// </summary>
        internal bool FOriginalIsBureauConnected;
        internal bool FOriginalIsBureauUsed;
        /// <summary>
        /// Optional hook that IsBureauConnected runs after reading the field. It receives the value
        /// by ref and may replace it.
        /// </summary>
        internal TGetIsBureauConnectedEvent FOnGetIsBureauConnected;
        internal TGetIsBureauUsedEvent FOnGetIsBureauUsed;
        protected internal bool Disposed_;
        /// <summary>
        /// Returns true only when the key opens, the value exists and it reads as true. Every other
        /// path, including an exception from ReadBool, leaves false. UseCurrentUser picks
        /// HKEY_CURRENT_USER instead of HKEY_LOCAL_MACHINE.
        /// </summary>
        internal bool ReadFlagFromRegistry([System.Runtime.InteropServices.InAttribute()]string Key, [System.Runtime.InteropServices.InAttribute()]bool UseCurrentUser) {
            Borland.Vcl.TRegistry R;
            Borland.Vcl.TRegistry R1;
            bool Result = false;
            R = new Borland.Vcl.TRegistry(131097/*KEY_READ*/);
            R1 = null;
            try {
                if (UseCurrentUser) { R.RootKey = Borland.Vcl.THandleHelper.op_Implicit(0x80000001/*HKEY_CURRENT_USER*/); } else { R.RootKey = Borland.Vcl.THandleHelper.op_Implicit(0x80000002/*HKEY_LOCAL_MACHINE*/); };
                // For the current-user hive, the key is created first through a separate
                // write-access registry object if it is missing. The read-only open below then
                // finds it.
                if (UseCurrentUser && !R.KeyExists("SOFTWARE\\Renbenor Juridik\\Byrå\\"))
                {
                    R1 = new Borland.Vcl.TRegistry(131078/*KEY_WRITE*/);
                    R1.RootKey = Borland.Vcl.THandleHelper.op_Implicit(0x80000001/*HKEY_CURRENT_USER*/);
                    R1.OpenKey("SOFTWARE\\Renbenor Juridik\\Byrå\\", true);
                };
                if (R.KeyExists("SOFTWARE\\Renbenor Juridik\\Byrå\\") && R.OpenKeyReadOnly("SOFTWARE\\Renbenor Juridik\\Byrå\\"))
                {
                    try {
                        // A value that is missing or false gives false. A read that throws is
                        // caught below and also gives false.
                        if (R.ValueExists(Key) && R.ReadBool(Key)) { Result = true; } else { Result = false; };
                    } 
                    catch (System.Exception __Exception) {
                        {
                            object __Exception1 = __Exception is System.Runtime.CompilerServices.RuntimeWrappedException 
							                ? ((System.Runtime.CompilerServices.RuntimeWrappedException)__Exception).WrappedException 
											: __Exception;
                            // The caught exception is stored in the runtime's exception slot and
                            // cleared at once, so it is discarded and Result stays false.
                            Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = __Exception1;
                            Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        }
                    }
                };
            }
            finally {
                // Both registry objects are freed even when reading throws. R1 exists only when
                // the key had to be created.
                R.Free();
                if (R1 != null) { R1.Free(); };
            }
            return Result;
        }
        /// <summary>
        /// Opens or creates the application key with write access in the chosen hive and writes the
        /// flag. An exception from WriteBool is discarded, so callers get no signal that the write
        /// failed.
        /// </summary>
        internal void WriteFlagToRegistry([System.Runtime.InteropServices.InAttribute()]string Key, bool Value, [System.Runtime.InteropServices.InAttribute()]bool UseCurrentUser) {
            Borland.Vcl.TRegistry R;
            R = new Borland.Vcl.TRegistry(131078/*KEY_WRITE*/);
            try {
                if (UseCurrentUser) { R.RootKey = Borland.Vcl.THandleHelper.op_Implicit(0x80000001/*HKEY_CURRENT_USER*/); } else { R.RootKey = Borland.Vcl.THandleHelper.op_Implicit(0x80000002/*HKEY_LOCAL_MACHINE*/); };
                if (R.OpenKey("SOFTWARE\\Renbenor Juridik\\Byrå\\", true))
                {
                    try {
                        R.WriteBool(Key, Value);
                    } 
                    catch (System.Exception __Exception) {
                        {
                            object __Exception1 = __Exception is System.Runtime.CompilerServices.RuntimeWrappedException 
							                ? ((System.Runtime.CompilerServices.RuntimeWrappedException)__Exception).WrappedException 
											: __Exception;
                            Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = __Exception1;
                            Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        }
                    }
                };
            }
            finally {
                R.Free();
            }
        }
        internal void ReadIsBureauUsed() {
            // IsBureauUsed is read from the machine-wide hive. The shut-off flag is read from the
            // current user's hive through the ShutOffIsBureauUsed getter.
            FOriginalIsBureauUsed = ReadFlagFromRegistry("IsBureauUsed", false);
            if (ShutOffIsBureauUsed)
            {
                FIsBureauUsed = false;
            }
            else
            {
                FIsBureauUsed = FOriginalIsBureauUsed;
            };
        }
        /// <summary>
        /// The shut-off flags live per user. Each read of ShutOffIsBureauConnected goes to the
        /// registry; no value is cached.
        /// </summary>
        internal bool ReadShutOffIsBureauConnected() {
            return ReadFlagFromRegistry("ShutOffIsBureauConnected", true);
        }
        internal bool ReadShutOffIsBureauUsed() {
            return ReadFlagFromRegistry("ShutOffIsBureauUsed", true);
        }
        internal void WriteShutOffIsBureauConnected(bool Value) {
            // Compares against the current registry value. Setting the value it already holds does
            // nothing, so the original value is never overwritten by a false that was forced
            // earlier.
            if (Value != ShutOffIsBureauConnected)
            {
                WriteFlagToRegistry("ShutOffIsBureauConnected", Value, true);
                if (Value)
                {
                    // Saves the live value before forcing false. Example: connected true, shut-off
                    // set true, so the original becomes true and the effective flag false;
                    // clearing the shut-off later restores true.
                    FOriginalIsBureauConnected = FIsBureauConnected;
                    FIsBureauConnected = false;
                }
                else
                {
                    FIsBureauConnected = FOriginalIsBureauConnected;
                };
                // Pushes the effective value, after any OnGetIsBureauConnected override, to the
                // observers. They are notified only if it differs from what they last saw.
                FIsBureauConnectedObservers.NotificationTrigger = IsBureauConnected;
            };
        }
        internal void WriteShutOffIsBureauUsed(bool Value) {
            if (Value != ShutOffIsBureauUsed)
            {
                WriteFlagToRegistry("ShutOffIsBureauUsed", Value, true);
                if (Value)
                {
                    FOriginalIsBureauUsed = FIsBureauUsed;
                    FIsBureauUsed = false;
                }
                else
                {
                    FIsBureauUsed = FOriginalIsBureauUsed;
                };
                FIsBureauUsedObservers.NotificationTrigger = IsBureauUsed;
                // Shutting off or restoring bureau use also switches the connection shut-off to
                // the same value, through its property. That call writes its own registry value
                // and notifies the connection observers.
                ShutOffIsBureauConnected = Value;
            };
        }
        internal bool GetIsBureauConnected() {
            bool Result = default(bool);
            // The field is the default. An assigned OnGetIsBureauConnected handler gets the final
            // say through its ref argument.
            Result = FIsBureauConnected;
            if (FOnGetIsBureauConnected != null) { FOnGetIsBureauConnected(ref Result); };
            return Result;
        }
        internal bool GetIsBureauUsed() {
            bool Result = default(bool);
            Result = FIsBureauUsed;
            if (FOnGetIsBureauUsed != null) { FOnGetIsBureauUsed(ref Result); };
            return Result;
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static TBureauFlagManager GetInstance(aq Self = null) {
            return FInstance;
        }
        /// <summary>
        /// ReadIsBureauUsed must run first, because the used-observer list is seeded below from
        /// IsBureauUsed. Seeding FNotificationTrigger directly, rather than through the property,
        /// fires no event during construction. FIsBureauConnected starts false.
        /// </summary>
        public TBureauFlagManager() {
            ReadIsBureauUsed();
            FIsBureauConnectedObservers = new TBureauFlagManager.TBooleanObserverList();
            FIsBureauConnectedObservers.FNotificationTrigger = IsBureauConnected;
            FIsBureauUsedObservers = new TBureauFlagManager.TBooleanObserverList();
            FIsBureauUsedObservers.FNotificationTrigger = IsBureauUsed;
        }
        public virtual void Dispose() {
            if (!(Disposed_))
            {
                // FreeAndNil leaves both observer lists null. After Dispose, any setter or
                // Add/Remove call that touches a list must not be made. The Disposed_ guard makes
                // a second Dispose do nothing.
                object TempObject0 = FIsBureauConnectedObservers;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject0);
                FIsBureauConnectedObservers = TempObject0 as TBureauFlagManager.TBooleanObserverList;
                object TempObject1 = FIsBureauUsedObservers;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject1);
                FIsBureauUsedObservers = TempObject1 as TBureauFlagManager.TBooleanObserverList;
                Disposed_ = true;
            };
        }
        /// <summary>
        /// Always records the requested value as the original, even while shut off. Clearing the
        /// shut-off later restores the most recent request instead of a stale one.
        /// </summary>
        public void SetIsBureauConnected(bool Value) {
            FOriginalIsBureauConnected = Value;
            if (ShutOffIsBureauConnected)
            {
                FIsBureauConnected = false;
            }
            else
            {
                FIsBureauConnected = Value;
            };
            FIsBureauConnectedObservers.NotificationTrigger = IsBureauConnected;
        }
        /// <summary>
        /// Observers receive the effective value as a single boolean argument, and only when it
        /// changes.
        /// </summary>
        public void AddIsBureauConnectedObserver([System.Runtime.InteropServices.InAttribute()]TBooleanObserverEvent aEvent) {
            FIsBureauConnectedObservers.Add(aEvent);
        }
        public void AddIsBureauUsedObserver([System.Runtime.InteropServices.InAttribute()]TBooleanObserverEvent aEvent) {
            FIsBureauUsedObservers.Add(aEvent);
        }
        public void RemoveIsBureauConnectedObserver([System.Runtime.InteropServices.InAttribute()]TBooleanObserverEvent aEvent) {
            FIsBureauConnectedObservers.Remove(aEvent);
        }
        public void RemoveIsBureauUsedObserver([System.Runtime.InteropServices.InAttribute()]TBooleanObserverEvent aEvent) {
            FIsBureauUsedObservers.Remove(aEvent);
        }
        [System.ComponentModel.Browsable(false)]
        public bool ShutOffIsBureauConnected {
            get {
                return ReadShutOffIsBureauConnected();
            }
            
            set {
                WriteShutOffIsBureauConnected(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool ShutOffIsBureauUsed {
            get {
                return ReadShutOffIsBureauUsed();
            }
            
            set {
                WriteShutOffIsBureauUsed(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool IsBureauConnected {
            get {
                return GetIsBureauConnected();
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool IsBureauUsed {
            get {
                return GetIsBureauUsed();
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TGetIsBureauConnectedEvent get_OnGetIsBureauConnected() {
            return FOnGetIsBureauConnected;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetIsBureauConnected(TGetIsBureauConnectedEvent Value) {
            FOnGetIsBureauConnected = Value;
        }
        
        [System.ComponentModel.Browsable(false)]
        public event TGetIsBureauConnectedEvent OnGetIsBureauConnected {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                set_OnGetIsBureauConnected(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                set_OnGetIsBureauConnected(null);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TGetIsBureauUsedEvent get_OnGetIsBureauUsed() {
            return FOnGetIsBureauUsed;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetIsBureauUsed(TGetIsBureauUsedEvent Value) {
            FOnGetIsBureauUsed = Value;
        }
        
        [System.ComponentModel.Browsable(false)]
        public event TGetIsBureauUsedEvent OnGetIsBureauUsed {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                set_OnGetIsBureauUsed(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                set_OnGetIsBureauUsed(null);
            }
        }
        public void Free() {
			Borland.Delphi.TObjectHelper.Free(this);
        }
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static string ClassName(aq Self) {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static System.Boolean ClassNameIs(aq Self, [System.Runtime.InteropServices.InAttribute()]string Name) {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(aq Self) {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static System.Type ClassInfo(aq Self) {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static System.Boolean InheritsFrom(aq Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static System.Reflection.MemberInfo MethodAddress(aq Self, [System.Runtime.InteropServices.InAttribute()]string AName) {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static string MethodName(aq Self, System.Reflection.MemberInfo ACode) {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public System.Object FieldAddress([System.Runtime.InteropServices.InAttribute()]string AName) {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref System.Object Message) {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
		
		
		/// <summary>
		/// Observer list for one boolean. FNotificationTrigger remembers the last value published,
		/// so repeated sets of the same value stay silent.
		/// </summary>
		internal class TBooleanObserverList : EventObserverUnit.TEventObserver {
			internal bool FNotificationTrigger;
			internal void SetNotificationTrigger(bool Value) {
				// Handlers run with the new value before the field is updated. During a handler,
				// NotificationTrigger still returns the old value.
				if (Value != FNotificationTrigger)
				{
					object[] ParamArray = new System.Object[1];
					ParamArray[0] = Value;
					DoEvent(ParamArray);
				};
				FNotificationTrigger = Value;
			}
			public void Add([System.Runtime.InteropServices.InAttribute()]TBooleanObserverEvent aMethod) {
				// The typed handler is converted to a TMethod so the base list can store and
				// compare it. Remove must receive an equal handler to find the entry.
				Add_((Borland.Delphi.TMethod)aMethod);
			}
			public void Remove([System.Runtime.InteropServices.InAttribute()]TBooleanObserverEvent aMethod) {
				Remove_((Borland.Delphi.TMethod)aMethod);
			}
			[System.ComponentModel.Browsable(false)]
			public bool NotificationTrigger {
				get {
					return FNotificationTrigger;
				}
				
				set {
					SetNotificationTrigger(value);
				}
			}
		}
	}
}

namespace BureauSaveFileDialogUnit {
	[Borland.Delphi.TUnitNameAttribute("BureauSaveFileDialogUnit")]
	public partial class TBureauSaveFileDialog : Borland.Vcl.TForm {
        public Borland.Vcl.TLabel Label1;
        public Borland.Vcl.TEdit FileNameEdit;
        public Borland.Vcl.TListBox ExistingFileNamesListBox;
        public Borland.Vcl.TLabel Label2;
        public Borland.Vcl.TLabel FileExtensionLabel;
        public Borland.Vcl.TButton OkButton;
        public Borland.Vcl.TButton CancelButton;
        /// <summary>
        /// Static so ShowSavePdfDlg can set the PDF mode before ShowDlg creates the form instance.
        /// FormShow reads it.
        /// </summary>
        internal static bool FSavePdfFile;
        /// <summary>
        /// Set by the Save Locally button and read back by ShowSavePdfDlg after the dialog closes.
        /// </summary>
        internal static bool FSaveLocallyChosen;
        internal static TGetCyveviaFileNamesEvent FOnGetCyveviaFileNamesEvent;
        internal static SavePdfDialogUnit.TEditPdfSettingsEvent FOnEditPdfSettingsEvent;
        internal static TGetPdfFileDataEvent FOnGetPdfFileDataEvent;
        public Borland.Vcl.TButton SaveLocallyButton;
        public Borland.Vcl.TButton EditPdfSettingsButton;
        public void OkButtonClick(object Sender) {
            Borland.Vcl.TEdit Edit;
            Edit = FileNameEdit;
            // Rejects names that fail the file-name check, and also names that are empty after
            // trimming. The user gets an information message with code 2204 and focus goes back to
            // the edit box; the dialog stays open.
            if (!CyveviaSystemUtils.TFileUtils.IsValidFileName(Edit.Text, "") || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(Edit.Text), 
			   Borland.Vcl.Units.SysUtils.EmptyStr) == 0)
            {
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emInformation, 2204, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:InvalidBureauFileNameStr"), "", "");
                Edit.SetFocus();
            }
            else
            {
                ModalResult = Borland.Vcl.TModalResult.mrOk;
            };
        }
        /// <summary>
        /// Finds the first selected entry, copies it into the edit box without its extension, and
        /// stops.
        /// </summary>
        public void ExistingFileNamesListBoxDblClick(object Sender) {
            int i;
            Borland.Vcl.TListBox ExistingFileNamesListBox;
            ExistingFileNamesListBox = this.ExistingFileNamesListBox;
            for (i = 0; i <= ExistingFileNamesListBox.Items.Count - 1; i++) {
                if (ExistingFileNamesListBox.get_Selected(i))
                {
                    SetFileName(ExistingFileNamesListBox.Items.get_Strings(i));
                    break;
                };
            }
        }
        public void FileNameEditChange(object Sender) {
            Borland.Vcl.TButton OkButton;
            OkButton = this.OkButton;
            // Uses the same test as OkButtonClick, so OK is enabled only while the typed name
            // would be accepted.
            OkButton.Enabled = CyveviaSystemUtils.TFileUtils.IsValidFileName(FileNameEdit.Text, "") && 
			                Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(FileNameEdit.Text), 
							Borland.Vcl.Units.SysUtils.EmptyStr) != 0;
        }
        public void FormShow(object Sender) {
            // With no existing names, the list and its label are hidden and the form shrinks by
            // their heights plus a 10-pixel gap. Example: list 120 and label 13 give a form 143
            // pixels shorter.
            if (ExistingFileNamesListBox.Items.Count == 0)
            {
                ExistingFileNamesListBox.Hide();
                Label2.Hide();
                Height -= ExistingFileNamesListBox.Height + Label2.Height + 10;
            };
            // PDF mode shows the Save Locally and Edit PDF Settings buttons and switches the
            // caption. Otherwise those buttons keep their design-time visibility.
            if (FSavePdfFile)
            {
                SaveLocallyButton.Visible = true;
                EditPdfSettingsButton.Visible = true;
                Caption = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:BureauSavePdfFileDialogCaption");
            };
        }
        public void SaveLocallyButtonClick(object Sender) {
            // Closes with mrCancel, so ShowDlg returns false. ShowSavePdfDlg then tells this apart
            // from a plain cancel through the flag.
            FSaveLocallyChosen = true;
            ModalResult = Borland.Vcl.TModalResult.mrCancel;
        }
        public void EditPdfSettingsButtonClick(object Sender) {
            // The handler is set only by ShowSavePdfDlg, for as long as its dialog runs. The
            // button is shown only in PDF mode.
            FOnEditPdfSettingsEvent();
        }
        internal void SetFileName(string FullFileName) {
            Borland.Vcl.TEdit TempEdit0;
            TempEdit0 = FileNameEdit;
            // Uses the length of the extension label, not the real extension of FullFileName.
            // Example: "Report.pdf" (10 characters) with label ".pdf" (4) passes a count of 10 − 4
            // = 6, leaving "Report".
            string Extension = FileExtensionLabel.Caption;
            TempEdit0.Text = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(
                    FullFileName
                    , 1
                    , ((FullFileName == null) ? 0 : FullFileName.Length)
					- ((Extension == null) ? 0 : Extension.Length));
        }
        [System.ComponentModel.Browsable(false)]
        public static bool SavePdfFile {
            set {
                FSavePdfFile = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public static bool SaveLocallyChosen {
            set {
                FSaveLocallyChosen = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public static TGetCyveviaFileNamesEvent OnGetCyveviaFileNamesEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                FOnGetCyveviaFileNamesEvent = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public static TGetPdfFileDataEvent OnGetPdfFileDataEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                FOnGetPdfFileDataEvent = value;
            }
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static bool ShowDlg(ar Self, string ClientId, string PeriodId, string FilePath, ref string FileName) {
            bool Result = false;
            if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.Login()) {
                TBureauSaveFileDialog BureauSaveFileDialog = 
					new TBureauSaveFileDialog(null);
				
				Borland.Vcl.TStringList TempStringList1 =  null;
				
				try {
                    // The extension label must be set before SetFileName, because SetFileName
                    // trims by the label's length.
                    BureauSaveFileDialog.FileExtensionLabel.Caption = Borland.Vcl.Units.SysUtils.ExtractFileExt(FileName);
                    BureauSaveFileDialog.SetFileName(FileName);
                    if (FOnGetCyveviaFileNamesEvent != null) {
                        TempStringList1 = FOnGetCyveviaFileNamesEvent(ClientId, PeriodId, FileName);
                        // A null list from the handler leaves the list box empty, so FormShow
                        // hides it.
                        if (TempStringList1 != null) { BureauSaveFileDialog.ExistingFileNamesListBox.Items = TempStringList1; };
                        BureauSaveFileDialog.ShowModal();
                        if (BureauSaveFileDialog.ModalResult == Borland.Vcl.TModalResult.mrOk)
                        {
                            FileName = BureauSaveFileDialog.FileNameEdit.Text;
                            // Adds the extension only when the typed name lacks it, ignoring case.
                            // Example: "Budget" with ".pdf" becomes "Budget.pdf", while
                            // "Budget.PDF" is kept as typed.
                            if (!Borland.Vcl.Units.SysUtils.AnsiSameText(Borland.Vcl.Units.SysUtils.ExtractFileExt(FileName), 
							     BureauSaveFileDialog.FileExtensionLabel.Caption)) { FileName += BureauSaveFileDialog.FileExtensionLabel.Caption; };
                            Result = true;
                        };
                    };
                } 
				finally {
                    // The name list and the form are both freed, whether or not the dialog was
                    // shown or OK was pressed.
                    TempStringList1.Free();
                    BureauSaveFileDialog.Free();
                }
            };
            return Result;
        }
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static bool ShowSavePdfDlg(ar Self, SavePdfDialogUnit.TEditPdfSettingsEvent aOnEditPdfSettingsEvent,
             ref string aFilePath, out bool aSaveLocallyChosen) 
		{
			string ClientId;
			string PeriodId;
			string FilePath;
			
            bool Result = false;
            aSaveLocallyChosen = false;
            // The extension test lowercases first, so ".PDF" is accepted. Any other extension, or
            // none, throws before any state is touched.
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.LowerCase(Borland.Vcl.Units.SysUtils.ExtractFileExt(aFilePath)), ".pdf") != 0)
            {
                throw new System.Exception(("TBureauSaveFileDialog.ShowSavePdfDlg: \"" + aFilePath) + "\" has not the PDF extension.");
            };
            if (FOnGetPdfFileDataEvent != null) {
                // Static state the form reads while it is shown. It is set just before ShowDlg and
                // reset after it returns.
                FOnEditPdfSettingsEvent = aOnEditPdfSettingsEvent;
                FSavePdfFile = true;
                FSaveLocallyChosen = false;
                // The handler supplies the client, the period and the destination folder. Only the
                // file-name part of aFilePath is offered for editing.
                FOnGetPdfFileDataEvent(out ClientId, out PeriodId, out FilePath);
                string FileName = Borland.Vcl.Units.SysUtils.ExtractFileName(aFilePath);
                Result = ShowDlg(Self, ClientId, PeriodId, FilePath, ref FileName);
                if (Result)
                {
                    // Example: folder "Out" and name "Budget.pdf" give "Out\Budget.pdf".
                    // IncludeTrailingPathDelimiter adds the separator only if the folder lacks
                    // one.
                    aFilePath = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(FilePath) + FileName;
                }
                else
                {
                    aSaveLocallyChosen = FSaveLocallyChosen;
                };
                FOnEditPdfSettingsEvent = null;
                FSavePdfFile = false;
            };
            return Result;
        }
		
		/// <summary>
		/// Runs the unit's class constructor before this type is used, so the unit's initialisation
		/// happens first.
		/// </summary>
		static TBureauSaveFileDialog() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BureauSaveFileDialogUnit.Units.BureauSaveFileDialogUnit).TypeHandle);
		public TBureauSaveFileDialog(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TBureauSaveFileDialog(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)]int 
		    Dummy, [System.Runtime.InteropServices.InAttribute()]Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 OrderState) 
			: base(AOwner, Dummy, OrderState) {
        }
	}
}
