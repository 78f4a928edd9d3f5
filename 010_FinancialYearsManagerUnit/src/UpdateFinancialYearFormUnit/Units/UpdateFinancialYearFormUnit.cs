/*
 * Initializes the update-financial-year form's unit and lets the framework create the form. The
 * static constructor forces the class constructors of its dependencies one at a time, in the
 * listed order, and only then runs the empty UnitInitialization. These include the runtime,
 * Windows, VCL, grid, model-view, financial-years manager, date, help, cursor-stack, message and
 * string units. The form itself is built through a MetaClass with a static Instance.
 * TUpdateFinancialYearApply is a no-argument callback type declared beside it.
 */
namespace UpdateFinancialYearFormUnit.Units {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using GenerateNewYearDlgUnit.Units;
    
    public sealed class UpdateFinancialYearFormUnit {
        static UpdateFinancialYearFormUnit() {
            // This class's static constructor is already running, so this call returns at once
            // without recursion. Each later call runs that unit's static constructor at most once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UpdateFinancialYearFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            // The financial-years manager unit is initialized before the date, help, cursor,
            // message and string units below it. Reordering these lines changes which static
            // constructor runs first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FinancialYearsManagerUnit.Units.FinancialYearsManagerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FinancialYearsStrings.Units.FinancialYearsStrings).TypeHandle);
            // Reached only after every listed static constructor has returned. If any of them
            // throws, the exception leaves this constructor, this class fails with a
            // TypeInitializationException, and it stays unusable afterwards.
            UnitInitialization();
        }
        
        public static void UnitInitialization() {
        }
        
        /// <summary>
        /// Holds one private static field per type this unit declares, each named after its type.
        /// </summary>
        private static class UnitTypes {
            
            private static TUpdateFinancialYearApply TUpdateFinancialYearApply;
            
            private static TUpdateFinancialYearForm TUpdateFinancialYearForm;
        }
    }
}

namespace UpdateFinancialYearFormUnit {
    /// <summary>
    /// Callback with no parameters and no result, so a handler can act only on state it already
    /// holds.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("UpdateFinancialYearFormUnit")]
    public delegate void TUpdateFinancialYearApply();
    
    [Borland.Delphi.TUnitNameAttribute("UpdateFinancialYearFormUnit")]
    public partial class TUpdateFinancialYearForm : Borland.Vcl.TForm {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public partial class MetaClass : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            /// <summary>
            /// Records the form's type handle and links the metaclass to the one for TForm.
            /// </summary>
            public MetaClass() {
                FInstanceTypeHandle = typeof(TUpdateFinancialYearForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            static MetaClass() {
                Instance = new TUpdateFinancialYearForm.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TUpdateFinancialYearForm).TypeHandle);
            }
            
            /// <summary>
            /// Overrides the form base's owner-only factory, so creation through a TForm metaclass
            /// reference that holds this Instance yields this form.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TUpdateFinancialYearForm(AOwner);
            }
            
            /// <summary>
            /// Dummy defaults to 0 and aPosition to poDesigned. All three go unchanged to the form
            /// constructor with the matching parameters.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310.poDesigned)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 aPosition) {
                return new TUpdateFinancialYearForm(AOwner, Dummy, aPosition);
            }
        }
    }
}
