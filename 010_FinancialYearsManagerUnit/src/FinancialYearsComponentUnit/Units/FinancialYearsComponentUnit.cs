/*
 * Gets the financial years component's unit ready and lets the framework create
 * TFinancialYearsComponent objects without naming the class. The static constructor first forces
 * the class constructors of the units it depends on, in the listed order, and only then calls the
 * empty UnitInitialization. The nested MetaClass keeps a static Instance that records the
 * component's type handle and its parent metaclass. Its factory methods build the component either
 * with an owner or with none.
 */
namespace FinancialYearsComponentUnit.Units {
    using System;
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using NewPeriodOrFinancialYearGuideDlgUnit.Units;
    
    public sealed class FinancialYearsComponentUnit {
        static FinancialYearsComponentUnit() {
            // Asking the runtime to run the constructor of the class whose static constructor is
            // already running returns at once, so this line does not recurse. Each later call runs
            // that unit's static constructor at most once per application domain.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FinancialYearsComponentUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RalvoTo.Units.RalvoTo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FinancialYearsManagerUnit.Units.FinancialYearsManagerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAEventUnit.Units.CYVEVIAEventUnit).TypeHandle);
            UnitInitialization();
        }
        
        public static void UnitInitialization() {
        }
        
        private static class UnitTypes {
            
            private static TFinancialYearsComponent TFinancialYearsComponent;
        }
    }
}

namespace FinancialYearsComponentUnit {
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsComponentUnit")]
    public partial class TFinancialYearsComponent : RalvoTo.TMEPModelManagerComponent, CYVEVIAEventUnit.IMEPEventListener {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public partial class MetaClass : RalvoTo.TMEPModelManagerComponent.__n59444464c7990d2ef4545e18 {
            public MetaClass() {
                FInstanceTypeHandle = typeof(TFinancialYearsComponent).TypeHandle;
                FClassParent = RalvoTo.TMEPModelManagerComponent.__n59444464c7990d2ef4545e18.__nb235c1e93c71e7796b98d39c;
            }
            
            static MetaClass() {
                // Instance is assigned before the component's class constructor is forced, so code
                // reached from that constructor already finds the singleton set.
                Instance = new TFinancialYearsComponent.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFinancialYearsComponent).TypeHandle);
            }
            
            /// <summary>
            /// Overrides the owner-taking factory. A call made through a base-class metaclass
            /// reference that holds this Instance therefore builds a TFinancialYearsComponent, not
            /// the base type.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TFinancialYearsComponent(AOwner);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TFinancialYearsComponent();
            }
        }
    }
}
