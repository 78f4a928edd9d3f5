/*
 * Defines the exception type EAbortSaveData and the value type TNodeSettingsFrameData. The
 * exception carries Delphi-style class functions and TObject members, and each one forwards to
 * ExceptionHelper or TObjectHelper with the class reference or the instance. The struct only holds
 * node settings: flags, a TNoPageBreak value and strings, with no behaviour of its own.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SortedObjectListUnit;

namespace DocumentGeneratorTypes
{
    [TUnitName("DocumentGeneratorTypes")]
    public partial class EAbortSaveData : System.Exception
    {
        /// <summary>
        /// Each class function receives the metaclass as Self and passes it on unchanged, so the
        /// class that is built is the one Self names. The result is typed only as System.Exception,
        /// and callers must cast it to reach EAbortSaveData members.
        /// </summary>
        [TMethod(TMethodKind.mkClassFunction)]
        public static System.Exception CreateFmt(MetaClass Self, [In] string Msg, [In] params object[] Args)
        {
            return ExceptionHelper.CreateFmt(Self, Msg, Args);
        }
      
        [TMethod(TMethodKind.mkClassFunction)]
        public static System.Exception CreateHelp(MetaClass Self, [In] string Msg, int AHelpContext)
        {
            return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
        }
      
        [TMethod(TMethodKind.mkClassFunction)]
        public static System.Exception CreateFmtHelp(MetaClass Self, [In] string Msg, [In] object[] Args, int AHelpContext)
        {
            return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
        }
      
        [TMethod(TMethodKind.mkClassFunction)]
        public static System.Exception CreateRes(MetaClass Self, [In] string Msg)
        {
            return ExceptionHelper.CreateRes(Self, Msg);
        }
      
        [TMethod(TMethodKind.mkClassFunction)]
        public static System.Exception CreateResFmt(MetaClass Self, [In] string Msg, [In] params object[] Args)
        {
            return ExceptionHelper.CreateResFmt(Self, Msg, Args);
        }

        /// <summary>
        /// Free adds no cleanup here and only forwards to TObjectHelper.Free.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        /// <summary>
        /// These reflection-style members pass this or Self straight to TObjectHelper, so their
        /// results come entirely from that helper.
        /// </summary>
        public TClass ClassType() { return TObjectHelper.ClassType(this);}
        [TMethod(TMethodKind.mkClassFunction)] public static string ClassName(MetaClass Self) { return TObjectHelper.ClassName(Self); }
        [TMethod(TMethodKind.mkClassFunction)] public static bool ClassNameIs(MetaClass Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
        [TMethod(TMethodKind.mkClassFunction)] public static TClass ClassParent(MetaClass Self) { return TObjectHelper.ClassParent(Self); }
        [TMethod(TMethodKind.mkClassFunction)] public static System.Type ClassInfo(MetaClass Self) { return TObjectHelper.ClassInfo(Self); }
        [TMethod(TMethodKind.mkClassFunction)] public static bool InheritsFrom(MetaClass Self, TClass AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
        [TMethod(TMethodKind.mkClassFunction)] public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
        [TMethod(TMethodKind.mkClassFunction)] public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
        public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }

        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

        /// <summary>
        /// The three constructors pass the message and inner exception directly to
        /// System.Exception, so they can also be used with a plain throw.
        /// </summary>
        public EAbortSaveData()
        {
        }

        public EAbortSaveData(string message) : base(message)
        {
        }

        public EAbortSaveData(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// With LayoutKind.Auto the runtime chooses the field order, so this struct cannot be marshaled
    /// to unmanaged code.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    [TUnitName("DocumentGeneratorTypes")]
    public struct TNodeSettingsFrameData
    {
        /// <summary>
        /// A default instance has every flag false and every string null, not empty. Assigning the
        /// struct copies all of its fields.
        /// </summary>
        public bool StartWithPageBreak;
        public bool ResetSumFields;
        public bool ResetSubTotalSumFields;
        public TNoPageBreak NoPageBreak;
        public string Condition;
        public string LoopAddress;
        public bool AnythingInFields;
        public string ExcludedDocumentKind;
    }
}
