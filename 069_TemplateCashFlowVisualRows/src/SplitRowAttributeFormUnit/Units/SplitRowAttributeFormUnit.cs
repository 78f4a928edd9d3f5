/*
 * Initializes the dependencies of the unit that declares TSplitRowAttributeForm. Its static
 * constructor forces, in order, the VCL units, the model-view units, AccountRows and the row,
 * attribute and message units, then calls an empty Init. Because AccountRows is in the list,
 * touching this type also registers that unit's storage entries, and AccountRows in turn
 * initializes AccountVisualRows and its frame registrations. The unit adds no registrations of its
 * own and passes no Finalization handler.
 */
namespace SplitRowAttributeFormUnit.Units
{
    using SystemUnit = Borland.Delphi.Units.System;
    using Windows = Borland.Vcl.Units.Windows;
    using Messages = Borland.Vcl.Units.Messages;
    using Variants = Borland.Vcl.Units.Variants;
    using Classes = Borland.Vcl.Units.Classes;
    using Graphics = Borland.Vcl.Units.Graphics;
    using Controls = Borland.Vcl.Units.Controls;
    using Forms = Borland.Vcl.Units.Forms;
    using Dialogs = Borland.Vcl.Units.Dialogs;
    using StdCtrls = Borland.Vcl.Units.StdCtrls;
    using Grids = Borland.Vcl.Units.Grids;

    public sealed class SplitRowAttributeFormUnit
    { // SplitRowAttributeFormUnit 
        /// <summary>
        /// Runs once per AppDomain, on first use. Calls for types already initialized return at
        /// once. A throwing constructor surfaces as a TypeInitializationException, which stops the
        /// list and leaves this type uninitialized.
        /// </summary>
        static SplitRowAttributeFormUnit()
        {
            // Returns at once, since this type's own initialization is already under way on this
            // thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeFormUnit).TypeHandle);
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
            // Forcing AccountRows here runs its Init, and through it the Init of
            // AccountVisualRows. This does not happen if either was already initialized or is
            // itself mid-initialization higher up the same call chain.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            // SplitRowAttributeUnit comes after the model-view and row units listed above it, so
            // those are initialized first when none of them has been touched yet.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeUnit.Units.SplitRowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
            // HelpSystemUnit is the last dependency forced before Init is called.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            Init();
        }
        
        /// <summary>
        /// Empty; anything added here would run only after all the units above are initialized.
        /// </summary>
        public static void Init()
        {
        }
        
        /// <summary>
        /// One private static field typed by the form class the unit declares.
        /// </summary>
        private static class DeclaredTypes
        {
            private static TSplitRowAttributeForm TSplitRowAttributeForm;
        }
    } // SplitRowAttributeFormUnit 
}
