using System;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Vcl;
using MvModelUnit;

namespace ReportNameFormUnit {
    [Borland.Delphi.TUnitName("ReportNameFormUnit")]
    public partial class TReportNameForm : Borland.Vcl.TForm {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class ob : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            /// <summary>
            /// Marks this class-level object as describing TReportNameForm and links it to the
            /// TForm class-level singleton, so the chain of class-level objects mirrors
            /// TReportNameForm deriving from TForm.
            /// </summary>
            public ob() : base() {
                FInstanceTypeHandle = typeof(ReportNameFormUnit.TReportNameForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Runs at most once, before the first use of ob. It builds the singleton in bvc first
            /// and only then forces TReportNameForm's static constructor, so the field is already
            /// set by the time that constructor runs.
            /// </summary>
            static ob() {
                bvc = new ReportNameFormUnit.TReportNameForm.ob();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportNameFormUnit.TReportNameForm).TypeHandle);
            }
            
            /// <summary>
            /// Declared as override rather than new, so a call through a reference typed as the
            /// TForm class-level object still dispatches here and yields a TReportNameForm owned by
            /// AOwner.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new ReportNameFormUnit.TReportNameForm(AOwner);
            }
            
            /// <summary>
            /// Passes AOwner, Dummy and a unchanged to the three-argument form constructor. The
            /// declared defaults are 0 for Dummy and the zero value of the enumeration for a.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)0)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 a) {
                return new ReportNameFormUnit.TReportNameForm(AOwner, Dummy, a);
            }
        }
    }
}

namespace ReportNameFormUnit {
    internal partial class TInteger {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class oc : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// The base class-level type here has no parent to link, so only the instance type
            /// handle is recorded and FClassParent is left as the base constructor set it.
            /// </summary>
            public oc() : base() {
                FInstanceTypeHandle = typeof(ReportNameFormUnit.TInteger).TypeHandle;
            }
            
            /// <summary>
            /// Stores the TInteger singleton in bvd before forcing TInteger's static constructor.
            /// The runtime runs that constructor only if it has not run already, so repeated
            /// forcing is harmless.
            /// </summary>
            static oc() {
                bvd = new ReportNameFormUnit.TInteger.oc();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportNameFormUnit.TInteger).TypeHandle);
            }
            
            /// <summary>
            /// Wraps the given int in a new TInteger. The value is passed through with no range
            /// check at this level, so negative and zero values reach the constructor as they are.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(int Value) {
                return new ReportNameFormUnit.TInteger(Value);
            }
        }
    }
}

namespace ExecuteWpItemWithIdCommand {
    using AuditAppRes.Properties;
    using AuditWpNavigatorUnit;
    using AuditWpRoutinesUnit;
    using AuditWpUtilsUnit;
    using BaseAppStorageUnit;
    using CommandQueueUnit;
    using CYVEVIAMessagesUnit;
    using MvNavigationTreeUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;

    /// <summary>
    ///  @created(Jun 8, 2006)
    /// </summary>
    [Borland.Delphi.TUnitName("ExecuteWpItemWithIdCommand")]
    public partial class TExecuteWpItemWithIdCommand : CommandQueueUnit.TQueueCommand {
        #region Constructors
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class od : CommandQueueUnit.TQueueCommand.oe {
            /// <summary>
            /// Points FClassParent at bvf, the TQueueCommand class-level singleton, so the
            /// command's class-level object sits under its abstract base in the chain.
            /// </summary>
            public od() : base() {
                FInstanceTypeHandle = typeof(ExecuteWpItemWithIdCommand.TExecuteWpItemWithIdCommand).TypeHandle;
                FClassParent = CommandQueueUnit.TQueueCommand.oe.bvf;
            }
            
            /// <summary>
            /// Builds the command's class-level singleton into bve, then forces
            /// TExecuteWpItemWithIdCommand's static constructor to run.
            /// </summary>
            static od() {
                bve = new ExecuteWpItemWithIdCommand.TExecuteWpItemWithIdCommand.od();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExecuteWpItemWithIdCommand.TExecuteWpItemWithIdCommand).TypeHandle);
            }
            
            /// <summary>
            /// Adds a two-argument overload next to the parameterless one inherited from oe. That
            /// inherited method is not overridden here, so calling it on this class-level object
            /// still returns null; only this overload produces a TExecuteWpItemWithIdCommand for
            /// the given storage unit and WpId.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int WpId) {
                return new ExecuteWpItemWithIdCommand.TExecuteWpItemWithIdCommand(AppStorageUnit, WpId);
            }
        }
        
        #endregion
    }
}

namespace CommandQueueUnit {
    /// <summary>
    /// Virtual base class for the command object - which is the simplest implementation
    /// of the command pattern...
    /// @created("Jun 08 2006")
    /// </summary>
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Vcl;
    
    [Borland.Delphi.TUnitName("CommandQueueUnit")]
    public abstract partial class TQueueCommand {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class oe : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// Records TQueueCommand's type handle. No FClassParent is set because the base
            /// class-level type has no command-specific parent.
            /// </summary>
            public oe() : base() {
                FInstanceTypeHandle = typeof(CommandQueueUnit.TQueueCommand).TypeHandle;
            }
            
            /// <summary>
            /// Creates the singleton in bvf before forcing TQueueCommand's static constructor.
            /// Derived class-level types such as od read bvf when they link their FClassParent.
            /// </summary>
            static oe() {
                bvf = new CommandQueueUnit.TQueueCommand.oe();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CommandQueueUnit.TQueueCommand).TypeHandle);
            }
            
            /// <summary>
            /// Returns null because TQueueCommand is abstract and cannot be instantiated. Derived
            /// class-level types supply overloads with arguments that build concrete commands.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return null;
            }
        }
    }
}

namespace MvNavigationTreeUnit {
    using AuditAppRes.Properties;
    using AuditWpUtilsUnit;
    using DataModelTypes;
    using DocumentGeneratorModelUnit;
    using MvModelUnit;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using WordProcessorModelUnit;
    using Borland.Vcl;
    using Borland.Delphi;
    using AuditAppRes.Properties;
    using DataModelTypes;
    using MvModelUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using AuditAppRes.Properties;
    using AuditWpRoutinesUnit;
    using AuditWpUtilsUnit;
    using CommandQueueUnit;
    using ExecuteWpItemWithIdCommand;
    using CYVEVIAMessagesUnit;
    using MvModelUnit;
    using MvNavigationTreeUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using MvModelUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Delphi.Classes;
    using Borland.Delphi;
    using AuditAppRes.Properties;
    using MvModelUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    
    [Borland.Delphi.TUnitName("MvNavigationTreeUnit")]
    public partial class TWpItemMd : TItemMd {
        #region Constructors

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class of : TItemMd.fl {
            /// <summary>
            /// Links the work-processor item's class-level object to bmr, the TItemMd class-level
            /// singleton, matching TWpItemMd deriving from TItemMd.
            /// </summary>
            public of() : base() {
                FInstanceTypeHandle = typeof(MvNavigationTreeUnit.TWpItemMd).TypeHandle;
                FClassParent = TItemMd.fl.bmr;
            }
            
            /// <summary>
            /// Stores the singleton in bvg, then forces TWpItemMd's static constructor. A static
            /// constructor failure surfaces as a TypeInitializationException on first use of of.
            /// </summary>
            static of() {
                bvg = new MvNavigationTreeUnit.TWpItemMd.of();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.TWpItemMd).TypeHandle);
            }
            
            // constructor Create()
            public virtual object __n44d8890f883820620ec58307(WordProcessorModelUnit.TWordProcessorModel WpModel) {
                // Builds the item from a word processor model; the next overload does the same
                // from a document generator model. Overload resolution picks by the argument's
                // static type, so a bare null literal would be ambiguous among these and the
                // one-string overload.
                return new MvNavigationTreeUnit.TWpItemMd(WpModel);
            }
            
            // constructor Create()
            public virtual object __n44d8890f883820620ec58307(DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel) {
                // Document generator counterpart of the overload above, forwarded unchanged to the
                // matching TWpItemMd constructor.
                return new MvNavigationTreeUnit.TWpItemMd(DgdModel);
            }
            
            // constructor Create()
            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) {
                // Overrides the TItemMd class-level XML builder, so building from a model element
                // through a base-typed reference yields a TWpItemMd rather than the base item.
                // FileVersion and a, which defaults to its enumeration's zero value, are forwarded
                // as they are.
                return new MvNavigationTreeUnit.TWpItemMd(ModelElement, FileVersion, a);
            }
            
            // constructor Create()
            public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Caption, string Guid, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsMenu, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsDefault, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool Signable, [System.Runtime.InteropServices.DefaultParameterValue(MvNavigationTreeUnit.TVisible.vsNotSet)] MvNavigationTreeUnit.TVisible IsManuallyChecked) {
                // The declared defaults are IsMenu false, IsDefault false, Signable true and
                // IsManuallyChecked vsNotSet. All values, defaulted or not, reach the constructor
                // unchanged.
                return new MvNavigationTreeUnit.TWpItemMd(Caption, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked);
            }
            
            // constructor Create()
            public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Caption, [System.Runtime.InteropServices.In] string ActiveStageStr, string Guid, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsMenu, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsDefault, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool Signable, [System.Runtime.InteropServices.DefaultParameterValue(MvNavigationTreeUnit.TVisible.vsNotSet)] MvNavigationTreeUnit.TVisible IsManuallyChecked) {
                // Takes three leading strings, Caption, ActiveStageStr and Guid, where the
                // overload above takes two. Arguments are matched by position and are all strings,
                // so swapping ActiveStageStr and Guid would compile without warning.
                return new MvNavigationTreeUnit.TWpItemMd(Caption, ActiveStageStr, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked);
            }
            
            // constructor Create()
            public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Id) {
                // Builds an item from its Id alone; no caption is supplied at this level.
                return new MvNavigationTreeUnit.TWpItemMd(Id);
            }
            
            // constructor Create()
            public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Id, [System.Runtime.InteropServices.In] string Caption) {
                // Puts Id first and Caption second, which is the reverse of the Caption-first
                // overloads above. Callers must keep that order because both are strings.
                return new MvNavigationTreeUnit.TWpItemMd(Id, Caption);
            }
            
            // constructor Create()
            public virtual object __n44d8890f883820620ec58307() {
                // Parameterless overload that gives an item with whatever the TWpItemMd default
                // constructor sets.
                return new MvNavigationTreeUnit.TWpItemMd();
            }
        }
        
        #endregion
    }
}

namespace AuditWpNavigatorUnit {
    using AuditWpRoutinesUnit;
    using AuditWpUtilsUnit;
    using BaseAppStorageUnit;
    using DataModelTypes;
    using MvNavigationTreeUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using MvModelUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using AuditAppRes.Properties;
    using DataModelTypes;
    using MvModelUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    
    /// <summary>
    /// WP-specific navigation part of the Audit App. @created(Jun 30, 2006)
    /// </summary>
    [Borland.Delphi.TUnitName("AuditWpNavigatorUnit")]
    public partial class TAuditWpNavigator : CYVEVIANavigationUnit.TMEPNavigatorItem {
        #region Constructors
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class og : CYVEVIANavigationUnit.TMEPNavigatorItem.__na7a0eb39beb39e21b904e8b6 {
            /// <summary>
            /// Links the navigator's class-level object to the TMEPNavigatorItem class-level
            /// singleton, mirroring TAuditWpNavigator deriving from TMEPNavigatorItem.
            /// </summary>
            public og() : base() {
                FInstanceTypeHandle = typeof(AuditWpNavigatorUnit.TAuditWpNavigator).TypeHandle;
                FClassParent = CYVEVIANavigationUnit.TMEPNavigatorItem.__na7a0eb39beb39e21b904e8b6.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Stores the navigator singleton in bvh, then forces TAuditWpNavigator's static
            /// constructor.
            /// </summary>
            static og() {
                bvh = new AuditWpNavigatorUnit.TAuditWpNavigator.og();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditWpNavigatorUnit.TAuditWpNavigator).TypeHandle);
            }
            
            /// <summary>
            /// StorageUnitId is an int tagged with the TStorageUnitId attribute, and WpId is a
            /// string here. TExecuteWpItemWithIdCommand takes WpId as an int, so callers moving an
            /// id between the two must convert it.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([DataModelTypes.TStorageUnitId] int StorageUnitId, string WpId) {
                return new AuditWpNavigatorUnit.TAuditWpNavigator(StorageUnitId, WpId);
            }
        }
        
        #endregion
    }
}

namespace AuditWpTemplateFunctionsUnit {
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    
    /// <summary>
    ///  @created(Feb 8, 2007)
    /// </summary>
    [Borland.Delphi.TUnitName("AuditWpTemplateFunctionsUnit")]
    public partial class TWpTemplateFunctions {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class oh : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// Records TWpTemplateFunctions' type handle; the base class-level type has no
            /// FClassParent to link.
            /// </summary>
            public oh() : base() {
                FInstanceTypeHandle = typeof(AuditWpTemplateFunctionsUnit.TWpTemplateFunctions).TypeHandle;
            }
            
            /// <summary>
            /// Stores the singleton in bvi before forcing TWpTemplateFunctions' static constructor.
            /// </summary>
            static oh() {
                bvi = new AuditWpTemplateFunctionsUnit.TWpTemplateFunctions.oh();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateFunctionsUnit.TWpTemplateFunctions).TypeHandle);
            }
            
            /// <summary>
            /// Returns a new TWpTemplateFunctions built by its parameterless constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new AuditWpTemplateFunctionsUnit.TWpTemplateFunctions();
            }
        }
    }
}

namespace WpMetadataUnit {
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    
    /// <summary>
    /// WP frågor som läggs in i frågeformulär
    /// </summary>
    [Borland.Delphi.TUnitName("WpMetadataUnit")]
    public partial class TWpMetadata : System.IDisposable {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class oi : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// Records TWpMetadata's type handle with no parent link.
            /// </summary>
            public oi() : base() {
                FInstanceTypeHandle = typeof(WpMetadataUnit.TWpMetadata).TypeHandle;
            }
            
            /// <summary>
            /// Stores the singleton in bvj, then forces TWpMetadata's static constructor.
            /// </summary>
            static oi() {
                bvj = new WpMetadataUnit.TWpMetadata.oi();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WpMetadataUnit.TWpMetadata).TypeHandle);
            }
            
            /// <summary>
            /// TWpMetadata implements IDisposable, so whoever receives this new object takes on
            /// disposing it; the class-level object keeps no reference to it.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new WpMetadataUnit.TWpMetadata();
            }
        }
    }
}

namespace AuditWpTemplateArchiveUnit {
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using CYVEVIAMessagesUnit;
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    
    /// <summary>
    /// Unexpected error has occurred.
    /// Description: Error when converting a word processor template which is supposed to be able to convert.
    /// Action: Please ensure word processor templates are not corrupted and try again.
    /// </summary>
    [Borland.Delphi.TUnitName("AuditWpTemplateArchiveUnit")]
    public partial class EWpTemplateCanNotConvert : EWpTemplate {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class oj : EWpTemplate.ok {
            /// <summary>
            /// Points FClassParent at bvl, the EWpTemplate class-level singleton, so this
            /// exception's class-level object chains to its base exception's.
            /// </summary>
            public oj() : base() {
                FInstanceTypeHandle = typeof(AuditWpTemplateArchiveUnit.EWpTemplateCanNotConvert).TypeHandle;
                FClassParent = EWpTemplate.ok.bvl;
            }
            
            /// <summary>
            /// Stores the singleton in bvk, then forces EWpTemplateCanNotConvert's static
            /// constructor.
            /// </summary>
            static oj() {
                bvk = new AuditWpTemplateArchiveUnit.EWpTemplateCanNotConvert.oj();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateArchiveUnit.EWpTemplateCanNotConvert).TypeHandle);
            }
            
            /// <summary>
            /// The three overloads here match the usual exception constructor shapes: none,
            /// message, and message with inner exception.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new AuditWpTemplateArchiveUnit.EWpTemplateCanNotConvert();
            }
            
            /// <summary>
            /// Forwards message unchanged; an empty or null message reaches the exception
            /// constructor as it is.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string message) {
                return new AuditWpTemplateArchiveUnit.EWpTemplateCanNotConvert(message);
            }
            
            /// <summary>
            /// Keeps innerException as the cause so the original failure stays reachable from the
            /// raised exception.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException) {
                return new AuditWpTemplateArchiveUnit.EWpTemplateCanNotConvert(message, innerException);
            }
        }
    }
}

namespace AuditWpTemplateArchiveUnit {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Borland.Vcl;
    using Borland.Delphi;
    
    /// <summary>
    /// Exception related to problems with word processor templates
    /// </summary>
    [Borland.Delphi.TUnitName("AuditWpTemplateArchiveUnit")]
    public partial class EWpTemplate : System.Exception {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class ok : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// Records EWpTemplate's type handle. Unlike oj, no FClassParent is set, although
            /// EWpTemplate derives from System.Exception.
            /// </summary>
            public ok() : base() {
                FInstanceTypeHandle = typeof(AuditWpTemplateArchiveUnit.EWpTemplate).TypeHandle;
            }
            
            /// <summary>
            /// Builds bvl before forcing EWpTemplate's static constructor; oj reads bvl to link its
            /// parent.
            /// </summary>
            static ok() {
                bvl = new AuditWpTemplateArchiveUnit.EWpTemplate.ok();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateArchiveUnit.EWpTemplate).TypeHandle);
            }
            
            /// <summary>
            /// Returns a new EWpTemplate with no message.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new AuditWpTemplateArchiveUnit.EWpTemplate();
            }
            
            /// <summary>
            /// Returns a new EWpTemplate carrying message.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string message) {
                return new AuditWpTemplateArchiveUnit.EWpTemplate(message);
            }
            
            /// <summary>
            /// Returns a new EWpTemplate carrying message and innerException as its cause.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException) {
                return new AuditWpTemplateArchiveUnit.EWpTemplate(message, innerException);
            }
        }
    }
}

namespace RePrintTreeClassUnit {
    using AuditWpUtilsUnit;
    using BaseAppStorageUnit;
    using MvNavigationTreeUnit;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Borland.Vcl;
    using Borland.Delphi;
    using AuditWpUtilsUnit;
    using BaseAppStorageUnit;
    using MvNavigationTreeUnit;
    using MvNavigationTreeUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using AuditAppRes.Properties;
    using MvModelUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    
    /// <summary>
    ///  @created(27 May 2008)
    ///  Print node for Word Processor routines and reports
    /// </summary>
    [Borland.Delphi.TUnitName("RePrintTreeClassUnit")]
    public partial class TWpPrintNode : TRePrintNode {
        #region Constructors
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class ol : TRePrintNode.id {
            /// <summary>
            /// Links the print node's class-level object to bpi, the TRePrintNode class-level
            /// singleton.
            /// </summary>
            public ol() : base() {
                FInstanceTypeHandle = typeof(RePrintTreeClassUnit.TWpPrintNode).TypeHandle;
                FClassParent = TRePrintNode.id.bpi;
            }
            
            /// <summary>
            /// Stores the singleton in bvm, then forces TWpPrintNode's static constructor.
            /// </summary>
            static ol() {
                bvm = new RePrintTreeClassUnit.TWpPrintNode.ol();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RePrintTreeClassUnit.TWpPrintNode).TypeHandle);
            }
            
            /// <summary>
            /// Declared new virtual, so it hides rather than overrides the base TRePrintNode.id
            /// member. A call through a reference typed as that base class-level object reaches the
            /// base version and builds a TRePrintNode, not a TWpPrintNode.
            /// </summary>
            public new virtual object __n44d8890f883820620ec58307(string aCaption) {
                return new RePrintTreeClassUnit.TWpPrintNode(aCaption);
            }
            
            /// <summary>
            /// Same hiding applies. aIsHeadline is forwarded alongside aCaption with no default
            /// here.
            /// </summary>
            public new virtual object __n44d8890f883820620ec58307(string aCaption, bool aIsHeadline) {
                return new RePrintTreeClassUnit.TWpPrintNode(aCaption, aIsHeadline);
            }
            
            /// <summary>
            /// Adds aNumberOfPrintOuts, which is forwarded with no range check at this level, so
            /// zero or negative counts reach the constructor unchanged.
            /// </summary>
            public new virtual object __n44d8890f883820620ec58307(string aCaption, bool aIsHeadline, int aNumberOfPrintOuts) {
                return new RePrintTreeClassUnit.TWpPrintNode(aCaption, aIsHeadline, aNumberOfPrintOuts);
            }

            /// <summary>
            /// aGroupId is marked In and appended to the three-argument form; all four values go to
            /// the matching constructor.
            /// </summary>
            public new virtual object __n44d8890f883820620ec58307(string aCaption, bool aIsHeadline, int aNumberOfPrintOuts, [System.Runtime.InteropServices.In] string aGroupId) {
                return new RePrintTreeClassUnit.TWpPrintNode(aCaption, aIsHeadline, aNumberOfPrintOuts, aGroupId);
            }
            
            /// <summary>
            /// The only overload here that is not hidden from a base member. It ties the node to a
            /// storage unit, an Id and a TWpItemMd, and IsAuditReport declares a default of false.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string Caption, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int Id, MvNavigationTreeUnit.TWpItemMd WpItemMd, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsAuditReport) {
                return new RePrintTreeClassUnit.TWpPrintNode(Caption, AppStorageUnit, Id, WpItemMd, IsAuditReport);
            }
            
            /// <summary>
            /// Hides the base parameterless member; builds a node with the TWpPrintNode default
            /// constructor.
            /// </summary>
            public new virtual object __n44d8890f883820620ec58307() {
                return new RePrintTreeClassUnit.TWpPrintNode();
            }
            
            /// <summary>
            /// Hides the base member taking AOwnsObjects and passes the flag through to the
            /// constructor.
            /// </summary>
            public new virtual object __n44d8890f883820620ec58307(bool AOwnsObjects) {
                return new RePrintTreeClassUnit.TWpPrintNode(AOwnsObjects);
            }
        }
        
        #endregion
    }
}

namespace AuditWpRoutinesUnit {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Borland.Vcl;
    using Borland.Delphi;
    
    /// <summary>
    ///  @created(Nov 10, 2006)
    /// </summary>
    [Borland.Delphi.TUnitName("AuditWpRoutinesUnit")]
    public partial class TWpDlg {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class om : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// Records TWpDlg's type handle with no parent link.
            /// </summary>
            public om() : base() {
                FInstanceTypeHandle = typeof(AuditWpRoutinesUnit.TWpDlg).TypeHandle;
            }
            
            /// <summary>
            /// Stores the singleton in bvn, then forces TWpDlg's static constructor.
            /// </summary>
            static om() {
                bvn = new AuditWpRoutinesUnit.TWpDlg.om();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditWpRoutinesUnit.TWpDlg).TypeHandle);
            }
            
            /// <summary>
            /// Returns a new TWpDlg from its parameterless constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new AuditWpRoutinesUnit.TWpDlg();
            }
        }
    }
}

namespace MvErrorOnPostFormUnit {
    using AuditAppRes.Properties;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;

    [Borland.Delphi.TUnitName("MvErrorOnPostFormUnit")]
    public partial class TErrorOnPostForm : Borland.Vcl.TForm {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class oo : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            /// <summary>
            /// Links the error form's class-level object to the TForm class-level singleton, the
            /// same parent ob uses for TReportNameForm.
            /// </summary>
            public oo() : base() {
                FInstanceTypeHandle = typeof(MvErrorOnPostFormUnit.TErrorOnPostForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Stores the singleton in bvo, then forces TErrorOnPostForm's static constructor.
            /// </summary>
            static oo() {
                bvo = new MvErrorOnPostFormUnit.TErrorOnPostForm.oo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvErrorOnPostFormUnit.TErrorOnPostForm).TypeHandle);
            }
            
            /// <summary>
            /// Overrides the base form member, so building through a TForm-typed class-level
            /// reference yields a TErrorOnPostForm owned by AOwner.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new MvErrorOnPostFormUnit.TErrorOnPostForm(AOwner);
            }
            
            /// <summary>
            /// Forwards AOwner, Dummy and a unchanged. The defaults declared are 0 and the
            /// enumeration's zero value, as in ob.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)0)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 a) {
                return new MvErrorOnPostFormUnit.TErrorOnPostForm(AOwner, Dummy, a);
            }
        }
    }
}

namespace MvAuditStepModelsUnit {
    using AuditStorageUnit;
    using DataModelTypes;
    using MvModelUnit;
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Borland.Vcl;
    using Borland.Delphi;
    using AuditWpUtilsUnit;
    using BaseAppStorageUnit;
    using DataModelTypes;
    using MvModelUnit;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Borland.Vcl;
    using Borland.Delphi;
    
    /// <summary>
    /// @created(dec 7, 2009)
    /// A complete list of adjustingsteps sorted as they appear in the audit steps in the file
    /// </summary>
    [Borland.Delphi.TUnitName("MvAuditStepModelsUnit")]
    public partial class TSortedStepsList {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class oq : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// Records TSortedStepsList's type handle with no parent link.
            /// </summary>
            public oq() : base() {
                FInstanceTypeHandle = typeof(MvAuditStepModelsUnit.TSortedStepsList).TypeHandle;
            }
            
            /// <summary>
            /// Stores the singleton in bvp, then forces TSortedStepsList's static constructor.
            /// </summary>
            static oq() {
                bvp = new MvAuditStepModelsUnit.TSortedStepsList.oq();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.TSortedStepsList).TypeHandle);
            }

            // constructor Create()
            public virtual object __n44d8890f883820620ec58307(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post, [System.Runtime.InteropServices.DefaultParameterValue(1)] int YearIndex) {
                // YearIndex declares a default of 1. AppStorageUnit, Post and YearIndex are
                // forwarded in that order, so a call giving only the first two relies on that
                // default.
                return new MvAuditStepModelsUnit.TSortedStepsList(AppStorageUnit, Post, YearIndex);
            }
        }
    }
}

namespace MvAuditStepModelsUnit {
    using DataModelTypes;
    using MvModelUnit;
    using MvNavigationTreeUnit;
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using CYVEVIAMessagesUnit;
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Delphi;
    using CYVEVIAMessagesUnit;
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    
    /// <summary>
    /// @created(dec 7, 2009)
    /// Utility class to contain all adjusting steps which belongs to one post type in one year (actual use)
    /// Also handles the sorting order of articles.
    /// </summary>
    [Borland.Delphi.TUnitName("MvAuditStepModelsUnit")]
    public partial class TStepListUnderPostType {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class os : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// Records TStepListUnderPostType's type handle with no parent link.
            /// </summary>
            public os() : base() {
                FInstanceTypeHandle = typeof(MvAuditStepModelsUnit.TStepListUnderPostType).TypeHandle;
            }
            
            /// <summary>
            /// Stores the singleton in bvq, then forces TStepListUnderPostType's static
            /// constructor.
            /// </summary>
            static os() {
                bvq = new MvAuditStepModelsUnit.TStepListUnderPostType.os();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.TStepListUnderPostType).TypeHandle);
            }

            // constructor Create()
            public virtual object __n44d8890f883820620ec58307(MvAuditStepModelsUnit.TShortStrMd PostTypeItem) {
                // Builds the list for one post type item; the item is passed through without a
                // null check here.
                return new MvAuditStepModelsUnit.TStepListUnderPostType(PostTypeItem);
            }
        }
    }
}

namespace CnvToIncludeProcessUnit {
    using Borland.Vcl;
    using AuditStorageUnit;
    using DataModelTypes;
    using CYVEVIAMessagesUnit;
    using MvModelUnit;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using Borland.Vcl;
    using Borland.Delphi;
    using AuditStorageUnit;
    using DataModelTypes;
    using MvModelUnit;
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using CYVEVIAMessagesUnit;
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;

    /// <summary>
    /// This class manages the transition from previous versions to the include process version
    ///  Classes which may influence:
    /// 
    /// Model
    /// TMvAuditFormModel
    /// TAssertionPostModel
    /// TAssertionStatementModel
    /// TAuditRegStatementMd
    /// 
    /// Controller
    /// TAuditFormController
    /// TAssertionPostController
    /// TAssertionStatementController
    /// 
    /// View
    /// TAuditFormFrame
    /// TAssertionPostFrame
    /// TAssertionStatementFrame
    /// 
    /// @created(dec 2, 2009)
    /// </summary>
    [Borland.Delphi.TUnitName("CnvToIncludeProcessUnit")]
    public partial class TAuditStepWithProcessHandler {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class ot : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// Records TAuditStepWithProcessHandler's type handle with no parent link.
            /// </summary>
            public ot() : base() {
                FInstanceTypeHandle = typeof(CnvToIncludeProcessUnit.TAuditStepWithProcessHandler).TypeHandle;
            }
            
            /// <summary>
            /// Stores the singleton in bvr, then forces TAuditStepWithProcessHandler's static
            /// constructor.
            /// </summary>
            static ot() {
                bvr = new CnvToIncludeProcessUnit.TAuditStepWithProcessHandler.ot();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CnvToIncludeProcessUnit.TAuditStepWithProcessHandler).TypeHandle);
            }
            
            /// <summary>
            /// Returns a new handler from its parameterless constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new CnvToIncludeProcessUnit.TAuditStepWithProcessHandler();
            }
        }
    }
}

namespace AuditStepStructureBaseUnit {
    using AuditStorageUnit;
    using AuditWpUtilsUnit;
    using BaseAppStorageUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using AuditStorageUnit;
    using AuditWpUtilsUnit;
    using DataModelTypes;
    using CYVEVIAMessagesUnit;
    using MvModelUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;

    /// <summary>
    /// @created(Apr 16 2009)
    /// The basis for handling adjusting step structures
    /// </summary>
    [Borland.Delphi.TUnitName("AuditStepStructureBaseUnit")]
    public partial class TAuditStepStructureHandler {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class ou : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// Records TAuditStepStructureHandler's type handle with no parent link.
            /// </summary>
            public ou() : base() {
                FInstanceTypeHandle = typeof(AuditStepStructureBaseUnit.TAuditStepStructureHandler).TypeHandle;
            }
            
            /// <summary>
            /// Stores the singleton in bvs, then forces TAuditStepStructureHandler's static
            /// constructor.
            /// </summary>
            static ou() {
                bvs = new AuditStepStructureBaseUnit.TAuditStepStructureHandler.ou();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStepStructureBaseUnit.TAuditStepStructureHandler).TypeHandle);
            }
            
            /// <summary>
            /// Returns a new structure handler from its parameterless constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new AuditStepStructureBaseUnit.TAuditStepStructureHandler();
            }
        }
    }
}

namespace AuditConversionUnit {
    using AuditAppRes.Properties;
    using CYVEVIAMessagesUnit;
    using CyveviaSystemTypes;
    using MvModelUnit;
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using AuditAppRes.Properties;

    /// <summary>
    /// Manager for conversion of Audit System specific directories, files and metadata between different versions and vintages.
    /// </summary>
    [Borland.Delphi.TUnitName("AuditConversionUnit")]
    public partial class TAuditConversion : System.IDisposable {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class ov : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// Records TAuditConversion's type handle with no parent link.
            /// </summary>
            public ov() : base() {
                FInstanceTypeHandle = typeof(AuditConversionUnit.TAuditConversion).TypeHandle;
            }
            
            /// <summary>
            /// Stores the singleton in bvt, then forces TAuditConversion's static constructor.
            /// </summary>
            static ov() {
                bvt = new AuditConversionUnit.TAuditConversion.ov();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditConversionUnit.TAuditConversion).TypeHandle);
            }
            
            /// <summary>
            /// TAuditConversion implements IDisposable, so the caller owns the returned object.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new AuditConversionUnit.TAuditConversion();
            }
            
            /// <summary>
            /// Converts the storage unit's model from FileAppVersion to AppVersion when the
            /// conversion list file exists, or reports an error when it does not. Default metadata
            /// is then inserted in either case, unless the conversion throws.
            /// </summary>
            public virtual void RunCnvFile(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string AppVersion, string FileAppVersion) {
                // A storage unit of another TBaseAppStorageUnit type makes this cast throw
                // InvalidCastException. A null passes the cast and fails later, at ModelManager or
                // at InsertDefaultMetadata.
                AuditStorageUnit.TAuditStorageUnit StorageUnit = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
                // Joins the strings with no separator. A ProgramPath of C:\Prog\ gives
                // C:\Prog\ConversionList.xml, but C:\Prog would give C:\ProgConversionList.xml, so
                // ProgramPath must end with a separator.
                string AXSPath = (CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "ConversionList.xml");
                
                // Only checks that the file exists; its content is left to the conversion manager
                // to read.
                if (Borland.Vcl.Units.SysUtils.FileExists(AXSPath)) {
                    // The manager is created for this call only and released in the finally below,
                    // so it does not outlive one conversion.
                    MvConversionUnit.TConversionManager Manager = new MvConversionUnit.TConversionManager(null);
                    
                    try {
                        // Passes FileAppVersion before AppVersion, so the conversion runs from the
                        // version stored in the file towards the running application's version.
                        Manager.ConvertBetweenVersions(StorageUnit.ModelManager, AXSPath, FileAppVersion, AppVersion);
                    } finally {
                        // FreeAndNil takes a ref object parameter, and C# will not pass a
                        // TConversionManager variable there, so a local of type object carries the
                        // reference.
                        object ManagerRef;
                        
                        ManagerRef = Manager;
                        // Frees the manager and sets ManagerRef to nil. This runs even when
                        // ConvertBetweenVersions throws, and the exception then keeps propagating.
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref ManagerRef);
                        // Copies the nil back so Manager no longer refers to the freed object.
                        Manager = ((MvConversionUnit.TConversionManager)(ManagerRef));
                    }
                } else {
                    // Conversion file is not present
                    CYVEVIAMessagesUnit.TErrMsgKind MsgKind = default(CYVEVIAMessagesUnit.TErrMsgKind);
                    // Error code 2001 is reported together with the formatted text below.
                    int MsgCode = 2001;
                    // %0:S is the Format specifier for argument 0 as a string. With AXSPath
                    // C:\Prog\ConversionList.xml, that path appears inside the quotes.
                    string MsgFormat = "Kan inte hitta systemkonverteringsfilen på platsen för sökvägen: \"%0:S\"";
                    // One-element argument array holding the path that was checked, matching the
                    // single %0:S placeholder.
                    object[] MsgArgs = new object[1];
                    MsgArgs[0] = AXSPath;
                    // MsgKind is the enumeration's zero value, and the two trailing arguments are
                    // passed empty. After ErrMsg returns, execution continues to the metadata
                    // step.
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(MsgKind, MsgCode, Borland.Vcl.Units.SysUtils.Format(MsgFormat, MsgArgs), "", "");
                }
                // Reached after a successful conversion and after the missing-file report, but not
                // when the conversion throws. It inserts defaults for the storage unit's
                // LocalLanguage.
                StorageUnit.InsertDefaultMetadata(StorageUnit.LocalLanguage);
            }
        }
    }
}

namespace AuditConversionUnit {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Borland.Vcl;
    using Borland.Delphi;
    
    /// <summary>
    /// This exception is raised when an error occurs during a conversion operation
    /// </summary>
    [Borland.Delphi.TUnitName("AuditConversionUnit")]
    public partial class EConversionException : System.Exception {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class ow : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// Records EConversionException's type handle. As in ok, no FClassParent is set.
            /// </summary>
            public ow() : base() {
                FInstanceTypeHandle = typeof(AuditConversionUnit.EConversionException).TypeHandle;
            }
            
            /// <summary>
            /// Stores the singleton in bvu, then forces EConversionException's static constructor.
            /// </summary>
            static ow() {
                bvu = new AuditConversionUnit.EConversionException.ow();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditConversionUnit.EConversionException).TypeHandle);
            }
            
            /// <summary>
            /// The three overloads follow the usual exception constructor shapes; this one takes no
            /// message.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new AuditConversionUnit.EConversionException();
            }
            
            /// <summary>
            /// Forwards message unchanged to the exception.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string message) {
                return new AuditConversionUnit.EConversionException(message);
            }
            
            /// <summary>
            /// Keeps innerException as the cause of the conversion failure.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException) {
                return new AuditConversionUnit.EConversionException(message, innerException);
            }
        }
    }
}

namespace MvAuditStepModelsUnit {
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using MvModelUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    
    /// <summary>
    /// @created(nov 27, 2009)
    /// Guid column model for use in adjusting steps
    /// </summary>
    [Borland.Delphi.TUnitName("MvAuditStepModelsUnit")]
    public partial class TGuidColMd : MvModelUnit.TColMd {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class ox : MvModelUnit.TColMd.__na9455c6cba5860e6958a4cf2 {
            /// <summary>
            /// Links the column model's class-level object to the TColMd class-level singleton,
            /// mirroring TGuidColMd deriving from TColMd.
            /// </summary>
            public ox() : base() {
                FInstanceTypeHandle = typeof(MvAuditStepModelsUnit.TGuidColMd).TypeHandle;
                FClassParent = MvModelUnit.TColMd.__na9455c6cba5860e6958a4cf2.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Stores the singleton in bvv, then forces TGuidColMd's static constructor.
            /// </summary>
            static ox() {
                bvv = new MvAuditStepModelsUnit.TGuidColMd.ox();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.TGuidColMd).TypeHandle);
            }
            
            /// <summary>
            /// Overrides the TColMd XML builder, so a column loaded through a base-typed
            /// class-level reference comes back as a TGuidColMd.
            /// </summary>
            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) {
                return new MvAuditStepModelsUnit.TGuidColMd(ModelElement, FileVersion, a);
            }
            
            /// <summary>
            /// Builds a column from its Id only.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Id) {
                return new MvAuditStepModelsUnit.TGuidColMd(Id);
            }
            
            /// <summary>
            /// Takes Id then Caption; both are strings, so the order is kept by position alone.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Id, [System.Runtime.InteropServices.In] string Caption) {
                return new MvAuditStepModelsUnit.TGuidColMd(Id, Caption);
            }
            
            /// <summary>
            /// Supplies a TFldMd default value together with the Id.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string Id, MvModelUnit.TFldMd DefaultValue) {
                return new MvAuditStepModelsUnit.TGuidColMd(Id, DefaultValue);
            }
            
            /// <summary>
            /// Combines Id, Caption and a TFldMd default value. Overload resolution separates this
            /// from the two-string overload by the third argument.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string Id, [System.Runtime.InteropServices.In] string Caption, MvModelUnit.TFldMd DefaultValue) {
                return new MvAuditStepModelsUnit.TGuidColMd(Id, Caption, DefaultValue);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                // Returns a column built by the parameterless TColMd-derived constructor.
                return new MvAuditStepModelsUnit.TGuidColMd();
            }
        }
    }
}

namespace MvPlanningUnit {
    using DataModelTypes;
    using MvModelUnit;
    using MvNavigationTreeUnit;
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using AuditAppRes.Properties;
    using DataModelTypes;
    using MvNavigationTreeUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    
    /// <summary>
    /// @created(December 15 2006)
    /// Model for the Planning
    /// </summary>
    [Borland.Delphi.TUnitName("MvPlanningUnit")]
    public partial class TMvPreparationMeetingModel : TMvPlanningModel {
        #region Constructors
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class oy : TMvPlanningModel.me {
            /// <summary>
            /// Links to btg, the TMvPlanningModel class-level singleton. pc uses the same parent
            /// for the budget model, so both planning models sit as siblings in the chain.
            /// </summary>
            public oy() : base() {
                FInstanceTypeHandle = typeof(MvPlanningUnit.TMvPreparationMeetingModel).TypeHandle;
                FClassParent = TMvPlanningModel.me.btg;
            }
            
            /// <summary>
            /// Stores the singleton in bvw, then forces TMvPreparationMeetingModel's static
            /// constructor.
            /// </summary>
            static oy() {
                bvw = new MvPlanningUnit.TMvPreparationMeetingModel.oy();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanningUnit.TMvPreparationMeetingModel).TypeHandle);
            }
            
            /// <summary>
            /// Returns a fixed form id at class level, so it can be read from the class-level
            /// object without creating a model; pc returns Budget for its model.
            /// </summary>
            public override string HardCodedFormId() {
                return "PreparationMeeting";
            }
            
            /// <summary>
            /// Overrides the planning base member, so building from a TMvFormItemMd through a
            /// TMvPlanningModel class-level reference yields this model.
            /// </summary>
            public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) {
                return new MvPlanningUnit.TMvPreparationMeetingModel(ItemMd);
            }
            
            /// <summary>
            /// Overrides the XML builder, so a model loaded through the base class-level reference
            /// comes back as TMvPreparationMeetingModel.
            /// </summary>
            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) {
                return new MvPlanningUnit.TMvPreparationMeetingModel(ModelElement, FileVersion, a);
            }
        }
        
        #endregion
    }
}

namespace MvPlanning_PreparationMeetingViewUnit {
    using AuditMvViewUnit;
    using AuditUtilsUnit;
    using MvModelUnit;
    using MvPlanningUnit;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Borland.Vcl;
    using Borland.Delphi;
    
    [Borland.Delphi.TUnitName("MvPlanning_PreparationMeetingViewUnit")]
    public partial class TMvPlanning_PreparationMeetingFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class oz : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 {
            /// <summary>
            /// Links the frame's class-level object to the TFrame class-level singleton, mirroring
            /// TMvPlanning_PreparationMeetingFrame deriving from TFrame.
            /// </summary>
            public oz() : base() {
                FInstanceTypeHandle = typeof(MvPlanning_PreparationMeetingViewUnit.TMvPlanning_PreparationMeetingFrame).TypeHandle;
                FClassParent = Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Stores the singleton in bvx, then forces the frame's static constructor.
            /// </summary>
            static oz() {
                bvx = new MvPlanning_PreparationMeetingViewUnit.TMvPlanning_PreparationMeetingFrame.oz();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanning_PreparationMeetingViewUnit.TMvPlanning_PreparationMeetingFrame).TypeHandle);
            }
            
            /// <summary>
            /// Overrides the TFrame member, so building through a TFrame-typed class-level
            /// reference yields this frame owned by AOwner.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new MvPlanning_PreparationMeetingViewUnit.TMvPlanning_PreparationMeetingFrame(AOwner);
            }
        }
    }
}

namespace AuditWpUtilsUnit {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using AuditWpRoutinesUnit;
    using AuditWpUtilsUnit;
    using CYVEVIAMessagesUnit;
    using MvModelUnit;
    using MvNavigationTreeUnit;
    using MvModelUnit;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using AuditStorageUnit;
    using AuditWpUtilsUnit;
    using BaseAppStorageUnit;
    using DataModelTypes;
    using WordProcessorAttributes;
    using Borland.Vcl;
    using Borland.Delphi;
    using DataModelTypes;
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using WordProcessorAttributes;
    
    [Borland.Delphi.TUnitName("AuditWpUtilsUnit")]
    public partial class TReWordProcessorAttribute : WordProcessorAttributes.IWordProcessorAttribute, System.IDisposable {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class pa : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// Records TReWordProcessorAttribute's type handle with no parent link.
            /// </summary>
            public pa() : base() {
                FInstanceTypeHandle = typeof(AuditWpUtilsUnit.TReWordProcessorAttribute).TypeHandle;
            }
            
            /// <summary>
            /// Stores the singleton in bvy, then forces TReWordProcessorAttribute's static
            /// constructor.
            /// </summary>
            static pa() {
                bvy = new AuditWpUtilsUnit.TReWordProcessorAttribute.pa();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditWpUtilsUnit.TReWordProcessorAttribute).TypeHandle);
            }
            
            /// <summary>
            /// The returned attribute implements IDisposable, so the caller owns its disposal.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new AuditWpUtilsUnit.TReWordProcessorAttribute();
            }
        }
    }
}

namespace AuditWpUtilsUnit {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using AuditWpUtilsUnit;
    using BaseAppStorageUnit;
    using DataModelTypes;
    using DocumentGeneratorModelUnit;
    using CYVEVIAMessagesUnit;
    using MvModelUnit;
    using WordProcessorModelUnit;
    using DataModelTypes;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using AuditStorageUnit;
    using AuditUtilsUnit;
    using AuditWpUtilsUnit;
    using BaseAppStorageUnit;
    using DataModelTypes;
    using CYVEVIAMessagesUnit;
    using CyveviaSystemTypes;
    using MvModelUnit;
    using WordProcessorAttributes;
    using AuditWpRoutinesUnit;
    using MvModelUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using AuditWpUtilsUnit;
    using DataModelTypes;
    using MvModelUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    
    /// <summary>
    ///  @created(Jun 26, 2006)
    ///  Utility methods/properties for Wp - word processor functions. Useful in all languages, e.g. routines etc.
    /// </summary>
    [Borland.Delphi.TUnitName("AuditWpUtilsUnit")]
    public partial class TWpUtils {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class pb : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// Records TWpUtils' type handle with no parent link.
            /// </summary>
            public pb() : base() {
                FInstanceTypeHandle = typeof(AuditWpUtilsUnit.TWpUtils).TypeHandle;
            }
            
            /// <summary>
            /// Stores the singleton in bvz, then forces TWpUtils' static constructor.
            /// </summary>
            static pb() {
                bvz = new AuditWpUtilsUnit.TWpUtils.pb();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditWpUtilsUnit.TWpUtils).TypeHandle);
            }
            
            /// <summary>
            /// Returns a new TWpUtils from its parameterless constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new AuditWpUtilsUnit.TWpUtils();
            }
        }
    }
}

namespace MvPlanningUnit {
    using DataModelTypes;
    using MvModelUnit;
    using MvNavigationTreeUnit;
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using AuditAppRes.Properties;
    using DataModelTypes;
    using MvNavigationTreeUnit;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    
    /// <summary>
    /// @created(December 15 2006)
    /// Model for the Planning
    /// </summary>
    [Borland.Delphi.TUnitName("MvPlanningUnit")]
    public partial class TMvBudgetPlanningModel : TMvPlanningModel {
        #region Constructors
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class pc : TMvPlanningModel.me {
            /// <summary>
            /// Links to btg, the same TMvPlanningModel singleton that oy uses.
            /// </summary>
            public pc() : base() {
                FInstanceTypeHandle = typeof(MvPlanningUnit.TMvBudgetPlanningModel).TypeHandle;
                FClassParent = TMvPlanningModel.me.btg;
            }
            
            /// <summary>
            /// Stores the singleton in bwa, then forces TMvBudgetPlanningModel's static
            /// constructor.
            /// </summary>
            static pc() {
                bwa = new MvPlanningUnit.TMvBudgetPlanningModel.pc();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanningUnit.TMvBudgetPlanningModel).TypeHandle);
            }
            
            /// <summary>
            /// Class-level form id for the budget model, readable without creating a model, in
            /// parallel with PreparationMeeting in oy.
            /// </summary>
            public override string HardCodedFormId() {
                return "Budget";
            }
            
            /// <summary>
            /// Overrides the planning base member, so building from a TMvFormItemMd through the
            /// base class-level reference yields a budget model.
            /// </summary>
            public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) {
                return new MvPlanningUnit.TMvBudgetPlanningModel(ItemMd);
            }
            
            /// <summary>
            /// Overrides the XML builder, so a model loaded through the base reference comes back
            /// as TMvBudgetPlanningModel.
            /// </summary>
            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) {
                return new MvPlanningUnit.TMvBudgetPlanningModel(ModelElement, FileVersion, a);
            }
        }
        
        #endregion
    }
}

namespace RemFileOptionsUnit {
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    
    /// <summary>
    /// Utility class to hold options from the remote file.
    /// @created(okt 20, 2006)
    /// </summary>
    [Borland.Delphi.TUnitName("RemFileOptionsUnit")]
    public partial class TRemFileOptions {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class pd : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// Records TRemFileOptions' type handle with no parent link.
            /// </summary>
            public pd() : base() {
                FInstanceTypeHandle = typeof(RemFileOptionsUnit.TRemFileOptions).TypeHandle;
            }
            
            /// <summary>
            /// Stores the singleton in bwb, then forces TRemFileOptions' static constructor.
            /// </summary>
            static pd() {
                bwb = new RemFileOptionsUnit.TRemFileOptions.pd();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RemFileOptionsUnit.TRemFileOptions).TypeHandle);
            }
            
            /// <summary>
            /// Returns a new options holder from its parameterless constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new RemFileOptionsUnit.TRemFileOptions();
            }
        }
    }
}
