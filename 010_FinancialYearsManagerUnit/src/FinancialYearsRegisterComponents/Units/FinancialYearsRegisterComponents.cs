/*
 * Puts the financial years component on the designer palette. The static constructor initializes
 * the runtime, the Classes unit and the component unit first. Register then hands the component's
 * metaclass to Classes.RegisterComponents under one page name.
 */
namespace FinancialYearsRegisterComponents.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    public sealed class FinancialYearsRegisterComponents {
        static FinancialYearsRegisterComponents() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FinancialYearsRegisterComponents).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FinancialYearsComponentUnit.Units.FinancialYearsComponentUnit).TypeHandle);
            UnitInitialization();
        }
        
        /// <summary>
        /// Adds the financial years component to the "CYVEVIA" palette page; the array holds
        /// exactly one class.
        /// </summary>
        public static void Register() {
            string palettePage = "CYVEVIA";
            Borland.Delphi.__na21253d601aa31a4612b438b[] componentClasses = new Borland.Delphi.__na21253d601aa31a4612b438b[1];
            // Reading MetaClass.Instance runs the metaclass static constructor first if it has not
            // yet run. That constructor creates the Instance and forces the component's class
            // constructor, so this array element is never null.
            componentClasses[0] = FinancialYearsComponentUnit.TFinancialYearsComponent.MetaClass.Instance;
            Borland.Vcl.Units.Classes.RegisterComponents(palettePage, componentClasses);
        }
        
        public static void UnitInitialization() {
        }
    }
}
