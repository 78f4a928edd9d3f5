/*
 * Wraps a rules engine behind one shared object that sends numbered commands with message
 * arguments to an IDelfEngineInterface and turns engine callbacks into application events. The
 * environment value from the first construction picks the direct in-process engine or the bridged
 * one. Every engine call goes through NotifyDelf, which counts nested calls and runs the commands
 * queued on Stack once the outermost call returns. Undo, evaluation and read-one-form behaviour
 * depend on the DelfStates flag set, and forms created under undo are recorded so Undo can delete
 * them. Typed observer lists carry form and root lifecycle notifications, and single-handler
 * events cover the remaining hooks.
 */
namespace DelfInterfaceUnit
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Delphi;
    using DelfTypesUnit;
    using DelfAddressUnit;
    using EventObserverUnit;
    using DelfFormsUnit;
    using DelfEngineInterfaceUnit;
    using DelfEngineNetDirectInterfaceUnit;
    using DelfEngineNetJniInterfaceUnit;
    using DelfExceptionsUnit;
    using DelfExternalFunctionUnit;

    #region Types...

    [TUnitName("DelfInterfaceUnit")]
    public partial class TDelfInterface : System.IDisposable
    {
        /// <summary>
        /// The old pre-create hook is the only delegate here with a result. Returning false vetoes
        /// the creation, and DoPreCreateForm then skips the observer list. The other six are plain
        /// notifications that the observer classes below pass on.
        /// </summary>
        public delegate bool TOldPreCreateFormEvent(string FormId, IDelfAddress DelfAddress);
        public delegate void TPostCreateFormEvent(string FormId, IDelfAddress DelfAddress);
        public delegate void TPostDeleteFormEvent(IDelfAddress DelfAddress);
        public delegate void TPostDeleteRootEvent(string PackageId, int RootId);
        public delegate void TPreCreateFormEvent(string FormId, IDelfAddress DelfAddress);
        public delegate void TPreDeleteFormEvent(IDelfAddress DelfAddress);
        public delegate void TPreDeleteRootEvent(string PackageId, int RootId);

        /// <summary>
        /// Each observer class wraps TEventObserver with Add and Remove typed to one delegate, so
        /// only a matching signature can be registered. The delegate is cast to TMethod for
        /// storage, and the matching Do method hands DoEvent its arguments as an object array in
        /// the delegate's parameter order.
        /// </summary>
        internal class TPreCreateFormEventObserver : TEventObserver
        {
            public new void Add([In]TPreCreateFormEvent aMethod) { base.Add_((TMethod)aMethod); }
            public new void Remove([In]TPreCreateFormEvent aMethod) { base.Remove_((TMethod)aMethod); }
        }

        internal class TPostCreateFormEventObserver : TEventObserver
        {
            public new void Add([In]TPostCreateFormEvent aMethod) { base.Add_((TMethod)aMethod); }
            public new void Remove([In]TPostCreateFormEvent aMethod) { base.Remove_((TMethod)aMethod); }
        }

        internal class TPreDeleteFormEventObserver : TEventObserver
        {
            public new void Add([In]TPreDeleteFormEvent aMethod) { base.Add_((TMethod)aMethod); }
            public new void Remove([In]TPreDeleteFormEvent aMethod) { base.Remove_((TMethod)aMethod); }
        }

        internal class TPostDeleteFormEventObserver : TEventObserver
        {
            public new void Add([In]TPostDeleteFormEvent aMethod) { base.Add_((TMethod)aMethod); }
            public new void Remove([In]TPostDeleteFormEvent aMethod) { base.Remove_((TMethod)aMethod); }
        }

        internal class TPreDeleteRootEventObserver : TEventObserver
        {
            public new void Add([In]TPreDeleteRootEvent aMethod) { base.Add_((TMethod)aMethod); }
            public new void Remove([In]TPreDeleteRootEvent aMethod) { base.Remove_((TMethod)aMethod); }
        }

        internal class TPostDeleteRootEventObserver : TEventObserver
        {
            public new void Add([In]TPostDeleteRootEvent aMethod) { base.Add_((TMethod)aMethod); }
            public new void Remove([In]TPostDeleteRootEvent aMethod) { base.Remove_((TMethod)aMethod); }
        }

        private const int cNetDirect = 126;
        /// <summary>
        /// Added to an environment value to request logging. The constructor strips it again, so
        /// 1126 means environment 126 with logging.
        /// </summary>
        private const int cWithLog = 1000;
        /// <summary>
        /// The cNoti_ values are engine callback codes translated by MapDelfCommandToEnum. Code 405
        /// is absent from that map because it belongs to the conversion codes below.
        /// </summary>
        private const int cNoti_ExternalFunction = 401;
        private const int cNoti_Redraw = 402;
        private const int cNoti_ShowMessage = 403;
        private const int cNoti_UserAppMessage = 404;
        private const int cNoti_CreateForm = 406;
        private const int cNoti_DeleteForm = 407;
        /// <summary>
        /// The cCnv_ values are conversion codes translated by MapDelfConversionCommandToEnum.
        /// cCnv_SetData has the same value as the command whose sent values NotifyDelf locks.
        /// </summary>
        private const int cCnv_SetData = 317;
        private const int cCnv_CreateForm = 302;
        private const int cCnv_DoConvert = 405;
        /// <summary>
        /// File modes that ExtendDebugFile passes to TFileStream. The first creates the debug file
        /// and the second reopens an existing one for appending.
        /// </summary>
        private const ushort fmCreate = 0xFFFF;
        private const ushort fmOpenReadWrite = 2;

        /// <summary>
        /// Shared instance, created lazily by GetInstance. TreeTravers also routes its engine call
        /// through it.
        /// </summary>
        internal static TDelfInterface FDelfInterface = null;
        /// <summary>
        /// These static settings are read only by GetDelfEngineInterface, so they affect only an
        /// engine built after they are set.
        /// </summary>
        internal static string FCustomJrePath = null;
        internal static string FCustomArchivePath = null;
        internal static IDelfEngineInterface FCustomDelfEngineInterface = null;
        /// <summary>
        /// Static, so constructing any instance overwrites the value that every instance sees.
        /// </summary>
        internal static int FEnvironment = 0;
        internal IDelfEngineInterface FDelfEngineInterface;
        /// <summary>
        /// Commands queued here run only when NotifyDelf finds no engine call in progress. Work
        /// pushed during a callback therefore waits until the outermost call has returned.
        /// </summary>
        internal TStack FStack;
        /// <summary>
        /// Depth of nested NotifyDelf engine calls. Zero means no call is in progress.
        /// </summary>
        internal int FRecursLevel;
        /// <summary>
        /// When true, the undo and evaluation methods skip their checks of the matching DelfStates
        /// flags.
        /// </summary>
        internal bool FActsStateless;
        internal bool FLogEnabled;
        internal TDelfInterfaceStateSet FDelfStates;
        /// <summary>
        /// Holds the instance number of the last created form while disReadOneFormState is set. It
        /// starts at 1.
        /// </summary>
        internal int FReadOneFormInstance;
        /// <summary>
        /// One-shot undo time. GetDelfMarkedUndoTime returns a nonzero value once and then clears
        /// it.
        /// </summary>
        internal int FDelfMarkedUndoTime;
        /// <summary>
        /// Forms created while undo was on, each with the undo time at its creation, so Undo can
        /// delete those at or after the time it rolls back to.
        /// </summary>
        internal TBinPathTimeStampList FUndoCreatedFormList;
        internal TPreCreateFormEventObserver FPreCreateFormEventObserver;
        internal TPostCreateFormEventObserver FPostCreateFormEventObserver;
        internal TPreDeleteFormEventObserver FPreDeleteFormEventObserver;
        internal TPostDeleteFormEventObserver FPostDeleteFormEventObserver;
        internal TPreDeleteRootEventObserver FPreDeleteRootEventObserver;
        internal TPostDeleteRootEventObserver FPostDeleteRootEventObserver;
        internal TOldPreCreateFormEvent FOnPreCreateForm;
        internal TCreateDetailDelfMsgEvent FOnCreateDetailDelfMsgEvent;
        internal TDelfConversionEvent FOnDelfConversionEvent;
        internal TDelfStatesChangedEvent FOnDelfStatesChangedEvent;
        internal TCreateFormFailedEvent FOnCreateFormFailedEvent;
        internal TNotifyAppObserverList FNotifyAppObserverList;
        internal TChooseRequiredFormEvent FOnChooseRequiredFormEvent;
        internal TTreeTraversEvent FOnPreTreeTravers;
        internal TTreeTraversEvent FOnPostTreeTravers;
        internal TPostReadData FOnPostReadData;
        /// <summary>
        /// Path of the log file that the Write...ToFile methods append to. An empty value makes
        /// ExtendDebugFile pick a fresh name in the temp folder.
        /// </summary>
        internal string FDebugFileDelphiSide;
        /// <summary>
        /// Chooses when StartEvaluation sets disDelfEvalOn. When true it is set before the engine
        /// call; when false it is set only after a successful call.
        /// </summary>
        internal bool FUseNewDelfEvalOnOrder;

        /// <summary>
        /// TreeTravers raises this just before the traversal command goes to the engine.
        /// DoPostTreeTravers follows only if that call does not throw.
        /// </summary>
        internal void DoPreTreeTravers(int CallbackCommand)
        {
            if (FOnPreTreeTravers != null) FOnPreTreeTravers(CallbackCommand);
        }

        internal void DoPostTreeTravers(int CallbackCommand)
        {
            if (FOnPostTreeTravers != null) FOnPostTreeTravers(CallbackCommand);
        }

        /// <summary>
        /// Stores the new flag set and fires OnDelfStatesChangedEvent with the old and new values,
        /// but only when the set actually changes. Adding a flag that is already present fires
        /// nothing. Callers that change two flags in separate assignments fire two events.
        /// </summary>
        internal void SetDelfStates([In]TDelfInterfaceStateSet Value)
        {
            if (FDelfStates != Value)
            {
                TDelfInterfaceStateSet LOldValue = FDelfStates;
                FDelfStates = Value;
                DoDelfStatesChangedEvent(LOldValue, FDelfStates);
            }
        }

        /// <summary>
        /// Writes the characters of S with no terminator or line break. Callers append "\r\n"
        /// themselves.
        /// </summary>
        internal void WriteStrToStream(TStream FS, string S)
        {
            FS.Write(S[0], (S == null) ? 0 : (S.Length));
        }

        /// <summary>
        /// Marshal.Prelink loads the native library behind the bridge's entry point without calling
        /// it. A missing library shows up here as DllNotFoundException and gives false. Other load
        /// errors are not caught and reach the caller.
        /// </summary>
        internal static bool NativeEngineInstalled()
        {
            try
            {
                Marshal.Prelink(typeof(DelfEngineNetJniInterfaceUnit.Units.DelfEngineNetJniInterfaceUnit).GetMethod("InitDelfEngine_dll", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static));
                return true;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a new engine object on each call. The exception is a set custom interface, which
        /// is returned as is, so every caller then shares that one object.
        /// </summary>
        internal static IDelfEngineInterface GetDelfEngineInterface(bool doLog)
        {
            IDelfEngineInterface Result;
            // 126 selects the direct in-process engine and any other value selects the bridged
            // engine. The custom paths and the custom engine interface apply only to the bridged
            // mode. They must be set before the first instance is built. Where the bridged engine's
            // native library (DelfEngineInterface) is not installed, the direct engine (045, the
            // rules in Root.dll) is chosen.
            if (FEnvironment != cNetDirect && CustomDelfEngineInterface == null && !NativeEngineInstalled())
                FEnvironment = cNetDirect;
            if (FEnvironment == cNetDirect)
            {
                Result = new TDelfNetDirect();
                // Logging applies only to the direct engine and is switched on through its shared
                // GetInstance object. The bridged branch ignores doLog.
                if (doLog)
                    TDelfNetDirect.GetInstance(null).EnableLog(doLog, "");
            }
            else
            {
                // A null or empty path leaves the bridge's own setting unchanged.
                if (!string.IsNullOrEmpty(CustomJrePath))
                    TDelfEngineNetJni.CustomJrePath = CustomJrePath;
                if (!string.IsNullOrEmpty(CustomArchivePath))
                    TDelfEngineNetJni.CustomArchivePath = CustomArchivePath;
                if (CustomDelfEngineInterface == null)
                    Result = new TDelfEngineNetJni();
                else
                    Result = CustomDelfEngineInterface;
            }
            return Result;
        }

        #endregion

        #region Constructors...

        /// <summary>
        /// Values of 1000 and above request logging. For example, 1126 gives environment 126 with
        /// logging, and 1000 gives environment 0 with logging. The environment is written to the
        /// static field before the engine is built, because GetDelfEngineInterface reads it and may
        /// switch it to 126.
        /// </summary>
        public TDelfInterface([DefaultParameterValue(0)]int anEnvironment)
        {
            if (anEnvironment >= cWithLog)
            {
                TDelfInterface.FEnvironment = anEnvironment - cWithLog;
                FLogEnabled = true;
            }
            else
            {
                TDelfInterface.FEnvironment = anEnvironment;
                FLogEnabled = false;
            }

            // Must follow the environment assignment above, because the engine choice depends on
            // it.
            FDelfEngineInterface = GetDelfEngineInterface(FLogEnabled);
            FStack = new TStack();

            FActsStateless = false;

            // Starts with evaluation allowed and on, form exclusion and required forms in use, and
            // undo, mute and read-one-form off. The field is assigned directly, so no
            // states-changed event fires.
            FDelfStates = TDelfInterfaceStateSet.disDelfEvalOn | TDelfInterfaceStateSet.disEvaluation | TDelfInterfaceStateSet.disUseFormExcluded | TDelfInterfaceStateSet.disUseRequiredForms;

            FReadOneFormInstance = 1;
            FUndoCreatedFormList = new TBinPathTimeStampList();
            FDelfMarkedUndoTime = 0;
            FRecursLevel = 0;
            FOnCreateDetailDelfMsgEvent = null;
            FOnDelfConversionEvent = null;
            FOnCreateFormFailedEvent = null;
            FOnChooseRequiredFormEvent = null;
            FOnPreTreeTravers = null;
            FOnPostTreeTravers = null;
            FNotifyAppObserverList = new TNotifyAppObserverList();
            FPreCreateFormEventObserver = new TPreCreateFormEventObserver();
            FPostCreateFormEventObserver = new TPostCreateFormEventObserver();
            FPreDeleteFormEventObserver = new TPreDeleteFormEventObserver();
            FPostDeleteFormEventObserver = new TPostDeleteFormEventObserver();
            FPreDeleteRootEventObserver = new TPreDeleteRootEventObserver();
            FPostDeleteRootEventObserver = new TPostDeleteRootEventObserver();
            FDebugFileDelphiSide = "";
        }

        #endregion
        protected internal bool Disposed_ = false;
        /// <summary>
        /// Frees the observer lists, the undo list and the stack, and sets each field to null.
        /// Disposed_ makes later calls do nothing. Any use of those fields after Dispose meets
        /// null.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                { object t = FNotifyAppObserverList; SysUtils.FreeAndNil(ref t); FNotifyAppObserverList = t as TNotifyAppObserverList; }
                { object t = FPreCreateFormEventObserver; SysUtils.FreeAndNil(ref t); FPreCreateFormEventObserver = t as TPreCreateFormEventObserver; }
                { object t = FPostCreateFormEventObserver; SysUtils.FreeAndNil(ref t); FPostCreateFormEventObserver = t as TPostCreateFormEventObserver; }
                { object t = FPreDeleteFormEventObserver; SysUtils.FreeAndNil(ref t); FPreDeleteFormEventObserver = t as TPreDeleteFormEventObserver; }
                { object t = FPostDeleteFormEventObserver; SysUtils.FreeAndNil(ref t); FPostDeleteFormEventObserver = t as TPostDeleteFormEventObserver; }
                { object t = FPreDeleteRootEventObserver; SysUtils.FreeAndNil(ref t); FPreDeleteRootEventObserver = t as TPreDeleteRootEventObserver; }
                { object t = FPostDeleteRootEventObserver; SysUtils.FreeAndNil(ref t); FPostDeleteRootEventObserver = t as TPostDeleteRootEventObserver; }
                { object t = FUndoCreatedFormList; SysUtils.FreeAndNil(ref t); FUndoCreatedFormList = t as TBinPathTimeStampList; }
                { object t = FStack; SysUtils.FreeAndNil(ref t); FStack = t as TStack; }
                Disposed_ = true;
            }
        }

        #region Events...

        /// <summary>
        /// Does nothing when no handler is set.
        /// </summary>
        public void DoCreateFormFailed(int Root, string Form, int Instance)
        {
            if (FOnCreateFormFailedEvent != null)
                FOnCreateFormFailedEvent(Root, Form, Instance);
        }

        /// <summary>
        /// The single-handler veto runs first. If it returns false, no observer is called and false
        /// is returned, so the caller can skip creating the form. With no handler the result is
        /// true and every observer runs.
        /// </summary>
        public bool DoPreCreateForm(string FormId, IDelfAddress DelfAddress)
        {
            bool Result;
            if (FOnPreCreateForm != null)
                Result = FOnPreCreateForm(FormId, DelfAddress);
            else
                Result = true;
            if (Result) FPreCreateFormEventObserver.DoEvent(new object[] { FormId, DelfAddress });
            return Result;
        }

        /// <summary>
        /// This and the fan-outs below call every registered observer of their kind with the
        /// arguments in delegate order. None of them can veto.
        /// </summary>
        public void DoPostCreateForm(string FormId, IDelfAddress DelfAddress)
        {
            FPostCreateFormEventObserver.DoEvent(new object[] { FormId, DelfAddress });
        }

        public void DoPreDeleteForm(IDelfAddress DelfAddress)
        {
            FPreDeleteFormEventObserver.DoEvent(new object[] { DelfAddress });
        }

        public void DoPostDeleteForm(IDelfAddress DelfAddress)
        {
            FPostDeleteFormEventObserver.DoEvent(new object[] { DelfAddress });
        }

        public void DoPreDeleteRoot([In]string PackageId, int RootId)
        {
            FPreDeleteRootEventObserver.DoEvent(new object[] { PackageId, RootId });
        }

        public void DoPostDeleteRoot([In]string PackageId, int RootId)
        {
            FPostDeleteRootEventObserver.DoEvent(new object[] { PackageId, RootId });
        }

        /// <summary>
        /// Without a handler the choice is accepted by returning true.
        /// </summary>
        public bool DoChooseRequiredForm(TRequiredFormList ReqStringList, string ExcludedForms)
        {
            if (FOnChooseRequiredFormEvent != null)
                return FOnChooseRequiredFormEvent(ReqStringList, ExcludedForms);
            else
                return true;
        }

        public void DoDelfStatesChangedEvent(TDelfInterfaceStateSet OldDelfStates, TDelfInterfaceStateSet NewDelfStates)
        {
            if (FOnDelfStatesChangedEvent != null)
                FOnDelfStatesChangedEvent(OldDelfStates, NewDelfStates);
        }

        /// <summary>
        /// Observers are held per kind, so registering a method for pre-create does not register it
        /// for post-create. Remove needs the same delegate that was added.
        /// </summary>
        public void AddPreCreateFormEvent([In]TPreCreateFormEvent aMethod) { FPreCreateFormEventObserver.Add(aMethod); }
        public void RemovePreCreateFormEvent([In]TPreCreateFormEvent aMethod) { FPreCreateFormEventObserver.Remove(aMethod); }
        public void AddPostCreateFormEvent([In]TPostCreateFormEvent aMethod) { FPostCreateFormEventObserver.Add(aMethod); }
        public void RemovePostCreateFormEvent([In]TPostCreateFormEvent aMethod) { FPostCreateFormEventObserver.Remove(aMethod); }
        public void AddPreDeleteFormEvent([In]TPreDeleteFormEvent aMethod) { FPreDeleteFormEventObserver.Add(aMethod); }
        public void RemovePreDeleteFormEvent([In]TPreDeleteFormEvent aMethod) { FPreDeleteFormEventObserver.Remove(aMethod); }
        public void AddPostDeleteFormEvent([In]TPostDeleteFormEvent aMethod) { FPostDeleteFormEventObserver.Add(aMethod); }
        public void RemovePostDeleteFormEvent([In]TPostDeleteFormEvent aMethod) { FPostDeleteFormEventObserver.Remove(aMethod); }
        public void AddPreDeleteRootEvent([In]TPreDeleteRootEvent aMethod) { FPreDeleteRootEventObserver.Add(aMethod); }
        public void RemovePreDeleteRootEvent([In]TPreDeleteRootEvent aMethod) { FPreDeleteRootEventObserver.Remove(aMethod); }
        public void AddPostDeleteRootEvent([In]TPostDeleteRootEvent aMethod) { FPostDeleteRootEventObserver.Add(aMethod); }
        public void RemovePostDeleteRootEvent([In]TPostDeleteRootEvent aMethod) { FPostDeleteRootEventObserver.Remove(aMethod); }

        #endregion

        #region Properties...

        /// <summary>
        /// Setting goes through SetDelfStates, so the change event fires only when the value
        /// differs.
        /// </summary>
        [Browsable(false)]
        public TDelfInterfaceStateSet DelfStates
        {
            get { return FDelfStates; }
            [param: In]
            set { SetDelfStates(value); }
        }

        [Browsable(false)]
        public bool UseNewDelfEvalOnOrder
        {
            get { return FUseNewDelfEvalOnOrder; }
            set { FUseNewDelfEvalOnOrder = value; }
        }

        /// <summary>
        /// Static. A change affects only engines that GetDelfEngineInterface builds later.
        /// NotifyApp also reads it to tell the external-function dispatcher whether the direct
        /// engine is in use.
        /// </summary>
        [Browsable(false)]
        public static int Environment
        {
            get { return FEnvironment; }
            set { FEnvironment = value; }
        }

        /// <summary>
        /// NotifyApp overwrites this for each created form while disReadOneFormState is set.
        /// </summary>
        [Browsable(false)]
        public int ReadOneFormInstance
        {
            get { return FReadOneFormInstance; }
            set { FReadOneFormInstance = value; }
        }

        /// <summary>
        /// Write-only. GetDelfMarkedUndoTime returns a nonzero value once and then resets it to
        /// zero.
        /// </summary>
        [Browsable(false)]
        public int DelfMarkedUndoTime
        {
            set { FDelfMarkedUndoTime = value; }
        }

        /// <summary>
        /// Setting an empty string makes the next ExtendDebugFile call generate a new file name.
        /// </summary>
        [Browsable(false)]
        public string DebugFileDelphiSide
        {
            get { return FDebugFileDelphiSide; }
            set { FDebugFileDelphiSide = value; }
        }

        /// <summary>
        /// Adding a handler stores it through the synchronized setter in place of any handler
        /// already held, so only the last one added is called. The same holds for each event below.
        /// </summary>
        [Browsable(false)]
        public event TCreateDetailDelfMsgEvent OnCreateDetailDelfMsgEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                {
                    set_OnCreateDetailDelfMsgEvent(value);
                }
            }
            remove
            {
            }
        }

        /// <summary>
        /// Synchronized instance methods lock the object, so reading and replacing the handler do
        /// not interleave across threads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TCreateDetailDelfMsgEvent get_OnCreateDetailDelfMsgEvent() { return FOnCreateDetailDelfMsgEvent; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnCreateDetailDelfMsgEvent(TCreateDetailDelfMsgEvent Value)
        {
            FOnCreateDetailDelfMsgEvent = Value; return;
        }

        [Browsable(false)]
        public event TDelfConversionEvent OnDelfConversionEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                {
                    set_OnDelfConversionEvent(value);
                }
            }
            remove
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TDelfConversionEvent get_OnDelfConversionEvent() { return FOnDelfConversionEvent; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnDelfConversionEvent(TDelfConversionEvent Value)
        {
            FOnDelfConversionEvent = Value; return;
        }

        [Browsable(false)]
        public event TDelfStatesChangedEvent OnDelfStatesChangedEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                {
                    set_OnDelfStatesChangedEvent(value);
                }
            }
            remove
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TDelfStatesChangedEvent get_OnDelfStatesChangedEvent() { return FOnDelfStatesChangedEvent; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnDelfStatesChangedEvent(TDelfStatesChangedEvent Value)
        {
            FOnDelfStatesChangedEvent = Value; return;
        }

        [Browsable(false)]
        public event TTreeTraversEvent OnPreTreeTravers
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                {
                    set_OnPreTreeTravers(value);
                }
            }
            remove
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TTreeTraversEvent get_OnPreTreeTravers() { return FOnPreTreeTravers; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnPreTreeTravers(TTreeTraversEvent Value)
        {
            FOnPreTreeTravers = Value; return;
        }

        [Browsable(false)]
        public event TTreeTraversEvent OnPostTreeTravers
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                {
                    set_OnPostTreeTravers(value);
                }
            }
            remove
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TTreeTraversEvent get_OnPostTreeTravers() { return FOnPostTreeTravers; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnPostTreeTravers(TTreeTraversEvent Value)
        {
            FOnPostTreeTravers = Value; return;
        }

        /// <summary>
        /// This handler is the veto hook used by DoPreCreateForm. It is separate from the observer
        /// list behind AddPreCreateFormEvent.
        /// </summary>
        [Browsable(false)]
        public event TOldPreCreateFormEvent OnPreCreateForm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                {
                    set_OnPreCreateForm(value);
                }
            }
            remove
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TOldPreCreateFormEvent get_OnPreCreateForm() { return FOnPreCreateForm; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnPreCreateForm(TOldPreCreateFormEvent Value)
        {
            FOnPreCreateForm = Value; return;
        }

        [Browsable(false)]
        public event TPostReadData OnPostReadData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                {
                    set_OnPostReadData(value);
                }
            }
            remove
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TPostReadData get_OnPostReadData() { return FOnPostReadData; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnPostReadData(TPostReadData Value)
        {
            FOnPostReadData = Value; return;
        }

        /// <summary>
        /// DoChooseRequiredForm returns this handler's result.
        /// </summary>
        [Browsable(false)]
        public event TChooseRequiredFormEvent OnChooseRequiredFormEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                {
                    set_OnChooseRequiredFormEvent(value);
                }
            }
            remove
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TChooseRequiredFormEvent get_OnChooseRequiredFormEvent() { return FOnChooseRequiredFormEvent; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChooseRequiredFormEvent(TChooseRequiredFormEvent Value)
        {
            FOnChooseRequiredFormEvent = Value; return;
        }

        /// <summary>
        /// This instance owns the list and frees it in Dispose.
        /// </summary>
        [Browsable(false)]
        public TNotifyAppObserverList NotifyAppObserverList
        {
            get { return FNotifyAppObserverList; }
        }

        /// <summary>
        /// NotifyDelf executes and frees the commands pushed here once no engine call is in
        /// progress.
        /// </summary>
        [Browsable(false)]
        public TStack Stack
        {
            get { return FStack; }
        }

        [Browsable(false)]
        public bool ActsStateless
        {
            get { return FActsStateless; }
            set { FActsStateless = value; }
        }
        #endregion

        #region Methods...

        #region Class methods...

        /// <summary>
        /// anEnvironment counts only on the first call, which builds the instance. Later calls
        /// return that instance unchanged, whatever value they pass.
        /// </summary>
        public static TDelfInterface GetInstance([Optional, DefaultParameterValue(0)]int anEnvironment)
        {
            if (FDelfInterface == null)
                FDelfInterface = new TDelfInterface(anEnvironment);
            return FDelfInterface;
        }

        /// <summary>
        /// Maps engine callback codes to the enum, for example 402 to nacRedraw. Any other code,
        /// such as 405, throws with "Command 405 not supported."
        /// </summary>
        public static TNotifyAppCommand MapDelfCommandToEnum(int Command)
        {
            switch (Command)
            {
                case cNoti_ExternalFunction: return TNotifyAppCommand.nacExternalFunction;
                case cNoti_Redraw: return TNotifyAppCommand.nacRedraw;
                case cNoti_ShowMessage: return TNotifyAppCommand.nacShowMessage;
                case cNoti_UserAppMessage: return TNotifyAppCommand.nacUserAppMessage;
                case cNoti_CreateForm: return TNotifyAppCommand.nacCreateForm;
                case cNoti_DeleteForm: return TNotifyAppCommand.nacDeleteForm;
                default: throw new System.Exception(SysUtils.Format(
                    "TDelfInterface.MapDelfCommandToEnum: Command %d not supported.",
                    new object[] { Command }));
            }
        }

        /// <summary>
        /// Maps conversion codes, for example 317 to dccSetData. Any other code, such as 401,
        /// throws.
        /// </summary>
        public static TDelfConversionCommand MapDelfConversionCommandToEnum(int Command)
        {
            switch (Command)
            {
                case cCnv_SetData: return TDelfConversionCommand.dccSetData;
                case cCnv_CreateForm: return TDelfConversionCommand.dccCreateForm;
                case cCnv_DoConvert: return TDelfConversionCommand.dccDoConvert;
                default: throw new System.Exception(SysUtils.Format(
                    "TDelfInterface.MapDelfConversionCommandToEnum: Command %d not supported.",
                    new object[] { Command }));
            }
        }

        /// <summary>
        /// GetDelfEngineInterface reads this only in bridged mode, so set it before the first
        /// instance is built.
        /// </summary>
        [Browsable(false)]
        public static string CustomJrePath
        {
            get { return FCustomJrePath; }
            set { FCustomJrePath = value; }
        }

        [Browsable(false)]
        public static string CustomArchivePath
        {
            get { return FCustomArchivePath; }
            set { FCustomArchivePath = value; }
        }

        /// <summary>
        /// When set, bridged mode returns this object instead of building a new bridge, and the
        /// native library check is skipped.
        /// </summary>
        [Browsable(false)]
        public static IDelfEngineInterface CustomDelfEngineInterface
        {
            get { return FCustomDelfEngineInterface; }
            set { FCustomDelfEngineInterface = value; }
        }

        #endregion

        /// <summary>
        /// Sends a command to the engine and returns true only for error code 0. Code 1 gives false
        /// quietly. Any other code goes to DoCreateDetailDelfMsgEvent, which throws when no handler
        /// is set. Commands outside 301 to 335, 338, 500 and 501 are not sent and return false, but
        /// they still drain the stack when the level is zero.
        /// </summary>
        public bool NotifyDelf(int Command, object MsgArg)
        {
            bool Result = false;
            if ((Command >= 301 && Command <= 335) || Command == 338 || Command == 500 || Command == 501)
            {
                // FRecursLevel counts nested calls into the engine, because a callback that runs
                // during ExecuteDcCommand can call NotifyDelf again. The decrement below runs even
                // if the call throws. The stack is not drained until the count returns to zero.
                FRecursLevel++;
                int LErrorCode;
                try
                {
                // Commands 500 and 501 need a TStrToBinMsgArgObj, and every other accepted command
                // needs a TBinMsgArgObj. A wrong type fails the cast with InvalidCastException
                // before the engine is called. The command number is written into the argument so
                // the engine side receives it.
                if (Command == 501 || Command == 500)
                    ((TStrToBinMsgArgObj)MsgArg).Command = Command;
                else
                {
                    TBinMsgArgObj LBinMsgArg = (TBinMsgArgObj)MsgArg;
                    LBinMsgArg.Command = Command;
                    // Command 317 has the same value as cCnv_SetData. Every value sent with it is
                    // marked locked before the call.
                    if (Command == 317)
                    {
                        for (int i = 0; i < LBinMsgArg.BinDataList.Count; i++)
                            LBinMsgArg.BinDataList[i].ValueLocked = true;
                    }
                }
                // The engine overload is picked by the argument's runtime type, matching the cast
                // above.
                if (MsgArg is TBinMsgArgObj)
                    LErrorCode = FDelfEngineInterface.ExecuteDcCommand(Command, MsgArg as TBinMsgArgObj);
                else
                    LErrorCode = FDelfEngineInterface.ExecuteDcCommand(Command, (TStrToBinMsgArgObj)MsgArg);
                }
                finally
                {
                    FRecursLevel--;
                }
                // Example: code 0 gives true. Code 1 gives false with no event. Code 5 gives false
                // after the detail event, or an EDelfUnknownException if no handler is set.
                if (LErrorCode == 0)
                    Result = true;
                else if (LErrorCode != 1)
                    DoCreateDetailDelfMsgEvent(LErrorCode, Command, MsgArg, "");
            }
            // Each popped command is freed even if it throws. A throw ends the loop and leaves
            // later entries for the next outermost call. A command run here may itself call
            // NotifyDelf, which drains the remaining entries at level zero before returning.
            if (FRecursLevel == 0)
            {
                while (FStack.Count() > 0)
                {
                    TDelfStackObject LStackObject = FStack.Pop() as TDelfStackObject;
                    try
                    {
                        LStackObject.ExecuteCommand();
                    }
                    finally
                    {
                        LStackObject.Free();
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Handles an engine callback. External functions are announced to observers first and then
        /// dispatched, with a flag saying whether the direct engine is in use. Every other command
        /// updates local state first and is announced afterwards. So observers of nacCreateForm
        /// already see the updated undo list and ReadOneFormInstance.
        /// </summary>
        public void NotifyApp(TNotifyAppCommand Command, TBinMsgArgObj BinMsgArgObj)
        {
            switch (Command)
            {
                case TNotifyAppCommand.nacExternalFunction:
                    FNotifyAppObserverList.NotifyAll(Command, BinMsgArgObj);
                    TDelfExternalFunctionManager.GetInstance().DispatchFunction(BinMsgArgObj, FEnvironment == cNetDirect);
                    break;
                case TNotifyAppCommand.nacCreateForm:
                    // With undo on, the created form is recorded with the root's current undo
                    // time. That time comes from a nested NotifyDelf call made inside this
                    // callback.
                    if ((FDelfStates & TDelfInterfaceStateSet.disDelfUndoState) != 0)
                        FUndoCreatedFormList.Add(BinMsgArgObj.BinPath, GetUndoTime(BinMsgArgObj.BinPath.Root));
                    if ((FDelfStates & TDelfInterfaceStateSet.disReadOneFormState) != 0)
                        FReadOneFormInstance = BinMsgArgObj.BinPath.Instance;
                    break;
            }
            if (Command != TNotifyAppCommand.nacExternalFunction)
                FNotifyAppObserverList.NotifyAll(Command, BinMsgArgObj);
        }

        /// <summary>
        /// Without a handler the conversion step is allowed by returning true.
        /// </summary>
        public bool NotifyAppCnv(TDelfConversionCommand Command, TBinMsgArgObj BinMsgArg)
        {
            if (FOnDelfConversionEvent != null)
                return FOnDelfConversionEvent(Command, BinMsgArg);
            else
                return true;
        }

        /// <summary>
        /// The assertion requires one of the two message argument types. With no handler, an
        /// EDelfUnknownException carries the code, command, argument and message out to the caller
        /// of NotifyDelf.
        /// </summary>
        public void DoCreateDetailDelfMsgEvent(int ErrorCode, int Command, object MsgArgObj, string Msg)
        {
            System.Diagnostics.Trace.Assert((MsgArgObj is TStrToBinMsgArgObj) || (MsgArgObj is TBinMsgArgObj), "Assertion failure");
            if (FOnCreateDetailDelfMsgEvent != null)
                FOnCreateDetailDelfMsgEvent(ErrorCode, Command, MsgArgObj, Msg);
            else
                throw new EDelfUnknownException(ErrorCode, Command, MsgArgObj, Msg);
        }

        /// <summary>
        /// Sends command 312 for the address and reads the type tag of the first returned entry. If
        /// the call fails, the default TypetagString is returned. The message argument is freed in
        /// every case.
        /// </summary>
        public TBinTypeTag GetMetaBinTypeTag(IDelfAddress DelfAddress)
        {
            TBinTypeTag Result = TBinTypeTag.TypetagString;
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            try
            {
                LMsgArg.BinPath = DelfAddress.BinPath;
                if (NotifyDelf(312, LMsgArg))
                    Result = LMsgArg.BinDataList[0].Meta.BinType.BinTypeTag;
            }
            finally
            {
                LMsgArg.Free();
            }
            return Result;
        }

        /// <summary>
        /// Indexes the name table by the tag's ordinal, so the table must cover every tag value.
        /// </summary>
        public string GetMetaBinTypeTagAsString(IDelfAddress DelfAddress)
        {
            return global::DelfTypesUnit.Units.DelfTypesUnit.TBinTypeTagStr[(int)GetMetaBinTypeTag(DelfAddress)];
        }

        /// <summary>
        /// Results come back in BinDataList. GetAllForms, AddFormInstances and IterateMetadataLevel
        /// each read them entry by entry through each entry's Meta. The caller keeps ownership of
        /// the argument.
        /// </summary>
        public bool GetMetaData(TBinMsgArgObj BinMsgArgObj)
        {
            return NotifyDelf(311, BinMsgArgObj);
        }

        /// <summary>
        /// Uses the same query as GetMetaBinTypeTag but reads the meta tag, defaulting to MetaNone
        /// when the call fails.
        /// </summary>
        public TMetaTag GetMetaTypeTag(IDelfAddress DelfAddress)
        {
            TMetaTag Result = TMetaTag.MetaNone;
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            try
            {
                LMsgArg.BinPath = DelfAddress.BinPath;
                if (NotifyDelf(312, LMsgArg))
                    Result = LMsgArg.BinDataList[0].Meta.MetaTag;
            }
            finally
            {
                LMsgArg.Free();
            }
            return Result;
        }

        /// <summary>
        /// Indexes the meta tag name table by the tag's ordinal.
        /// </summary>
        public string GetMetaTypeTagAsString(IDelfAddress DelfAddress)
        {
            return global::DelfTypesUnit.Units.DelfTypesUnit.TMetaTagStr[(int)GetMetaTypeTag(DelfAddress)];
        }

        /// <summary>
        /// Reads the root's metadata through a path holding only the root number. For each MetaForm
        /// entry it adds that form's instances through AddFormInstances, so the list holds one item
        /// per form instance, not per form. The caller owns the returned list, which is empty when
        /// the metadata call fails.
        /// </summary>
        public TFormInstanceObjectList GetAllForms(string Package, int Root, [DefaultParameterValue(true)]bool SortList)
        {
            TFormInstanceObjectList Result = new TFormInstanceObjectList();
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            try
            {
                LMsgArg.BinPath.LongPathToBinPath("", Root, "", -1, "", -1, "", "");
                if (GetMetaData(LMsgArg))
                {
                    for (int i = 0; i < LMsgArg.BinDataList.Count; i++)
                    {
                        if (LMsgArg.BinDataList[i].Meta.MetaTag == TMetaTag.MetaForm)
                            AddFormInstances(Result, LMsgArg.BinDataList[i].Meta.BinPath);
                    }
                    // Sort(null) uses the list's default ordering.
                    if (SortList)
                        Result.Sort(null);
                }
            }
            finally
            {
                LMsgArg.Free();
            }
            return Result;
        }

        /// <summary>
        /// Walks the metadata tree depth first from aTopNode, or from an empty path when it is
        /// null. aCallBack is called once per entry visited, and aData is passed through untouched.
        /// </summary>
        public void IterateMetadata(TIterateMetadataEvent aCallBack, [DefaultParameterValue(null)]IDelfAddress aTopNode, [DefaultParameterValue(null)]object aData)
        {
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            try
            {
                if (aTopNode != null)
                    LMsgArg.BinPath.Assign(aTopNode.BinPath);
                if (GetMetaData(LMsgArg))
                    IterateMetadataLevel(aCallBack, aData, LMsgArg, false, false);
            }
            finally
            {
                LMsgArg.Free();
            }
        }

        /// <summary>
        /// Walks the recorded forms from the end and deletes each one of this root whose time stamp
        /// is at or after UndoTime. It then sends command 320 with UndoTime in slot 0. Example:
        /// entries at times 3, 5 and 8 with UndoTime 5 delete the forms from 8 and 5 and keep 3.
        /// Walking backwards keeps unvisited indexes valid after Delete.
        /// </summary>
        public bool Undo(int RootId, int UndoTime)
        {
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            LMsgArg.BinPath.Root = RootId;
            LMsgArg.BinDataList.AddNew();
            try
            {
                LMsgArg.BinDataList[0].AsInteger = UndoTime;
                // The form list is consulted only while undo is on or the interface acts
                // stateless. The engine command is sent either way.
                if (FActsStateless || (FDelfStates & TDelfInterfaceStateSet.disDelfUndoState) != 0)
                {
                    for (int i = FUndoCreatedFormList.Count - 1; i >= 0; i--)
                    {
                        if (FUndoCreatedFormList[i].FBinPath.Root == RootId && FUndoCreatedFormList[i].TimeStamp >= UndoTime)
                        {
                            TDelfForms.BinDeleteForm(TDelfAddressFactory.New(FUndoCreatedFormList[i].BinPath, true));
                            FUndoCreatedFormList.Delete(i);
                        }
                    }
                }
                return NotifyDelf(320, LMsgArg);
            }
            finally
            {
                LMsgArg.Free();
            }
        }

        /// <summary>
        /// Returns 0 when the engine call fails.
        /// </summary>
        public int GetUndoTime(int RootId)
        {
            int Result = 0;
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            LMsgArg.BinPath.Root = RootId;
            try
            {
                if (NotifyDelf(326, LMsgArg))
                    Result = LMsgArg.BinDataList[0].AsInteger;
            }
            finally
            {
                LMsgArg.Free();
            }
            return Result;
        }

        /// <summary>
        /// ReadData and Writedata call this after a successful call, so a fresh load or save starts
        /// with an empty undo history.
        /// </summary>
        public bool ResetUndo(int RootId)
        {
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            LMsgArg.BinPath.Root = RootId;
            try
            {
                return NotifyDelf(328, LMsgArg);
            }
            finally
            {
                LMsgArg.Free();
            }
        }

        /// <summary>
        /// Sends the enable command only when undo is off or the interface acts stateless. The undo
        /// flag is then set even if the engine returned false. When undo is already on, it returns
        /// false without calling the engine.
        /// </summary>
        public bool EnableUndo(int RootId)
        {
            bool Result = false;
            if (FActsStateless || (FDelfStates & TDelfInterfaceStateSet.disDelfUndoState) == 0)
            {
                TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
                LMsgArg.BinPath.Root = RootId;
                try
                {
                    Result = NotifyDelf(333, LMsgArg);
                    DelfStates = DelfStates | TDelfInterfaceStateSet.disDelfUndoState;
                }
                finally
                {
                    LMsgArg.Free();
                }
            }
            return Result;
        }

        /// <summary>
        /// Counterpart of EnableUndo. After the disable command it clears this root's recorded
        /// forms and the undo flag, whatever the command returned.
        /// </summary>
        public bool DisableUndo(int RootId)
        {
            bool Result = false;
            if (FActsStateless || (FDelfStates & TDelfInterfaceStateSet.disDelfUndoState) != 0)
            {
                TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
                LMsgArg.BinPath.Root = RootId;
                try
                {
                    Result = NotifyDelf(334, LMsgArg);
                    FUndoCreatedFormList.ClearRoot(RootId);
                    DelfStates = DelfStates & ~TDelfInterfaceStateSet.disDelfUndoState;
                }
                finally
                {
                    LMsgArg.Free();
                }
            }
            return Result;
        }

        /// <summary>
        /// A time set through DelfMarkedUndoTime wins once and is then cleared. Otherwise the
        /// engine is asked, as in GetUndoTime. Because zero means unset, a marked time of 0 falls
        /// through to the engine.
        /// </summary>
        public int GetDelfMarkedUndoTime(int RootId)
        {
            int Result;
            if (FDelfMarkedUndoTime != 0)
            {
                Result = FDelfMarkedUndoTime;
                FDelfMarkedUndoTime = 0;
            }
            else
            {
                Result = 0;
                TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
                LMsgArg.BinPath.Root = RootId;
                try
                {
                    if (NotifyDelf(326, LMsgArg))
                        Result = LMsgArg.BinDataList[0].AsInteger;
                }
                finally
                {
                    LMsgArg.Free();
                }
            }
            return Result;
        }

        /// <summary>
        /// On success it sets the mute flag and clears disDelfEvalOn in one assignment, so only one
        /// states-changed event fires. On failure the states are left alone.
        /// </summary>
        public bool StopEvaluation(IDelfAddress DelfAddress)
        {
            bool Result;
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            try
            {
                LMsgArg.BinPath = DelfAddress.BinPath;
                Result = NotifyDelf(323, LMsgArg);
                if (Result)
                    DelfStates = (DelfStates | TDelfInterfaceStateSet.disDelfMuteState) & ~TDelfInterfaceStateSet.disDelfEvalOn;
            }
            finally
            {
                LMsgArg.Free();
            }
            return Result;
        }

        /// <summary>
        /// Runs only when disEvaluation is set or the interface acts stateless; otherwise it
        /// returns false. With UseNewDelfEvalOnOrder, the eval-on flag is set before the call so
        /// callbacks during it see evaluation on, and it is taken back if the call fails. Otherwise
        /// it is set only after success. Either way, success clears the mute flag.
        /// </summary>
        public bool StartEvaluation(IDelfAddress DelfAddress)
        {
            bool Result = false;
            if (FActsStateless || (FDelfStates & TDelfInterfaceStateSet.disEvaluation) != 0)
            {
                TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
                try
                {
                    if (UseNewDelfEvalOnOrder)
                        DelfStates = DelfStates | TDelfInterfaceStateSet.disDelfEvalOn;
                    LMsgArg.BinPath = DelfAddress.BinPath;
                    Result = NotifyDelf(324, LMsgArg);
                    if (UseNewDelfEvalOnOrder && !Result)
                        DelfStates = DelfStates & ~TDelfInterfaceStateSet.disDelfEvalOn;
                }
                finally
                {
                    LMsgArg.Free();
                }
            }
            if (Result)
            {
                // Example, starting muted with eval-on clear, new order: eval-on is added (one
                // event), the call succeeds, then mute is removed (a second event). The old order
                // makes both changes in one assignment, giving one event.
                if (UseNewDelfEvalOnOrder)
                    DelfStates = DelfStates & ~TDelfInterfaceStateSet.disDelfMuteState;
                else
                    DelfStates = (DelfStates & ~TDelfInterfaceStateSet.disDelfMuteState) | TDelfInterfaceStateSet.disDelfEvalOn;
            }
            return Result;
        }

        /// <summary>
        /// Sends command 325 for the address. The argument is freed even if the call throws.
        /// </summary>
        public bool ReEvaluate(IDelfAddress DelfAddress)
        {
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            try
            {
                LMsgArg.BinPath = DelfAddress.BinPath;
                return NotifyDelf(325, LMsgArg);
            }
            finally
            {
                LMsgArg.Free();
            }
        }

        /// <summary>
        /// Sends command 332 for the address, following the same pattern as ReEvaluate.
        /// </summary>
        public bool ForceUpdate(IDelfAddress DelfAddress)
        {
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            try
            {
                LMsgArg.BinPath = DelfAddress.BinPath;
                return NotifyDelf(332, LMsgArg);
            }
            finally
            {
                LMsgArg.Free();
            }
        }

        /// <summary>
        /// Sends the file name in slot 0 and the caller's version in slot 1 with command 314.
        /// Whatever the engine leaves in slot 0 afterwards is copied back into Version, even when
        /// the call failed. On success the root's undo history is reset.
        /// </summary>
        public bool ReadData(string PackageId, int Root, string Filename, ref string Version)
        {
            bool Result;
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            try
            {
                LMsgArg.BinPath.Root = Root;
                LMsgArg.BinDataList.Clear();
                LMsgArg.BinDataList.AddNew();
                LMsgArg.BinDataList[0].AsString = Filename;
                LMsgArg.BinDataList.AddNew();
                LMsgArg.BinDataList[1].AsString = Version;
                Result = NotifyDelf(314, LMsgArg);
                if (LMsgArg.BinDataList.Count > 0)
                    Version = LMsgArg.BinDataList[0].AsString;
                if (Result)
                    ResetUndo(Root);
            }
            finally
            {
                LMsgArg.Free();
            }
            return Result;
        }

        /// <summary>
        /// Uses the same argument layout as ReadData, sent with command 322. Version is input only
        /// here, and success also resets undo.
        /// </summary>
        public bool Writedata(string PackageId, int Root, string Filename, string Version)
        {
            bool Result;
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            try
            {
                LMsgArg.BinPath.Root = Root;
                LMsgArg.BinDataList.Clear();
                LMsgArg.BinDataList.AddNew();
                LMsgArg.BinDataList[0].AsString = Filename;
                LMsgArg.BinDataList.AddNew();
                LMsgArg.BinDataList[1].AsString = Version;
                Result = NotifyDelf(322, LMsgArg);
                if (Result)
                    ResetUndo(Root);
            }
            finally
            {
                LMsgArg.Free();
            }
            return Result;
        }

        /// <summary>
        /// Sends the file name and version with command 331. It adds one form instance to
        /// FormInstanceList for each returned entry, even when the call reports failure. Each form
        /// name loses its first character, so "XMain" becomes "Main". An empty name stays empty.
        /// </summary>
        public bool ReadFileHeader(string PackageId, int Root, string Filename, string Version, TFormInstanceObjectList FormInstanceList)
        {
            bool Result;
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            try
            {
                LMsgArg.BinDataList.Clear();
                LMsgArg.BinDataList.AddNew();
                LMsgArg.BinDataList[0].AsString = Filename;
                LMsgArg.BinDataList.AddNew();
                LMsgArg.BinDataList[1].AsString = Version;
                Result = NotifyDelf(331, LMsgArg);
                for (int i = 0; i < LMsgArg.BinDataList.Count; i++)
                {
                    TFormInstanceObject LFormInstance = FormInstanceList.AddNew();
                    LFormInstance.DelfAddress.Root = Root;
                    string LFormName = LMsgArg.BinDataList[i].StoragePath.FormName;
                    if (!string.IsNullOrEmpty(LFormName))
                        LFormName = LFormName.Substring(1);
                    LFormInstance.FFormId = LFormName;
                    LFormInstance.DelfAddress.Instance = LMsgArg.BinDataList[i].StoragePath.Instance;
                }
            }
            finally
            {
                LMsgArg.Free();
            }
            return Result;
        }

        /// <summary>
        /// The callback command travels in slot 0. The pre and post hooks bracket the engine call,
        /// but the post hook is skipped if the call throws. The call goes through the shared
        /// instance from GetInstance, not necessarily this one.
        /// </summary>
        public bool TreeTravers(int CallbackCommand, IDelfAddress DelfAddress)
        {
            bool Result;
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            try
            {
                LMsgArg.BinPath.Assign(DelfAddress.BinPath);
                LMsgArg.BinDataList.AddNew();
                LMsgArg.BinDataList[0].AsInteger = CallbackCommand;
                DoPreTreeTravers(CallbackCommand);
                Result = GetInstance(0).NotifyDelf(319, LMsgArg);
                DoPostTreeTravers(CallbackCommand);
            }
            finally
            {
                LMsgArg.Free();
            }
            return Result;
        }

        /// <summary>
        /// Sends "ON" or "OFF" and the file name with command 327. The engine result is ignored.
        /// </summary>
        public void Debug(bool SetOn, [DefaultParameterValue("")]string FileName)
        {
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            try
            {
                LMsgArg.BinDataList.AddNew();
                LMsgArg.BinDataList[0].AsString = SetOn ? "ON" : "OFF";
                LMsgArg.BinDataList.AddNew();
                LMsgArg.BinDataList[1].AsString = FileName;
                NotifyDelf(327, LMsgArg);
            }
            finally
            {
                LMsgArg.Free();
            }
        }

        /// <summary>
        /// NotifyDelf accepts command 338 as a listed value outside its main range. The result is
        /// ignored.
        /// </summary>
        public void SetDebugText(string DebugText)
        {
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            try
            {
                LMsgArg.BinDataList.AddNew();
                LMsgArg.BinDataList[0].AsString = DebugText;
                NotifyDelf(338, LMsgArg);
            }
            finally
            {
                LMsgArg.Free();
            }
        }

        /// <summary>
        /// Appends one callback record to the debug file, framed by blank lines. It holds a header
        /// with mode and level, the command's ordinal, the path, and, when there are parameters,
        /// their count and each type and value. For example, Mode "X" at level 2 gives the header
        /// "[CALLBACK X:2]".
        /// </summary>
        public void WriteDelfCallbackDataToFile(int RecursLevel, TNotifyAppCommand Command, TBinMsgArgObj BinMsgArgObj, string Mode)
        {
            TFileStream FS = ExtendDebugFile(false);
            try
            {
                WriteStrToStream(FS, "\r\n");
                WriteStrToStream(FS, SysUtils.Format("[CALLBACK %s:%d]", new object[] { Mode, RecursLevel }) + "\r\n");
                WriteStrToStream(FS, SysUtils.Format("Command: %d", new object[] { (int)Command }) + "\r\n");
                WriteStrToStream(FS, SysUtils.Format("BinPath: %s", new object[] { BinMsgArgObj.BinPath.ToString() }) + "\r\n");
                if (BinMsgArgObj.BinDataList.Count > 0)
                {
                    WriteStrToStream(FS, SysUtils.Format("ParamCount: %d", new object[] { BinMsgArgObj.BinDataList.Count }) + "\r\n");
                    for (int i = 0; i < BinMsgArgObj.BinDataList.Count; i++)
                    {
                        WriteStrToStream(FS, SysUtils.Format("Param[%d]: %s = %s", new object[] {
                            i,
                            BinMsgArgObj.BinDataList[i].ValueTypeAsString(),
                            BinMsgArgObj.BinDataList[i].ValueToString() }) + "\r\n");
                    }
                }
                WriteStrToStream(FS, "\r\n");
            }
            finally
            {
                // The stream from ExtendDebugFile is owned here and freed even if a write throws.
                FS.Free();
            }
        }

        /// <summary>
        /// Records an outgoing command. String-path arguments show the path, plus the single
        /// parameter for command 500. Binary arguments show the path, the count and every
        /// parameter. Any other type is noted by its class name.
        /// </summary>
        public void WriteDelfCallDataToFile(int RecursLevel, int Command, object MsgArg)
        {
            TFileStream FS = ExtendDebugFile(false);
            try
            {
                WriteStrToStream(FS, "\r\n");
                WriteStrToStream(FS, SysUtils.Format("[COMMAND: %d, Level %d]", new object[] { Command, RecursLevel }) + "\r\n");
                if (MsgArg is TStrToBinMsgArgObj)
                {
                    TStrToBinMsgArgObj LStrMsgArg = MsgArg as TStrToBinMsgArgObj;
                    WriteStrToStream(FS, SysUtils.Format("StrPath: %s", new object[] { LStrMsgArg.StrPath }) + "\r\n");
                    if (Command == 500)
                    {
                        WriteStrToStream(FS, SysUtils.Format("BinParam: %s = %s", new object[] {
                            LStrMsgArg.BinParam.ValueTypeAsString(),
                            LStrMsgArg.BinParam.ValueToString() }) + "\r\n");
                    }
                }
                else if (MsgArg is TBinMsgArgObj)
                {
                    TBinMsgArgObj LBinMsgArg = MsgArg as TBinMsgArgObj;
                    WriteStrToStream(FS, SysUtils.Format("BinPath: %s", new object[] { LBinMsgArg.BinPath.ToString() }) + "\r\n");
                    WriteStrToStream(FS, SysUtils.Format("ParamCount: %d", new object[] { LBinMsgArg.BinDataList.Count }) + "\r\n");
                    for (int i = 0; i < LBinMsgArg.BinDataList.Count; i++)
                    {
                        WriteStrToStream(FS, SysUtils.Format("Param[%d]: %s = %s ", new object[] {
                            i,
                            LBinMsgArg.BinDataList[i].ValueTypeAsString(),
                            LBinMsgArg.BinDataList[i].ValueToString() }) + "\r\n");
                    }
                }
                else
                {
                    WriteStrToStream(FS, SysUtils.Format("Error: %s, not supported", new object[] { MsgArg.GetType().Name }) + "\r\n");
                }
                WriteStrToStream(FS, "\r\n");
            }
            finally
            {
                // Freed even if a write throws, so the file is not left open.
                FS.Free();
            }
        }

        /// <summary>
        /// Builds the whole result into one line and writes it after a framing blank line. The
        /// caller's TimeStr and the error code end the line, as in "[RESULT] ... [TIME] t
        /// [ERRORCODE] 0".
        /// </summary>
        public void WriteDelfResultToFile(int RecursLevel, int Command, object MsgArg, int ErrorCode, string TimeStr)
        {
            TFileStream FS = ExtendDebugFile(false);
            try
            {
                WriteStrToStream(FS, "\r\n");
                string LResult;
                if (MsgArg is TStrToBinMsgArgObj)
                {
                    TStrToBinMsgArgObj LStrMsgArg = MsgArg as TStrToBinMsgArgObj;
                    LResult = SysUtils.Format("StrPath: %s, ", new object[] { LStrMsgArg.StrPath });
                    if (Command == 500)
                    {
                        LResult = LResult + SysUtils.Format("BinParam: %s = %s ", new object[] {
                            LStrMsgArg.BinParam.ValueTypeAsString(),
                            LStrMsgArg.BinParam.ValueToString() });
                    }
                }
                else if (MsgArg is TBinMsgArgObj)
                {
                    TBinMsgArgObj LBinMsgArg = MsgArg as TBinMsgArgObj;
                    LResult = SysUtils.Format("BinPath: %s ", new object[] { LBinMsgArg.BinPath.ToString() });
                    LResult = LResult + SysUtils.Format("ParamCount: %d ", new object[] { LBinMsgArg.BinDataList.Count });
                    for (int i = 0; i < LBinMsgArg.BinDataList.Count; i++)
                    {
                        LResult = LResult + SysUtils.Format("Param[%d]: %s = %s, ", new object[] {
                            i,
                            LBinMsgArg.BinDataList[i].ValueTypeAsString(),
                            LBinMsgArg.BinDataList[i].ValueToString() });
                    }
                }
                else
                {
                    LResult = SysUtils.Format("Error: %s, not supported", new object[] { MsgArg.GetType().Name });
                }
                WriteStrToStream(FS, SysUtils.Format("[RESULT] %s [TIME] %s [ERRORCODE] %d", new object[] { LResult, TimeStr, ErrorCode }) + "\r\n");
                WriteStrToStream(FS, "\r\n");
            }
            finally
            {
                FS.Free();
            }
        }

        /// <summary>
        /// Picks the log file name once: the temp folder, "Commands", the current date and time,
        /// and a counter. The date and time separators are set to "_", so slashes in the formats
        /// become underscores. The counter goes 1, 2, 3 until a name does not exist yet. The file
        /// is created when missing or when InitFile is true; otherwise it is opened at its end for
        /// appending. The caller must free the returned stream.
        /// </summary>
        public TFileStream ExtendDebugFile([DefaultParameterValue(false)]bool InitFile)
        {
            TFileStream Result;
            TFormatSettings LFormatSettings = new TFormatSettings();
            LFormatSettings.__Initialize__();
            if (string.IsNullOrEmpty(FDebugFileDelphiSide))
            {
                int LCounter = 1;
                LFormatSettings.DateSeparator = "_";
                LFormatSettings.ShortDateFormat = "YYYY/MM/DD";
                LFormatSettings.TimeSeparator = "_";
                LFormatSettings.ShortTimeFormat = "hh/mm/ss";
                do
                {
                    FDebugFileDelphiSide = SysUtils.Format(
                        SysUtils.IncludeTrailingPathDelimiter(CyveviaSystemUtils.TFileUtils.GetTempPath()) + "Commands%s.txt",
                        new object[] { SysUtils.DateTimeToStr(SysUtils.Now(), LFormatSettings) + "_" + SysUtils.IntToStr(LCounter) });
                    LCounter++;
                } while (SysUtils.FileExists(FDebugFileDelphiSide));
            }
            // With InitFile true, an existing log is replaced by an empty one rather than
            // extended.
            if (InitFile || !SysUtils.FileExists(FDebugFileDelphiSide))
                Result = new TFileStream(FDebugFileDelphiSide, fmCreate);
            else
            {
                Result = new TFileStream(FDebugFileDelphiSide, fmOpenReadWrite);
                Result.Seek(0L, TSeekOrigin.soEnd);
            }
            return Result;
        }

        public void Free() { TObjectHelper.Free(this); }

        /// <summary>
        /// Calls aCallBack for each entry at this level. imsAbort ends the whole walk and returns
        /// false through every level above. imsDeeper fetches that entry's children and recurses,
        /// except for entries whose tag ordinal is 6, 7 or 8, which are never descended. Any other
        /// result moves on to the next sibling.
        /// </summary>
        private bool IterateMetadataLevel(TIterateMetadataEvent aCallBack, object aData, TBinMsgArgObj BinMsgArgObj, bool InEndless, bool InField)
        {
            for (int i = 0; i < BinMsgArgObj.BinDataList.Count; i++)
            {
                TBinParamObj LParam = BinMsgArgObj.BinDataList[i];
                TIterateMetadataState LState = aCallBack(LParam.Meta, InEndless, InField, aData);
                if (LState == TIterateMetadataState.imsAbort)
                    return false;
                if (LState == TIterateMetadataState.imsDeeper)
                {
                    TMetaTag LMetaTag = LParam.Meta.MetaTag;
                    if ((int)LMetaTag < 6 || (int)LMetaTag >= 9)
                    {
                        TBinMsgArgObj LChildMsgArg = new TBinMsgArgObj();
                        try
                        {
                            LChildMsgArg.BinPath.Assign(LParam.Meta.BinPath);
                            if (GetMetaData(LChildMsgArg))
                            {
                                // Once an ancestor is MetaEndless or MetaField, the matching flag
                                // stays true for all of its descendants.
                                bool LInEndless = InEndless || LParam.Meta.MetaTag == TMetaTag.MetaEndless;
                                bool LInField = InField || LParam.Meta.MetaTag == TMetaTag.MetaField;
                                if (!IterateMetadataLevel(aCallBack, aData, LChildMsgArg, LInEndless, LInField))
                                    return false;
                            }
                        }
                        finally
                        {
                            LChildMsgArg.Free();
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the metadata below one form and adds a list item for each MetaInstance entry. Each
        /// item gets a new address built from the instance's path and a form id taken from that
        /// path's string form.
        /// </summary>
        private void AddFormInstances(TFormInstanceObjectList FormList, TBinPathObj BinPathObj)
        {
            TBinMsgArgObj LMsgArg = new TBinMsgArgObj();
            LMsgArg.BinPath.Assign(BinPathObj);
            try
            {
                if (GetMetaData(LMsgArg))
                {
                    for (int i = 0; i < LMsgArg.BinDataList.Count; i++)
                    {
                        if (LMsgArg.BinDataList[i].Meta.MetaTag == TMetaTag.MetaInstance)
                        {
                            TFormInstanceObject LFormInstance = FormList.AddNew();
                            LFormInstance.FDelfAddress = TDelfAddressFactory.New(LMsgArg.BinDataList[i].Meta.BinPath, true);
                            string LPath = LFormInstance.DelfAddress.BinPath.ToStringPath();
                            LFormInstance.FFormId = TDelfForms.GetFormIdFromPath(LPath);
                        }
                    }
                }
            }
            finally
            {
                LMsgArg.Free();
            }
        }

        #endregion
    }
}
