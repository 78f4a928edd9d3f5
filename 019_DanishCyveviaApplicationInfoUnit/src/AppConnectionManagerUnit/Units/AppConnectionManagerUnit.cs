/*
 * Declares shared types for application connections: a connector interface, callback delegates, a
 * command status enumeration and byte-based document type enumerations for three countries. It
 * also runs this unit's start and end code. The static constructor forces the class constructors
 * of the units it depends on in a fixed order, passes Finalization to a System routine and then
 * calls the empty Initialization. Finalization frees TApplicationConnectionManager.FInstance. Each
 * nested descriptor class stores one instance of itself in a static field and then forces the
 * described type's class constructor; its instance constructor records that type's handle, and its
 * __n44d8890f883820620ec58307 overloads create instances through the matching constructors.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace AppConnectionManagerUnit.Units
{
    /// <summary>
    /// Holds only static members: the start and end code of this unit.
    /// </summary>
    public sealed class AppConnectionManagerUnit
    {
        /// <summary>
        /// Runs once, before the class is first used, and performs the steps below in this order;
        /// Initialization runs only after all of them.
        /// </summary>
        static AppConnectionManagerUnit()
        {
            // This type's own class constructor is already running on this thread, so the runtime
            // returns from this call without running it a second time.
            RuntimeHelpers.RunClassConstructor(typeof(AppConnectionManagerUnit).TypeHandle);
            // RuntimeHelpers.RunClassConstructor runs a type's static constructor at most once.
            // Listing these types makes the static setup of System, Classes and SysUtils, then
            // each unit below, finish before Initialization, in exactly this order. A unit that
            // was already set up elsewhere is passed over without effect.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // Project units are interleaved with library units here, so moving a line changes
            // which static setup runs first.
            RuntimeHelpers.RunClassConstructor(typeof(EventObserverUnit.Units.EventObserverUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AppCommandsUnit.Units.AppCommandsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AppCommandInstanceUnit.Units.AppCommandInstanceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ShellAPI).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ApplicationConnectionStrings.Units.ApplicationConnectionStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SimpleObjects.Units.SimpleObjects).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PeriodDescriptionUnit.Units.PeriodDescriptionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WelveDor.Units.WelveDor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(tiTigerConnectionUnit.Units.tiTigerConnectionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AppConnectionUtilsUnit.Units.AppConnectionUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExecuteExternalUnit.Units.ExecuteExternalUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FsLibExe.Units.FsLibExe).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActiveX).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TigerCommandLineParametersUnit.Units.TigerCommandLineParametersUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            // Finalization is handed over as a method group before Initialization runs, so the
            // handover has already happened even if code added to Initialization throws.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
            // Initialization has an empty body, so in practice the static constructor ends after
            // the call above.
            Initialization();
        }

        /// <summary>
        /// Frees the single TApplicationConnectionManager held in FInstance and leaves the field
        /// null, so a later reader finds no instance rather than a freed one.
        /// </summary>
        public static void Finalization()
        {
            // FreeAndNil takes a ref object, and a field typed TApplicationConnectionManager
            // cannot be passed by ref as object. The value therefore goes through this local and
            // is written back afterwards.
            object instance = TApplicationConnectionManager.FInstance;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref instance);
            // After FreeAndNil the local is null, a cast of null succeeds, and the field is
            // cleared. Without this write-back, FInstance would keep pointing at the freed object.
            TApplicationConnectionManager.FInstance = (TApplicationConnectionManager)instance;
        }

        /// <summary>
        /// Called last from the static constructor. It does nothing, but code added here runs after
        /// every unit forced above has been set up.
        /// </summary>
        public static void Initialization()
        {
        }

    }

}
namespace AppConnectionManagerUnit
{
    /// <summary>
    /// Contract for talking to the connection server: register with id, version, admin login id and
    /// an events sink, fetch the connection, and unregister. Unregistering takes only id and
    /// version, so those two values must be enough to identify what was registered.
    /// </summary>
    [TUnitName("AppConnectionManagerUnit")]
    public interface IAppConnectionServerConnector
    {
        /// <summary>
        /// Returns an IApplicationConnection from the AppConnectionServerNetToComAPI namespace; the
        /// implementer decides how it is obtained.
        /// </summary>
        global::AppConnectionServerNetToComAPI.IApplicationConnection GetApplicationConnection();
        /// <summary>
        /// ApplicationConnectionEvents is the callback object handed to the server together with
        /// the three identity strings.
        /// </summary>
        void RegisterApplication(string ApplicationId, string ApplicationVersion, string AdminLoginId, global::AppConnectionServerNetToComAPI.IApplicationConnectionEvents ApplicationConnectionEvents);
        void UnregisterApplication(string ApplicationId, string ApplicationVersion);
    }
    /// <summary>
    /// Takes and returns nothing, so a handler can only add commands through state it already
    /// holds.
    /// </summary>
    [TUnitName("AppConnectionManagerUnit")]
    public delegate void TAddCommandsEvent();
    [TUnitName("AppConnectionManagerUnit")]
    public delegate bool TEmptyApplicationInstanceCallback();
    /// <summary>
    /// The only callback here that receives an argument: the TApplicationCommandInstance being
    /// tested. Its bool result is the answer for that one instance.
    /// </summary>
    [TUnitName("AppConnectionManagerUnit")]
    public delegate bool TMatchingCommandCallback(global::AppCommandInstanceUnit.TApplicationCommandInstance CommandInstance);
    [TUnitName("AppConnectionManagerUnit")]
    public delegate bool TMultipleInstanceApplicationCallback();
}
namespace AppConnectionUtilsUnit
{
    /// <summary>
    /// Stored in one byte. csUndefined is 0 and is therefore the value of an unset field. The two
    /// csOk values are 1 and 2, and the seven csNotOk values follow as 3 to 9, so any status above
    /// 2 is one of the csNotOk reasons; csNotOkWrongAdminLoginId is 9.
    /// </summary>
    [TUnitName("AppConnectionUtilsUnit")]
    public enum TCommandStatus : byte
    {
        csUndefined,
        csOkCanBeExecuted,
        csOkMatchesCurrentDocument,
        csNotOkNotMatching,
        csNotOkMatchesButInstanceOccupied,
        csNotOkSingleInstanceOccupied,
        csNotOkWrongInstance,
        csNotOkWrongApplicationId,
        csNotOkWrongApplicationVersion,
        csNotOkWrongAdminLoginId
    }

}
namespace DanishCyveviaApplicationInfoUnit
{
    /// <summary>
    /// Only dtUndefined (0) shares a value with the Norwegian and Swedish enumerations. A Danish
    /// value cast to TNorwegianDocumentType lands on no named member; for example,
    /// dtIncomeTaxReturn is 17.
    /// </summary>
    [TUnitName("DanishCyveviaApplicationInfoUnit")]
    public enum TDanishDocumentType : byte
    {
        dtUndefined,
        /// <summary>
        /// Fixed at 16, so the following members count on: dtIncomeTaxReturn 17, dtAudit 18,
        /// dtDocument 19, dtPreliminaryIncomeTaxReturn 20, dtPersonligtRegnskab 21. Values 1 to 15
        /// have no Danish name, which keeps these numbers apart from the Swedish 1 to 10 and the
        /// Norwegian 11 to 15.
        /// </summary>
        dtFinancialStatements = 16,
        dtIncomeTaxReturn,
        dtAudit,
        dtDocument,
        dtPreliminaryIncomeTaxReturn,
        dtPersonligtRegnskab
    }

}
namespace NorwegianCyveviaApplicationInfoUnit
{
    [TUnitName("NorwegianCyveviaApplicationInfoUnit")]
    public enum TNorwegianDocumentType : byte
    {
        dtUndefined,
        /// <summary>
        /// Fixed at 11, so dtIncomeTaxReturn is 12, dtAudit 13, dtDocument 14 and dtConsolidation
        /// 15, ending just below the Danish start at 16.
        /// </summary>
        dtFinancialStatements = 11,
        dtIncomeTaxReturn,
        dtAudit,
        dtDocument,
        dtConsolidation
    }

}
namespace SwedishCyveviaApplicationInfoUnit
{
    /// <summary>
    /// No member has an explicit number, so values run 0 to 10 in declaration order:
    /// dtFinancialStatements 1, dtIncomeTaxReturn 3, dtAudit 7, dtConsolidation 10. Inserting a
    /// member in the middle shifts every later value. The top value, 10, is one below the Norwegian
    /// start at 11.
    /// </summary>
    [TUnitName("SwedishCyveviaApplicationInfoUnit")]
    public enum TSwedishDocumentType : byte
    {
        dtUndefined,
        dtFinancialStatements,
        dtPreliminaryFinancialStatements,
        dtIncomeTaxReturn,
        dtPreliminaryIncomeTaxReturn,
        dtTaxAndFeeNotification,
        dtAdjustmentApplication,
        dtAudit,
        dtDocument,
        dtTransactionAnalysis,
        dtConsolidation
    }

}
namespace AppConnectionUtilsUnit
{
    [TUnitName("AppConnectionUtilsUnit")]
    public partial class TAppConnectionUtils
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class a : __na21253d601aa31a4612b438b
        {
            /// <summary>
            /// The handle names the class this descriptor stands for; the factory below creates
            /// instances of that same class.
            /// </summary>
            public a() => FInstanceTypeHandle = typeof(TAppConnectionUtils).TypeHandle;

            /// <summary>
            /// Runs once before a is first used. It publishes the single descriptor in az and then
            /// forces TAppConnectionUtils's class constructor, so that constructor already finds az
            /// set.
            /// </summary>
            static a()
            {
                az = new TAppConnectionUtils.a();
                RuntimeHelpers.RunClassConstructor(typeof(TAppConnectionUtils).TypeHandle);
            }

            /// <summary>
            /// Returns the new TAppConnectionUtils typed as object, so callers must cast it.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() => new global::AppConnectionUtilsUnit.TAppConnectionUtils();
        }

    }

}
namespace AppCommandInstanceUnit
{
    [TUnitName("AppCommandInstanceUnit")]
    public partial class TApplicationCommandInstance
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class b : __na21253d601aa31a4612b438b
        {
            public b() => FInstanceTypeHandle = typeof(TApplicationCommandInstance).TypeHandle;

            static b()
            {
                // The TApplicationCommandInstance descriptor goes into ba before that class's own
                // class constructor is forced.
                ba = new TApplicationCommandInstance.b();
                RuntimeHelpers.RunClassConstructor(typeof(TApplicationCommandInstance).TypeHandle);
            }

            /// <summary>
            /// Nineteen parameters; this is the only overload that takes process id, process status
            /// and admin login id. aIsHandled defaults to default(WordBool), so callers can pass 18
            /// arguments.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([In] string aApplicationId, [In] string aApplicationVersion, int aProcessId, int aProcessStatus, string aAdminLoginId, string aCommandStr, string aDirectiveStr, string aClientGuid, string aFiscalYear, string aOperationPeriod, string aFilePath, string aNewFileFolderPath, int aOperationTypeId, string aAdminSignature, string aAdminPassword, int aServiceId, int aStageId, string aSessionId, WordBool aIsHandled = default(WordBool)) => new global::AppCommandInstanceUnit.TApplicationCommandInstance(aApplicationId, aApplicationVersion, aProcessId, aProcessStatus, aAdminLoginId, aCommandStr, aDirectiveStr, aClientGuid, aFiscalYear, aOperationPeriod, aFilePath, aNewFileFolderPath, aOperationTypeId, aAdminSignature, aAdminPassword, aServiceId, aStageId, aSessionId, aIsHandled);
            /// <summary>
            /// Sixteen parameters, without process id, process status or admin login id. aIsHandled
            /// is optional here too, so 15 arguments are enough.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([In] string aApplicationId, [In] string aApplicationVersion, [In] string aCommandStr, [In] string aDirectiveStr, [In] string aClientGuid, [In] string aFiscalYear, [In] string aOperationPeriod, [In] string aFilePath, [In] string aNewFileFolderPath, int aOperationTypeId, string aAdminSignature, string aAdminPassword, int aServiceId, int aStageId, string aSessionId, WordBool aIsHandled = default(WordBool)) => new global::AppCommandInstanceUnit.TApplicationCommandInstance(aApplicationId, aApplicationVersion, aCommandStr, aDirectiveStr, aClientGuid, aFiscalYear, aOperationPeriod, aFilePath, aNewFileFolderPath, aOperationTypeId, aAdminSignature, aAdminPassword, aServiceId, aStageId, aSessionId, aIsHandled);
            /// <summary>
            /// Shortest form with arguments: only application id, version, command string and
            /// directive string are passed on.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([In] string aApplicationId, [In] string aApplicationVersion, [In] string aCommandStr, [In] string aDirectiveStr) => new global::AppCommandInstanceUnit.TApplicationCommandInstance(aApplicationId, aApplicationVersion, aCommandStr, aDirectiveStr);
            /// <summary>
            /// All four overloads share one name and differ only in their parameters, so the
            /// argument list alone chooses which constructor runs.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() => new global::AppCommandInstanceUnit.TApplicationCommandInstance();
        }

    }

}
namespace AppCommandsUnit
{
    [TUnitName("AppCommandsUnit")]
    public partial class TApplicationCommandBase
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class c : __na21253d601aa31a4612b438b
        {
            /// <summary>
            /// Describes TApplicationCommandBase. Its static field bb is the parent link that ah
            /// uses.
            /// </summary>
            public c() => FInstanceTypeHandle = typeof(TApplicationCommandBase).TypeHandle;

            static c()
            {
                bb = new TApplicationCommandBase.c();
                RuntimeHelpers.RunClassConstructor(typeof(TApplicationCommandBase).TypeHandle);
            }

            /// <summary>
            /// aCloseDialog is the only argument that is not a string; all three are passed
            /// unchanged to the constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([In] string aApplicationId, [In] string aCommandStr, bool aCloseDialog) => new global::AppCommandsUnit.TApplicationCommandBase(aApplicationId, aCommandStr, aCloseDialog);
        }

    }

    [TUnitName("AppCommandsUnit")]
    public partial class TApplicationCommands : IDisposable
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class d : __na21253d601aa31a4612b438b
        {
            public d() => FInstanceTypeHandle = typeof(TApplicationCommands).TypeHandle;

            static d()
            {
                // The TApplicationCommands descriptor is kept in bc.
                bc = new TApplicationCommands.d();
                RuntimeHelpers.RunClassConstructor(typeof(TApplicationCommands).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::AppCommandsUnit.TApplicationCommands();
        }

        internal partial class TQueuedCommand : IDisposable
        {
            [ComVisible(false)]
            [CLSCompliant(false)]
            public partial class ag : __na21253d601aa31a4612b438b
            {
                /// <summary>
                /// TQueuedCommand is internal, but its descriptor ag is public and records the
                /// handle in the same way as the others.
                /// </summary>
                public ag() => FInstanceTypeHandle = typeof(TApplicationCommands.TQueuedCommand).TypeHandle;

                static ag()
                {
                    cg = new TApplicationCommands.TQueuedCommand.ag();
                    RuntimeHelpers.RunClassConstructor(typeof(TApplicationCommands.TQueuedCommand).TypeHandle);
                }

                /// <summary>
                /// A queued command is built from an existing command instance, a
                /// TExecuteCommandProcedure and the close-dialog flag, all passed through
                /// unchanged.
                /// </summary>
                public virtual object __n44d8890f883820620ec58307(global::AppCommandInstanceUnit.TApplicationCommandInstance aCommandInstance, TApplicationCommands.TExecuteCommandProcedure aExecute, bool aCloseDialog) => new TApplicationCommands.TQueuedCommand(aCommandInstance, aExecute, aCloseDialog);
            }

        }

        internal partial class TErrorDialogOpenCommand : TApplicationCommandBase
        {
            [ComVisible(false)]
            [CLSCompliant(false)]
            public partial class ah : global::AppCommandsUnit.TApplicationCommandBase.c
            {
                /// <summary>
                /// ah derives from c, so c's instance constructor runs first and writes the
                /// TApplicationCommandBase handle. The assignment below then replaces it with the
                /// TErrorDialogOpenCommand handle.
                /// </summary>
                public ah()
                {
                    FInstanceTypeHandle = typeof(TApplicationCommands.TErrorDialogOpenCommand).TypeHandle;
                    // Links to bb, the descriptor of TApplicationCommandBase, which matches
                    // TErrorDialogOpenCommand's base class.
                    FClassParent = global::AppCommandsUnit.TApplicationCommandBase.c.bb;
                }

                static ah()
                {
                    ch = new TApplicationCommands.TErrorDialogOpenCommand.ah();
                    RuntimeHelpers.RunClassConstructor(typeof(TApplicationCommands.TErrorDialogOpenCommand).TypeHandle);
                }

                public virtual object __n44d8890f883820620ec58307() => new global::AppCommandsUnit.TApplicationCommands.TErrorDialogOpenCommand();
            }

        }

    }

}
namespace ApplicationDataUnit
{
    [TUnitName("ApplicationDataUnit")]
    public partial class TApplicationData
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class e : __na21253d601aa31a4612b438b
        {
            public e() => FInstanceTypeHandle = typeof(TApplicationData).TypeHandle;

            static e()
            {
                // bd holds the TApplicationData descriptor.
                bd = new TApplicationData.e();
                RuntimeHelpers.RunClassConstructor(typeof(TApplicationData).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::ApplicationDataUnit.TApplicationData();
        }

    }

    [TUnitName("ApplicationDataUnit")]
    public partial class TApplicationDataList : TObjectList
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class f : TObjectList.__nbc038c68219c841419d8eb42
        {
            /// <summary>
            /// f derives from TObjectList's descriptor rather than the common base, matching
            /// TApplicationDataList deriving from TObjectList.
            /// </summary>
            public f()
            {
                FInstanceTypeHandle = typeof(TApplicationDataList).TypeHandle;
                // The parent link is the TObjectList descriptor held in
                // __nb235c1e93c71e7796b98d39c, not one of this unit's descriptors.
                FClassParent = global::Borland.Vcl.TObjectList.__nbc038c68219c841419d8eb42.__nb235c1e93c71e7796b98d39c;
            }

            static f()
            {
                be = new TApplicationDataList.f();
                RuntimeHelpers.RunClassConstructor(typeof(TApplicationDataList).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::ApplicationDataUnit.TApplicationDataList();
            /// <summary>
            /// Passes AOwnsObjects straight to the matching TApplicationDataList constructor; the
            /// parameterless overload above leaves that choice to its own constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(bool AOwnsObjects) => new global::ApplicationDataUnit.TApplicationDataList(AOwnsObjects);
        }

    }

}
namespace WelveDor
{
    [TUnitName("WelveDor")]
    public partial class TCyveviaApplications : IDisposable
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class g : __na21253d601aa31a4612b438b
        {
            /// <summary>
            /// Descriptor for TCyveviaApplications.
            /// </summary>
            public g() => FInstanceTypeHandle = typeof(TCyveviaApplications).TypeHandle;

            static g()
            {
                // bf receives the TCyveviaApplications descriptor before that class's class
                // constructor is forced.
                bf = new TCyveviaApplications.g();
                RuntimeHelpers.RunClassConstructor(typeof(TCyveviaApplications).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::WelveDor.TCyveviaApplications();
        }

    }

    [TUnitName("WelveDor")]
    public partial class TCyveviaApplicationInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class h : __na21253d601aa31a4612b438b
        {
            /// <summary>
            /// h describes TCyveviaApplicationInfo, the base class of both the Norwegian and the
            /// Danish country classes.
            /// </summary>
            public h() => FInstanceTypeHandle = typeof(TCyveviaApplicationInfo).TypeHandle;

            static h()
            {
                // bg is the parent that both p and w link to.
                bg = new TCyveviaApplicationInfo.h();
                RuntimeHelpers.RunClassConstructor(typeof(TCyveviaApplicationInfo).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::WelveDor.TCyveviaApplicationInfo();
        }

    }

}
namespace SwedishCyveviaApplicationInfoUnit
{
    [TUnitName("SwedishCyveviaApplicationInfoUnit")]
    public partial class TSwedishBokslut : TSwedishCyveviaApplicationInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class i : global::SwedishCyveviaApplicationInfoUnit.TSwedishCyveviaApplicationInfo.ab
        {
            /// <summary>
            /// Swedish descriptors i to n all link to cb, the descriptor of their common base
            /// TSwedishCyveviaApplicationInfo. Each one stores its own type handle.
            /// </summary>
            public i()
            {
                // ab's constructor has already run when this body starts, so this assignment
                // replaces the handle it set.
                FInstanceTypeHandle = typeof(TSwedishBokslut).TypeHandle;
                FClassParent = global::SwedishCyveviaApplicationInfoUnit.TSwedishCyveviaApplicationInfo.ab.cb;
            }

            static i()
            {
                // bh holds the only TSwedishBokslut descriptor this static constructor creates; j
                // to n repeat the pattern into bi to bm.
                bh = new TSwedishBokslut.i();
                RuntimeHelpers.RunClassConstructor(typeof(TSwedishBokslut).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::SwedishCyveviaApplicationInfoUnit.TSwedishBokslut();
        }

    }

    [TUnitName("SwedishCyveviaApplicationInfoUnit")]
    public partial class TSwedishSkatt : TSwedishCyveviaApplicationInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class j : global::SwedishCyveviaApplicationInfoUnit.TSwedishCyveviaApplicationInfo.ab
        {
            public j()
            {
                FInstanceTypeHandle = typeof(TSwedishSkatt).TypeHandle;
                FClassParent = global::SwedishCyveviaApplicationInfoUnit.TSwedishCyveviaApplicationInfo.ab.cb;
            }

            static j()
            {
                // bi holds the TSwedishSkatt descriptor.
                bi = new TSwedishSkatt.j();
                RuntimeHelpers.RunClassConstructor(typeof(TSwedishSkatt).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::SwedishCyveviaApplicationInfoUnit.TSwedishSkatt();
        }

    }

    [TUnitName("SwedishCyveviaApplicationInfoUnit")]
    public partial class TSwedishRevision : TSwedishCyveviaApplicationInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class k : global::SwedishCyveviaApplicationInfoUnit.TSwedishCyveviaApplicationInfo.ab
        {
            public k()
            {
                FInstanceTypeHandle = typeof(TSwedishRevision).TypeHandle;
                FClassParent = global::SwedishCyveviaApplicationInfoUnit.TSwedishCyveviaApplicationInfo.ab.cb;
            }

            static k()
            {
                // bj holds the TSwedishRevision descriptor.
                bj = new TSwedishRevision.k();
                RuntimeHelpers.RunClassConstructor(typeof(TSwedishRevision).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::SwedishCyveviaApplicationInfoUnit.TSwedishRevision();
        }

    }

    [TUnitName("SwedishCyveviaApplicationInfoUnit")]
    public partial class TSwedishDokument : TSwedishCyveviaApplicationInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class l : global::SwedishCyveviaApplicationInfoUnit.TSwedishCyveviaApplicationInfo.ab
        {
            public l()
            {
                FInstanceTypeHandle = typeof(TSwedishDokument).TypeHandle;
                FClassParent = global::SwedishCyveviaApplicationInfoUnit.TSwedishCyveviaApplicationInfo.ab.cb;
            }

            static l()
            {
                // bk holds the TSwedishDokument descriptor.
                bk = new TSwedishDokument.l();
                RuntimeHelpers.RunClassConstructor(typeof(TSwedishDokument).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::SwedishCyveviaApplicationInfoUnit.TSwedishDokument();
        }

    }

    [TUnitName("SwedishCyveviaApplicationInfoUnit")]
    public partial class TSwedishTransaktionsanalys : TSwedishCyveviaApplicationInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class m : global::SwedishCyveviaApplicationInfoUnit.TSwedishCyveviaApplicationInfo.ab
        {
            public m()
            {
                FInstanceTypeHandle = typeof(TSwedishTransaktionsanalys).TypeHandle;
                FClassParent = global::SwedishCyveviaApplicationInfoUnit.TSwedishCyveviaApplicationInfo.ab.cb;
            }

            static m()
            {
                // bl holds the TSwedishTransaktionsanalys descriptor.
                bl = new TSwedishTransaktionsanalys.m();
                RuntimeHelpers.RunClassConstructor(typeof(TSwedishTransaktionsanalys).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::SwedishCyveviaApplicationInfoUnit.TSwedishTransaktionsanalys();
        }

    }

    [TUnitName("SwedishCyveviaApplicationInfoUnit")]
    public partial class TSwedishKoncern : TSwedishCyveviaApplicationInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class n : global::SwedishCyveviaApplicationInfoUnit.TSwedishCyveviaApplicationInfo.ab
        {
            public n()
            {
                FInstanceTypeHandle = typeof(TSwedishKoncern).TypeHandle;
                FClassParent = global::SwedishCyveviaApplicationInfoUnit.TSwedishCyveviaApplicationInfo.ab.cb;
            }

            static n()
            {
                // bm holds the TSwedishKoncern descriptor.
                bm = new TSwedishKoncern.n();
                RuntimeHelpers.RunClassConstructor(typeof(TSwedishKoncern).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::SwedishCyveviaApplicationInfoUnit.TSwedishKoncern();
        }

    }

}
namespace NorwegianCyveviaApplicationInfoUnit
{
    [TUnitName("NorwegianCyveviaApplicationInfoUnit")]
    public partial class TNorwegianBokslut : TNorwegianCyveviaApplicationInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class o : global::NorwegianCyveviaApplicationInfoUnit.TNorwegianCyveviaApplicationInfo.p
        {
            public o()
            {
                // The chain for TNorwegianBokslut runs o, then p's bo, then h's bg.
                FInstanceTypeHandle = typeof(TNorwegianBokslut).TypeHandle;
                // Reads bo, which p's static constructor fills in.
                FClassParent = global::NorwegianCyveviaApplicationInfoUnit.TNorwegianCyveviaApplicationInfo.p.bo;
            }

            static o()
            {
                bn = new TNorwegianBokslut.o();
                RuntimeHelpers.RunClassConstructor(typeof(TNorwegianBokslut).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::NorwegianCyveviaApplicationInfoUnit.TNorwegianBokslut();
        }

    }

    [TUnitName("NorwegianCyveviaApplicationInfoUnit")]
    public partial class TNorwegianCyveviaApplicationInfo : global::WelveDor.TCyveviaApplicationInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class p : global::WelveDor.TCyveviaApplicationInfo.h
        {
            /// <summary>
            /// Country base descriptor. Its parent link matches the base class
            /// TCyveviaApplicationInfo, so the descriptor chain mirrors the class hierarchy.
            /// </summary>
            public p()
            {
                // In p itself the handle is TNorwegianCyveviaApplicationInfo. o and q to u derive
                // from p, so each of their constructors runs after this one and replaces the
                // handle with its own subclass.
                FInstanceTypeHandle = typeof(TNorwegianCyveviaApplicationInfo).TypeHandle;
                FClassParent = global::WelveDor.TCyveviaApplicationInfo.h.bg;
            }

            static p()
            {
                // bo is the parent read by o and by q to u.
                bo = new TNorwegianCyveviaApplicationInfo.p();
                RuntimeHelpers.RunClassConstructor(typeof(TNorwegianCyveviaApplicationInfo).TypeHandle);
            }

            /// <summary>
            /// Creates the country base class itself, not one of its subclasses.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() => new global::NorwegianCyveviaApplicationInfoUnit.TNorwegianCyveviaApplicationInfo();
        }

    }

    [TUnitName("NorwegianCyveviaApplicationInfoUnit")]
    public partial class TNorwegianSkatt : TNorwegianCyveviaApplicationInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class q : global::NorwegianCyveviaApplicationInfoUnit.TNorwegianCyveviaApplicationInfo.p
        {
            public q()
            {
                FInstanceTypeHandle = typeof(TNorwegianSkatt).TypeHandle;
                FClassParent = global::NorwegianCyveviaApplicationInfoUnit.TNorwegianCyveviaApplicationInfo.p.bo;
            }

            static q()
            {
                // bp holds the TNorwegianSkatt descriptor.
                bp = new TNorwegianSkatt.q();
                RuntimeHelpers.RunClassConstructor(typeof(TNorwegianSkatt).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::NorwegianCyveviaApplicationInfoUnit.TNorwegianSkatt();
        }

    }

    [TUnitName("NorwegianCyveviaApplicationInfoUnit")]
    public partial class TNorwegianRevision : TNorwegianCyveviaApplicationInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class r : global::NorwegianCyveviaApplicationInfoUnit.TNorwegianCyveviaApplicationInfo.p
        {
            public r()
            {
                FInstanceTypeHandle = typeof(TNorwegianRevision).TypeHandle;
                FClassParent = global::NorwegianCyveviaApplicationInfoUnit.TNorwegianCyveviaApplicationInfo.p.bo;
            }

            static r()
            {
                // bq holds the TNorwegianRevision descriptor.
                bq = new TNorwegianRevision.r();
                RuntimeHelpers.RunClassConstructor(typeof(TNorwegianRevision).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::NorwegianCyveviaApplicationInfoUnit.TNorwegianRevision();
        }

    }

    [TUnitName("NorwegianCyveviaApplicationInfoUnit")]
    public partial class TNorwegianDokument : TNorwegianCyveviaApplicationInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class s : global::NorwegianCyveviaApplicationInfoUnit.TNorwegianCyveviaApplicationInfo.p
        {
            public s()
            {
                FInstanceTypeHandle = typeof(TNorwegianDokument).TypeHandle;
                FClassParent = global::NorwegianCyveviaApplicationInfoUnit.TNorwegianCyveviaApplicationInfo.p.bo;
            }

            static s()
            {
                // br holds the TNorwegianDokument descriptor.
                br = new TNorwegianDokument.s();
                RuntimeHelpers.RunClassConstructor(typeof(TNorwegianDokument).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::NorwegianCyveviaApplicationInfoUnit.TNorwegianDokument();
        }

    }

    [TUnitName("NorwegianCyveviaApplicationInfoUnit")]
    public partial class TNorwegianOkonomianalyse : TNorwegianCyveviaApplicationInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class t : global::NorwegianCyveviaApplicationInfoUnit.TNorwegianCyveviaApplicationInfo.p
        {
            public t()
            {
                FInstanceTypeHandle = typeof(TNorwegianOkonomianalyse).TypeHandle;
                FClassParent = global::NorwegianCyveviaApplicationInfoUnit.TNorwegianCyveviaApplicationInfo.p.bo;
            }

            static t()
            {
                // bs holds the TNorwegianOkonomianalyse descriptor.
                bs = new TNorwegianOkonomianalyse.t();
                RuntimeHelpers.RunClassConstructor(typeof(TNorwegianOkonomianalyse).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::NorwegianCyveviaApplicationInfoUnit.TNorwegianOkonomianalyse();
        }

    }

    [TUnitName("NorwegianCyveviaApplicationInfoUnit")]
    public partial class TNorwegianKoncern : TNorwegianCyveviaApplicationInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class u : global::NorwegianCyveviaApplicationInfoUnit.TNorwegianCyveviaApplicationInfo.p
        {
            public u()
            {
                FInstanceTypeHandle = typeof(TNorwegianKoncern).TypeHandle;
                FClassParent = global::NorwegianCyveviaApplicationInfoUnit.TNorwegianCyveviaApplicationInfo.p.bo;
            }

            static u()
            {
                // bt holds the TNorwegianKoncern descriptor.
                bt = new TNorwegianKoncern.u();
                RuntimeHelpers.RunClassConstructor(typeof(TNorwegianKoncern).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::NorwegianCyveviaApplicationInfoUnit.TNorwegianKoncern();
        }

    }

}
namespace DanishCyveviaApplicationInfoUnit
{
    [TUnitName("DanishCyveviaApplicationInfoUnit")]
    public partial class TDanishBokslut : TDanishCyveviaApplicationInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class v : global::DanishCyveviaApplicationInfoUnit.TDanishCyveviaApplicationInfo.w
        {
            /// <summary>
            /// Danish descriptors link to bv, the descriptor of TDanishCyveviaApplicationInfo.
            /// </summary>
            public v()
            {
                // The chain runs v, then w's bv, then h's bg, three levels deep like the Norwegian
                // subclasses.
                FInstanceTypeHandle = typeof(TDanishBokslut).TypeHandle;
                FClassParent = global::DanishCyveviaApplicationInfoUnit.TDanishCyveviaApplicationInfo.w.bv;
            }

            static v()
            {
                // bu holds the TDanishBokslut descriptor.
                bu = new TDanishBokslut.v();
                RuntimeHelpers.RunClassConstructor(typeof(TDanishBokslut).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307() => new global::DanishCyveviaApplicationInfoUnit.TDanishBokslut();
        }

    }

    [TUnitName("DanishCyveviaApplicationInfoUnit")]
    public partial class TDanishCyveviaApplicationInfo : global::WelveDor.TCyveviaApplicationInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class w : global::WelveDor.TCyveviaApplicationInfo.h
        {
            public w()
            {
                FInstanceTypeHandle = typeof(TDanishCyveviaApplicationInfo).TypeHandle;
                FClassParent = global::WelveDor.TCyveviaApplicationInfo.h.bg;
            }

            static w()
            {
                // bv is set here before TDanishCyveviaApplicationInfo's class constructor is
                // forced; v reads it as its parent.
                bv = new TDanishCyveviaApplicationInfo.w();
                RuntimeHelpers.RunClassConstructor(typeof(TDanishCyveviaApplicationInfo).TypeHandle);
            }

            /// <summary>
            /// Creates the Danish base class itself, not TDanishBokslut.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() => new global::DanishCyveviaApplicationInfoUnit.TDanishCyveviaApplicationInfo();
        }

    }

}
