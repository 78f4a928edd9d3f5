/*
 * Keeps one process-wide list of application errors, each a TErrorInfo keyed by an ErrorGuid
 * string, and tells registered views when it changes. Callers add or remove entries with
 * UpdateErrorStatus. Views implementing IErrorView are notified after each change, unless a
 * BeginUpdate/EndUpdate block is open, in which case they are notified once when the block closes.
 * Objects implementing IErrorSeeker are asked to look for errors on every application idle while
 * UpdateInIdle is true, or on demand through SeekErrors. GetInstance creates the shared instance
 * on first use, and Dispose clears it so that a later call builds a new one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;

namespace RegisterApplicationErrorUnit
{
    [TUnitName("RegisterApplicationErrorUnit")]
    public partial class TApplicationErrors : IDisposable
    {
        protected internal bool Disposed_ = false;

        /// <summary>
        /// Holds the errors in insertion order. FViewList and FSeekList hold the registered views
        /// and seekers.
        /// </summary>
        internal TObjectList FList;
        internal TInterfaceList FViewList;
        internal TInterfaceList FSeekList;
        internal CSharpApplicationEventsUnit.TCSharpApplicationEvents FApplicationEvents;
        internal bool FUpdateInIdle;
        /// <summary>
        /// Counts the open BeginUpdate calls; notifications are held back while it is above zero.
        /// </summary>
        internal Int32 FUpdateCount;

        /// <summary>
        /// Runs on each application idle event. Done is left as the caller passed it.
        /// </summary>
        internal void ApplicationEventsIdle(object Sender, ref bool Done)
        {
            if (FUpdateInIdle)
            {
                SeekErrors(TTimePoint.tpIdle);
            }
        }

        /// <summary>
        /// Returns the index of the first entry whose ErrorGuid matches exactly, or -1. The scan is
        /// linear over FList, and the ordinal comparison is case-sensitive.
        /// </summary>
        internal Int32 FindErrorIndex(String ErrorGuid)
        {
            Int32 Result;
            Int32 I;

            Result = -1;
            for (I = 0; I <= FList.Count - 1; I++)
            {
                if (String.CompareOrdinal(((TErrorInfo)FList[I]).ErrorGuid, ErrorGuid) == 0)
                {
                    Result = I;
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Views are called in registration order. Nothing is queued while an update is open;
        /// EndUpdate makes up for it with a single call.
        /// </summary>
        internal void NotifyViews()
        {
            Int32 I;

            if (FUpdateCount <= 0)
            {
                for (I = 0; I <= FViewList.Count - 1; I++)
                {
                    ((IErrorView)FViewList[I]).ErrorsUpdated();
                }
            }
        }

        internal TErrorInfo GetError(Int32 I)
        {
            return ((TErrorInfo)(FList[I]));
        }

        internal Int32 GetErrorCount()
        {
            return FList.Count;
        }

        /// <summary>
        /// Each seeker receives the time point, so it can tell an idle scan from an immediate one.
        /// </summary>
        internal void SeekErrors(TTimePoint TimePoint)
        {
            Int32 I;

            for (I = 0; I <= FSeekList.Count - 1; I++)
            {
                ((IErrorSeeker)FSeekList[I]).SeekErrors(TimePoint);
            }
        }

        /// <summary>
        /// The idle-events object is created without an owner and freed in Dispose. Idle seeking is
        /// on from the start.
        /// </summary>
        public TApplicationErrors()
            : base()
        {
            FList = new TObjectList();
            FViewList = new TInterfaceList();
            FSeekList = new TInterfaceList();
            FApplicationEvents = new CSharpApplicationEventsUnit.TCSharpApplicationEvents(null);
            FApplicationEvents.FOnIdle = ApplicationEventsIdle;
            FUpdateInIdle = true;
        }

        /// <summary>
        /// Frees the events object first, so no idle callback reaches the lists after they are
        /// freed. It then clears the shared instance so that GetInstance will create a new one.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                object __OverloadTemp1 = FApplicationEvents; Borland.Vcl.Units.SysUtils.FreeAndNil(ref __OverloadTemp1); FApplicationEvents = __OverloadTemp1 as CSharpApplicationEventsUnit.TCSharpApplicationEvents;
                object __OverloadTemp2 = FSeekList; Borland.Vcl.Units.SysUtils.FreeAndNil(ref __OverloadTemp2); FSeekList = __OverloadTemp2 as TInterfaceList;
                object __OverloadTemp3 = FViewList; Borland.Vcl.Units.SysUtils.FreeAndNil(ref __OverloadTemp3); FViewList = __OverloadTemp3 as TInterfaceList;
                object __OverloadTemp4 = FList; Borland.Vcl.Units.SysUtils.FreeAndNil(ref __OverloadTemp4); FList = __OverloadTemp4 as TObjectList;
                Units.RegisterApplicationErrorUnit.RegisterApplicationErrorInstance = null;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// The Self metaclass argument is not used; the instance lives in a static field of the
        /// unit.
        /// </summary>
        [Borland.Delphi.TMethod(4)]
        public static TApplicationErrors GetInstance(TApplicationErrorsMetaClass Self)
        {
            TApplicationErrors Result;

            if (Units.RegisterApplicationErrorUnit.RegisterApplicationErrorInstance == null)
            {
                Units.RegisterApplicationErrorUnit.RegisterApplicationErrorInstance = new TApplicationErrors();
            }
            Result = Units.RegisterApplicationErrorUnit.RegisterApplicationErrorInstance;
            return Result;
        }

        /// <summary>
        /// Adds an entry when ShowError is true and the GUID is not yet listed, and removes it when
        /// ShowError is false and the GUID is listed. Every other call changes nothing and notifies
        /// no one. Repeating a call with ShowError true for a listed GUID keeps the old text,
        /// group, command and data.
        /// </summary>
        public void UpdateErrorStatus(string ErrorGuid, string GroupId, bool ShowError, TValidationType TextType, 
            string Text, string Explanation, IExecuteCommand ExecuteCommand, object Data = null, bool OwnsData = false)
        {
            Int32 ErrorIndex;

            ErrorIndex = FindErrorIndex(ErrorGuid);
            if (ShowError)
            {
                if (ErrorIndex == -1)
                {
                    FList.Add(new TErrorInfo(ErrorGuid, GroupId, TextType, Text, Explanation, ExecuteCommand, Data, OwnsData));
                    NotifyViews();
                }
            }
            else
            {
                if (ErrorIndex != -1)
                {
                    FList.Delete(ErrorIndex);
                    NotifyViews();
                }
            }
        }

        /// <summary>
        /// Group names are compared with AnsiSameText, so case is ignored, unlike the ordinal GUID
        /// lookup in FindErrorIndex.
        /// </summary>
        public bool ErrorsExist(string GroupId)
        {
            bool Result = false;
            for (int i = 0; i < FList.Count; i++)
            {
                if (Borland.Vcl.Units.SysUtils.AnsiSameText((FList[i] as TErrorInfo).GroupId, GroupId))
                {
                    Result = true;
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Example: two BeginUpdate calls, three changes and one EndUpdate leave the count at 1 and
        /// notify no one. A second EndUpdate brings the count to 0 and sends one notification.
        /// </summary>
        public void BeginUpdate()
        {
            FUpdateCount++;
        }

        public void EndUpdate()
        {
            // The count never goes below zero. An EndUpdate without a matching BeginUpdate still
            // notifies.
            if (FUpdateCount > 0)
                FUpdateCount--;
            NotifyViews();
        }

        /// <summary>
        /// Only interface references are kept, so a view must unregister before it is freed, as
        /// TErrorViewFrame.Destroy does.
        /// </summary>
        public void RegisterView(IErrorView View)
        {
            FViewList.Add(View);
        }

        public void UnregisterView(IErrorView View)
        {
            FViewList.Remove(View);
        }

        public void RegisterSeeker(IErrorSeeker ErrorSeeker)
        {
            FSeekList.Add(ErrorSeeker);
        }

        public void UnregisterSeeker(IErrorSeeker ErrorSeeker)
        {
            FSeekList.Remove(ErrorSeeker);
        }

        /// <summary>
        /// Asks the seekers at once instead of waiting for the next idle.
        /// </summary>
        public void SeekErrors()
        {
            SeekErrors(TTimePoint.tpImmediate);
        }

        [Browsable(false)]
        public Int32 ErrorCount
        {
            get { return GetErrorCount(); }
        }

        [IndexerName("Errors"), Browsable(false)]
        public TErrorInfo this[Int32 I]
        {
            get { return GetError(I); }
        }

        /// <summary>
        /// Turning this off stops the idle-driven search; calling SeekErrors still works.
        /// </summary>
        [Browsable(false)]
        public bool UpdateInIdle
        {
            set { FUpdateInIdle = value; }
            get { return FUpdateInIdle; }
        }

        /// <summary>
        /// Free and the metaclass methods below forward to TObjectHelper, passing either this
        /// instance or the Self metaclass.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {

            return TObjectHelper.ClassType(this);
        }
        [Borland.Delphi.TMethod(4)]
        public static string ClassName(TApplicationErrorsMetaClass Self)
        {


            return TObjectHelper.ClassName(Self);
        }
        [Borland.Delphi.TMethod(4)]
        public static bool ClassNameIs(TApplicationErrorsMetaClass Self, string Name)
        {


            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [Borland.Delphi.TMethod(4)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TApplicationErrorsMetaClass Self)
        {


            return TObjectHelper.ClassParent(Self);
        }
        [Borland.Delphi.TMethod(4)]
        public static System.Type ClassInfo(TApplicationErrorsMetaClass Self)
        {


            return TObjectHelper.ClassInfo(Self);
        }
        [Borland.Delphi.TMethod(4)]
        public static bool InheritsFrom(TApplicationErrorsMetaClass Self, TClass AClass)
        {


            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [Borland.Delphi.TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(TApplicationErrorsMetaClass Self, string AName)
        {


            return TObjectHelper.MethodAddress(Self, AName);
        }
        [Borland.Delphi.TMethod(4)]
        public static string MethodName(TApplicationErrorsMetaClass Self, System.Reflection.MemberInfo ACode)
        {


            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress(string AName)
        {


            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }



    [TUnitName("RegisterApplicationErrorUnit")]
    public partial class TErrorInfo : IDisposable
    {
        protected internal bool Disposed_ = false;

        internal string FErrorGuid;
        internal string FGroupId;
        internal TValidationType FTextType;
        internal string FErrorText;
        internal string FExplanationText;
        internal IExecuteCommand FExecuteCommand;
        internal object FData;
        internal bool FOwnsData;

        /// <summary>
        /// Stores the arguments as given. Ownership of aData passes to the entry only when
        /// aOwnsData is true.
        /// </summary>
        public TErrorInfo(string aErrorGuid, string aGroupId, TValidationType aTextType, string aErrorText, 
            string aExplanationText, IExecuteCommand aExecuteCommand, object aData, bool aOwnsData)
            : base()
        {
            FErrorGuid = aErrorGuid;
            FGroupId = aGroupId;
            FTextType = aTextType;
            FErrorText = aErrorText;
            FExplanationText = aExplanationText;
            FExecuteCommand = aExecuteCommand;
            FData = aData;
            FOwnsData = aOwnsData;
        }

        /// <summary>
        /// Frees Data only when the entry owns it; a second call does nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                if (FOwnsData)
                {
                    TObjectHelper.Free(FData);
                }
                Disposed_ = true;
            }
        }

        [Browsable(false)]
        public string ErrorGuid
        {
            get { return FErrorGuid; }
        }

        [Browsable(false)]
        public string GroupId
        {
            set { FGroupId = value; }
            get { return FGroupId; }
        }

        [Browsable(false)]
        public TValidationType TextType
        {
            set { FTextType = value; }
            get { return FTextType; }
        }

        [Browsable(false)]
        public string ErrorText
        {
            set { FErrorText = value; }
            get { return FErrorText; }
        }

        [Browsable(false)]
        public string ExplanationText
        {
            set { FExplanationText = value; }
            get { return FExplanationText; }
        }

        [Browsable(false)]
        public IExecuteCommand ExecuteCommand
        {
            set { FExecuteCommand = value; }
            get { return FExecuteCommand; }
        }

        /// <summary>
        /// Replacing Data does not change FOwnsData. When the entry owns its data, Dispose frees
        /// whatever object Data holds at that time.
        /// </summary>
        [Browsable(false)]
        public object Data
        {
            set { FData = value; }
            get { return FData; }
        }

        /// <summary>
        /// These members forward to TObjectHelper in the same way as those of TApplicationErrors.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {

            return TObjectHelper.ClassType(this);
        }
        [Borland.Delphi.TMethod(4)]
        public static string ClassName(TErrorInfoMetaClass Self)
        {


            return TObjectHelper.ClassName(Self);
        }
        [Borland.Delphi.TMethod(4)]
        public static bool ClassNameIs(TErrorInfoMetaClass Self, string Name)
        {


            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [Borland.Delphi.TMethod(4)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TErrorInfoMetaClass Self)
        {


            return TObjectHelper.ClassParent(Self);
        }
        [Borland.Delphi.TMethod(4)]
        public static System.Type ClassInfo(TErrorInfoMetaClass Self)
        {


            return TObjectHelper.ClassInfo(Self);
        }
        [Borland.Delphi.TMethod(4)]
        public static bool InheritsFrom(TErrorInfoMetaClass Self, TClass AClass)
        {


            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [Borland.Delphi.TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(TErrorInfoMetaClass Self, string AName)
        {


            return TObjectHelper.MethodAddress(Self, AName);
        }
        [Borland.Delphi.TMethod(4)]
        public static string MethodName(TErrorInfoMetaClass Self, System.Reflection.MemberInfo ACode)
        {


            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress(string AName)
        {


            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }

    [TUnitName("RegisterApplicationErrorUnit")]
    public partial class TExecuteAction : IExecuteCommand
    {
        internal TAction FAction;

        /// <summary>
        /// Adapts a TAction to IExecuteCommand so it can serve as an error's command. The action is
        /// held by reference and may be null.
        /// </summary>
        public TExecuteAction(TAction Action)
            : base()
        {
            FAction = Action;
        }

        public void Execute()
        {
            // When the action is null, Execute does nothing.
            if (FAction != null)
                FAction.Execute();
        }

        /// <summary>
        /// These members forward to TObjectHelper with this instance or the Self metaclass.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {

            return TObjectHelper.ClassType(this);
        }
        [Borland.Delphi.TMethod(4)]
        public static string ClassName(TExecuteActionMetaClass Self)
        {


            return TObjectHelper.ClassName(Self);
        }
        [Borland.Delphi.TMethod(4)]
        public static bool ClassNameIs(TExecuteActionMetaClass Self, string Name)
        {


            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [Borland.Delphi.TMethod(4)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TExecuteActionMetaClass Self)
        {


            return TObjectHelper.ClassParent(Self);
        }
        [Borland.Delphi.TMethod(4)]
        public static System.Type ClassInfo(TExecuteActionMetaClass Self)
        {


            return TObjectHelper.ClassInfo(Self);
        }
        [Borland.Delphi.TMethod(4)]
        public static bool InheritsFrom(TExecuteActionMetaClass Self, TClass AClass)
        {


            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [Borland.Delphi.TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(TExecuteActionMetaClass Self, string AName)
        {


            return TObjectHelper.MethodAddress(Self, AName);
        }
        [Borland.Delphi.TMethod(4)]
        public static string MethodName(TExecuteActionMetaClass Self, System.Reflection.MemberInfo ACode)
        {


            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress(string AName)
        {


            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
