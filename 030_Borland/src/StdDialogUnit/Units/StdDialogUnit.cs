/*
 * Prepares the standard string input dialog unit by making the System, SysUtils, Windows,
 * Messages, Classes, Graphics, Controls, Forms, Dialogs, StdCtrls, UiInput, UiHist, _UiVar,
 * StrUtils, HelpSystemUnit and system utilities units initialize in that order, then calling the
 * empty Initialization. The dialog type itself, TStdDialog, is named in a private nested class.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CyveviaSystemStrings.Units;
using CyveviaSystemUtils.Units;
using UiHist.Units;
using UiInput.Units;
using _UiVar.Units;

namespace StdDialogUnit.Units
{
    /// <summary>Unit for standard string input Dialog with Input History, Accelerator Key and Substitute key features.  Provides 3</summary>
    /// <summary>Widths, specifically, TDE_Small, TDE_Medium, TDE_Large. Also ReadOnly Input, Static History, Passwords, etc.</summary>
    public sealed class StdDialogUnit
    {
        public static void Initialization()
        {
        }

        private static class TypeReferences
        {
            /// <summary>
            /// Private and never assigned, so the field stays null.
            /// </summary>
            private static TStdDialog TStdDialog;
        }

        /// <summary>
        /// Initialization chains through the units: UiInput's own static constructor runs UiHist's,
        /// which runs _UiVar's. By the time the UiHist and _UiVar lines here are reached, their
        /// constructors have already run, so those calls do nothing further.
        /// </summary>
        static StdDialogUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StdDialogUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UiInput.Units.UiInput).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UiHist.Units.UiHist).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(_UiVar.Units._UiVar).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            // Runs only after every unit above, including the input, history and UI variable
            // units, has finished its own initialization.
            Initialization();
        }
    }

}
