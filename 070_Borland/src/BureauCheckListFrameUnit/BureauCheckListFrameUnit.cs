/*
 * Holds two plain data classes. TOperationType keeps an id, a boolean flag and a name, set
 * together by its constructor. TBureauChecklistSettings keeps a client GUID, a start and end date,
 * a user and a caller app behind pass-through properties. Both classes also offer Delphi-style
 * TObject members that forward to TObjectHelper. Each static constructor first forces the static
 * initializer of Units.BureauCheckListFrameUnit to run, so that unit-level setup is done before
 * either class is used.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BureauServerNetToComAPI;

namespace BureauCheckListFrameUnit
{
    [TUnitName("BureauCheckListFrameUnit")]
    public partial class TOperationType
    {
        /// <summary>
        /// The fields are public and writable, so values set by the constructor can be changed
        /// later by any caller.
        /// </summary>
        public Int32 Id;
        /// <summary>
        /// Set from aPeriodBound in the constructor; nothing in this class reads it.
        /// </summary>
        public Boolean PeriodBound;
        public string Name;

        /// <summary>
        /// Copies the three arguments into the fields without any checks; a null aName is stored as
        /// it is.
        /// </summary>
        public TOperationType(Int32 aId, Boolean aPeriodBound, [In] string aName)
            : base()
        {
            Id = aId;
            PeriodBound = aPeriodBound;
            Name = aName;
        }

        /// <summary>
        /// Delphi-style release call that hands the instance to TObjectHelper.Free; the class holds
        /// no resources of its own.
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

        /// <summary>
        /// Class functions get their class reference as the explicit Self parameter instead of an
        /// instance, and pass it unchanged to TObjectHelper.
        /// </summary>
        [TMethod(TMethodKind.ClassFunction)]
        public static System.String ClassName(TOperationType.dj Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(TMethodKind.ClassFunction)]
        public static System.Boolean ClassNameIs(TOperationType.dj Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(TMethodKind.ClassFunction)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TOperationType.dj Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(TMethodKind.ClassFunction)]
        public static System.Type ClassInfo(TOperationType.dj Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(TMethodKind.ClassFunction)]
        public static System.Boolean InheritsFrom(TOperationType.dj Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(TMethodKind.ClassFunction)]
        public static System.Reflection.MemberInfo MethodAddress(TOperationType.dj Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(TMethodKind.ClassFunction)]
        public static System.String MethodName(TOperationType.dj Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Instance-level lookups like this one pass this, not a class reference, to the helper.
        /// </summary>
        public System.Object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the unit class's static constructor before TOperationType is first used. The
        /// runtime runs a class constructor at most once, so repeated calls from several types are
        /// harmless.
        /// </summary>
        static TOperationType()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.BureauCheckListFrameUnit).TypeHandle);
        }
    }

    [TUnitName("BureauCheckListFrameUnit")]
    public partial class TBureauChecklistSettings
    {
        /// <summary>
        /// The backing fields are internal, so code in the same assembly can set them directly and
        /// skip the properties; the properties add no checks anyway.
        /// </summary>
        internal System.String FClientGuid;
        internal Borland.Delphi.TDateTime FStartDate;
        internal Borland.Delphi.TDateTime FEndDate;
        internal System.String FUser;
        internal TBureauCallerApp FCallerApp;

        /// <summary>
        /// Only CallerApp gets an explicit start value, bcaUnknown, so a caller that never sets it
        /// can still be told apart; ClientGuid and User stay null until assigned.
        /// </summary>
        public TBureauChecklistSettings()
        {
            CallerApp = TBureauCallerApp.bcaUnknown;
        }

        /// <summary>
        /// Browsable(false) keeps these properties out of design-time property grids; get and set
        /// simply read and write the backing field.
        /// </summary>
        [Browsable(false)]
        public System.String ClientGuid
        {
            get { return FClientGuid; }
            set { FClientGuid = value; }
        }

        [Browsable(false)]
        public System.String User
        {
            get { return FUser; }
            set { FUser = value; }
        }

        /// <summary>
        /// StartDate and EndDate are not checked against each other, so an EndDate earlier than
        /// StartDate is accepted.
        /// </summary>
        [Browsable(false)]
        public Borland.Delphi.TDateTime StartDate
        {
            get { return FStartDate; }
            set { FStartDate = value; }
        }

        [Browsable(false)]
        public Borland.Delphi.TDateTime EndDate
        {
            get { return FEndDate; }
            set { FEndDate = value; }
        }

        [Browsable(false)]
        public TBureauCallerApp CallerApp
        {
            get { return FCallerApp; }
            set { FCallerApp = value; }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Same forwarding pattern as in TOperationType, using this class's own Self parameter
        /// type.
        /// </summary>
        [TMethod(TMethodKind.ClassFunction)]
        public static System.String ClassName(TBureauChecklistSettings.dk Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(TMethodKind.ClassFunction)]
        public static System.Boolean ClassNameIs(TBureauChecklistSettings.dk Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(TMethodKind.ClassFunction)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TBureauChecklistSettings.dk Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(TMethodKind.ClassFunction)]
        public static System.Type ClassInfo(TBureauChecklistSettings.dk Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(TMethodKind.ClassFunction)]
        public static System.Boolean InheritsFrom(TBureauChecklistSettings.dk Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(TMethodKind.ClassFunction)]
        public static System.Reflection.MemberInfo MethodAddress(TBureauChecklistSettings.dk Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(TMethodKind.ClassFunction)]
        public static System.String MethodName(TBureauChecklistSettings.dk Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public System.Object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Makes sure unit initialization has run before the settings class is first touched, just
        /// like the static constructor of TOperationType.
        /// </summary>
        static TBureauChecklistSettings()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.BureauCheckListFrameUnit).TypeHandle);
        }
    }
} // namespace BureauCheckListFrameUnit
