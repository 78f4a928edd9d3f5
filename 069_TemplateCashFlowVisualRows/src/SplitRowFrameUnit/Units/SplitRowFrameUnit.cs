/*
 * Initializes the dependencies of the unit that declares TSplitRowFrame. Its static constructor
 * forces, in order, the VCL units, RowAttributesFrameUnit, RowFrameFactoryUnit, the row and
 * attribute units and AccountVisualRows, then calls an empty Init. Forcing AccountVisualRows runs
 * its Init, which registers the visual row frames with TRowFrameFactory. This unit registers no
 * frame of its own and passes no Finalization handler.
 */
namespace SplitRowFrameUnit.Units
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

    public sealed class SplitRowFrameUnit
    { // SplitRowFrameUnit 
        /// <summary>
        /// Runs once, on first use. Already-initialized types return at once. A throwing
        /// constructor surfaces as a TypeInitializationException that stops the list before Init is
        /// reached.
        /// </summary>
        static SplitRowFrameUnit()
        {
            // Its own initialization is already under way on this thread, so this call returns at
            // once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitRowFrameUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributesFrameUnit.Units.RowAttributesFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            // RowFrameFactoryUnit is forced before AccountVisualRows, so the factory is
            // initialized before AccountVisualRows registers frames with it. AccountVisualRows
            // also forces the factory itself, so that order holds either way.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowFrameFactoryUnit.Units.RowFrameFactoryUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeUnit.Units.SplitRowAttributeUnit).TypeHandle);
            // AccountVisualRows forces AccountRows, so both units' registrations are made here
            // unless they were already initialized.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
            Init();
        }
        
        /// <summary>
        /// Empty; code added here would run only after every listed unit is initialized.
        /// </summary>
        public static void Init()
        {
        }
        
        /// <summary>
        /// One private static field typed by the frame class the unit declares.
        /// </summary>
        private static class DeclaredTypes
        {
            private static TSplitRowFrame TSplitRowFrame;
        }
    } // SplitRowFrameUnit 
}
