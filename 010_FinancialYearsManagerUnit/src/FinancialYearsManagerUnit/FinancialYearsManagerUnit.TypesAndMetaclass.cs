/*
 * Declares the financial-year contract, its error and event-command codes and the callback
 * signatures around the manager. It also holds the metaclasses through which the framework creates
 * the manager, its nested year and observer-list classes, the event data, the creator, the read
 * entry and the new-period dialog. Each MetaClass follows one pattern. Its instance constructor
 * stores the described type's handle and, where it has a base metaclass, a parent link. Its static
 * constructor builds Instance and then forces the described class's own static constructor. Its
 * __n44d8890f883820620ec58307 overloads pass their arguments unchanged to a matching constructor.
 */
namespace FinancialYearsManagerUnit {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using EventObserverUnit.Units;
    using FinancialYearsStrings.Units;
    using CYVEVIADateUnit.Units;
    using CYVEVIAEventUnit.Units;
    using NorteRen.Units;
    using CYVEVIAMessagesUnit.Units;
    using NorteTo.Units;
    using TorvaVio.Units;
    using MvModelUnit.Units;
    using MvViewUnit.Units;
    using NewPeriodOrFinancialYearGuideDlgUnit.Units;
    using StorageTypes.Units;
    using StorageXmlIndexUnit.Units;
    
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsManagerUnit")]
    [System.Runtime.InteropServices.GuidAttribute("BD55ED24-9F91-431C-BBB4-0B96B2538F75")]
    public partial interface IFinancialYear {
        /// <summary>
        /// StartDate has only a getter, while EndDate has a setter too. A caller holding an
        /// IFinancialYear can therefore move the end of a year but not its start.
        /// </summary>
        [Borland.Delphi.TDateAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        Borland.Delphi.TDateTime StartDate {
            [return: Borland.Delphi.TDateAttribute()]
            get;
        }
        
        [Borland.Delphi.TDateAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        Borland.Delphi.TDateTime EndDate {
            [return: Borland.Delphi.TDateAttribute()]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: Borland.Delphi.TDateAttribute()]
            set;
        }
        
        object GetInstance();
        
        IFinancialYear Clone();
        
        TFinancialYearError Validate(bool ShowMsg);
        
        bool IsSplit();
        
        /// <summary>
        /// The attributes record 1 as the default MaskNo and " - " (space, hyphen, space) as the
        /// default Delimiter for callers that honor recorded parameter defaults.
        /// </summary>
        string AsString([System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] int MaskNo, [System.Runtime.InteropServices.DefaultParameterValueAttribute(" - ")] string Delimiter);
    }
    
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsManagerUnit")]
    public enum TFinancialYearError : byte {
        fyeOk = 0,
        fyeEndDateBeforeStartDate = 1,
        fyeToLongFinancialYear = 2,
    }
    
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsManagerUnit")]
    public enum TFinancialYearsEventCommand : byte {
        fyecAddFinancialYear = 0,
        fyecFinancialYearChanged = 1,
        fyecCanDeleteFinancialYear = 2,
        fyecDeleteFinancialYear = 3,
        fyecNewFinancialYear = 4,
        fyecPreNewFinancialYear = 5,
        fyecPostNewFinancialYear = 6,
        fyecNewPeriod = 7,
        fyecPreNewPeriod = 8,
        fyecPostNewPeriod = 9,
        // 001's names (TAuditStorageUnit.OnFinancialYearsEvent): the after-change step that does nothing answers the
        // can-delete question, the after-new-year rewrite follows the new period
        ec_AddFinancialYears = fyecAddFinancialYear, ec_ChangeFinancialYears = fyecFinancialYearChanged, ec_AfterChangeFinancialYears = fyecCanDeleteFinancialYear,
        /// <summary>
        /// The ec_ names are aliases that add no values: ec_UpdateFinancialYears equals 4 and
        /// ec_AfterNewFinancialYear equals 7. A switch cannot list an fyec name and its alias as
        /// separate cases, and Enum.ToString may print either name for a shared value.
        /// </summary>
        ec_DeleteFinancialYears = fyecDeleteFinancialYear, ec_UpdateFinancialYears = fyecNewFinancialYear, ec_PreNewFinancialYear = fyecPreNewFinancialYear,
        ec_PostNewFinancialYear = fyecPostNewFinancialYear, ec_AfterNewFinancialYear = fyecNewPeriod, ec_PreNewFinancialPeriod = fyecPreNewPeriod,
        ec_PostNewFinancialPeriod = fyecPostNewPeriod,
    }
    
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsManagerUnit")]
    public delegate void TFinancialYearsEvent(TFinancialYearsManager Sender, TFinancialYearsEventCommand Command, TFinancialYearsEventData Data);
    
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsManagerUnit")]
    public delegate void TOnGetFinancialYear(TFinancialYearsManager aManager, int Index, [Borland.Delphi.TDateAttribute()] ref Borland.Delphi.TDateTime StartDate, [Borland.Delphi.TDateAttribute()] ref Borland.Delphi.TDateTime EndDate);
    
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsManagerUnit")]
    public delegate int TOnGetFinancialYearsCount(TFinancialYearsManager aManager);
    
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsManagerUnit")]
    public delegate bool TShowNewFinancialYearOrPeriodDialog(TFinancialYearsManager Manager, [Borland.Delphi.TDateAttribute()] out Borland.Delphi.TDateTime NewStartDate, [Borland.Delphi.TDateAttribute()] out Borland.Delphi.TDateTime NewEndDate, out bool SameStartDate);
}

namespace FinancialYearsManagerUnit {
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsManagerUnit")]
    public partial class TFinancialYearsManager : TorvaVio.TMEPModelManager, StorageTypes.IStorageWriteEntry {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public partial class MetaClass : TorvaVio.TMEPModelManager.__ndb0711e7a195ee77ce18eb08 {
            /// <summary>
            /// Records the TFinancialYearsManager handle and links the metaclass to the one for
            /// TMEPModelManager.
            /// </summary>
            public MetaClass() {
                FInstanceTypeHandle = typeof(TFinancialYearsManager).TypeHandle;
                FClassParent = TorvaVio.TMEPModelManager.__ndb0711e7a195ee77ce18eb08.__nb235c1e93c71e7796b98d39c;
            }
            
            static MetaClass() {
                // Any first read of MetaClass.Instance triggers this constructor before the read
                // completes, so outside callers never see Instance unset.
                Instance = new TFinancialYearsManager.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFinancialYearsManager).TypeHandle);
            }
            
            /// <summary>
            /// Only a parameterless factory exists here; the component's metaclass, by contrast,
            /// can also build from an owner.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new TFinancialYearsManager();
            }
        }
        
        internal partial class TFinancialYear : IFinancialYear {
            [System.Runtime.InteropServices.ComVisibleAttribute(false)]
            [System.CLSCompliant(false)]
            public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b {
                /// <summary>
                /// Sets only the type handle; unlike the manager's metaclass, it assigns no
                /// FClassParent.
                /// </summary>
                public MetaClass() {
                    FInstanceTypeHandle = typeof(TFinancialYearsManager.TFinancialYear).TypeHandle;
                }
                
                static MetaClass() {
                    Instance = new TFinancialYearsManager.TFinancialYear.MetaClass();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFinancialYearsManager.TFinancialYear).TypeHandle);
                }
                
                /// <summary>
                /// This factory is internal, so only code in this assembly can build a year with
                /// given start and end dates through the metaclass. The public overload below
                /// builds one without dates.
                /// </summary>
                internal virtual object __n44d8890f883820620ec58307([Borland.Delphi.TDateAttribute()] Borland.Delphi.TDateTime aStartDate, [Borland.Delphi.TDateAttribute()] Borland.Delphi.TDateTime aEndDate) {
                    return new TFinancialYearsManager.TFinancialYear(aStartDate, aEndDate);
                }
                
                public virtual object __n44d8890f883820620ec58307() {
                    return new TFinancialYearsManager.TFinancialYear();
                }
            }
        }
        
        internal partial class TObserverList : EventObserverUnit.TEventObserver {
            [System.Runtime.InteropServices.ComVisibleAttribute(false)]
            [System.CLSCompliant(false)]
            public partial class MetaClass : EventObserverUnit.TEventObserver.__ne307fea0f5e7794e7f44a1e0 {
                public MetaClass() {
                    FInstanceTypeHandle = typeof(TFinancialYearsManager.TObserverList).TypeHandle;
                    FClassParent = EventObserverUnit.TEventObserver.__ne307fea0f5e7794e7f44a1e0.__nb235c1e93c71e7796b98d39c;
                }
                
                static MetaClass() {
                    Instance = new TFinancialYearsManager.TObserverList.MetaClass();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFinancialYearsManager.TObserverList).TypeHandle);
                }
                
                /// <summary>
                /// The observer list's only factory needs the parent manager, so a list cannot be
                /// made through the metaclass without one.
                /// </summary>
                public virtual object __n44d8890f883820620ec58307(TFinancialYearsManager ParentFinancialYearsManager) {
                    return new TFinancialYearsManager.TObserverList(ParentFinancialYearsManager);
                }
            }
        }
    }
}

namespace FinancialYearsManagerUnit {
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsManagerUnit")]
    public partial class TFinancialYearsEventData {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b {
            public MetaClass() {
                FInstanceTypeHandle = typeof(TFinancialYearsEventData).TypeHandle;
            }
            
            static MetaClass() {
                Instance = new TFinancialYearsEventData.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFinancialYearsEventData).TypeHandle);
            }
            
            /// <summary>
            /// aOldFinancialYear may be null, its recorded default, when there is no earlier year
            /// to pass. Both arguments go unchanged to the event-data constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(IFinancialYear aFinancialYear, [System.Runtime.InteropServices.DefaultParameterValueAttribute(null)] IFinancialYear aOldFinancialYear) {
                return new TFinancialYearsEventData(aFinancialYear, aOldFinancialYear);
            }
        }
    }
}

namespace FinancialYearsManagerUnit {
    internal partial class TFinancialYearsManagerCreator : NorteTo.IMEPModelManagerCreator {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b {
            public MetaClass() {
                FInstanceTypeHandle = typeof(TFinancialYearsManagerCreator).TypeHandle;
            }
            
            static MetaClass() {
                Instance = new TFinancialYearsManagerCreator.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFinancialYearsManagerCreator).TypeHandle);
            }
            
            /// <summary>
            /// Gives the framework an argument-free way to produce the IMEPModelManagerCreator
            /// implementation.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new TFinancialYearsManagerCreator();
            }
        }
    }
}

namespace FinancialYearsManagerUnit {
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsManagerUnit")]
    public partial class TFinancialYearReadEntry : StorageTypes.TStorageReadEntry {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public partial class MetaClass : StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 {
            public MetaClass() {
                FInstanceTypeHandle = typeof(TFinancialYearReadEntry).TypeHandle;
                FClassParent = StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363.__nb235c1e93c71e7796b98d39c;
            }
            
            static MetaClass() {
                Instance = new TFinancialYearReadEntry.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFinancialYearReadEntry).TypeHandle);
            }
            
            /// <summary>
            /// Overrides the base read-entry factory. An entry built from an XML index node and
            /// storage metadata through a base metaclass reference therefore comes out as
            /// TFinancialYearReadEntry.
            /// </summary>
            public override object __n44d8890f883820620ec58307(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData) {
                return new TFinancialYearReadEntry(aIndexNode, MetaData);
            }
        }
    }
}

namespace NewPeriodOrFinancialYearGuideDlgUnit {
    [Borland.Delphi.TUnitNameAttribute("NewPeriodOrFinancialYearGuideDlgUnit")]
    public partial class TNewPeriodOrFinancialYearDlg : Borland.Vcl.TForm {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public partial class MetaClass : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            public MetaClass() {
                FInstanceTypeHandle = typeof(TNewPeriodOrFinancialYearDlg).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            static MetaClass() {
                Instance = new TNewPeriodOrFinancialYearDlg.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNewPeriodOrFinancialYearDlg).TypeHandle);
            }
            
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TNewPeriodOrFinancialYearDlg(AOwner);
            }
            
            /// <summary>
            /// Dummy is recorded with a default of 0 and aPosition with a default of poDesigned.
            /// All three values go unchanged to the dialog constructor that takes the same
            /// parameters.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310.poDesigned)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 aPosition) {
                return new TNewPeriodOrFinancialYearDlg(AOwner, Dummy, aPosition);
            }
        }
    }
}
