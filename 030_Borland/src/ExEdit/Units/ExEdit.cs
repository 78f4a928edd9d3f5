/*
 * Prepares the ExEdit unit for use: the static constructor makes the System, Windows, Forms,
 * SysUtils, Messages, Classes, Controls, StdCtrls, ExtCtrls, ComCtrls and Math units initialize in
 * that order, then calls the empty Initialization. A private nested class names the unit's types
 * TEditType, TEdit and EExEditException through static fields.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ExEdit.Units
{
    /// <summary>Expanded Title Edit Box.  Accepts input, verifies format, presets initial text, etc based on specified type.</summary>
    /// <summary>Optionally a User function can verify each input key stroke and implement substitution etc. Eases management of</summary>
    /// <summary>company, todo or exception lists.  Backwards compatible with previous TExEdit</summary>
    public sealed class ExEdit
    {
        public static void Initialization()
        {
        }

        /// <summary>
        /// Each field has the type it is named after; being private and never assigned, each keeps
        /// its default null or zero value.
        /// </summary>
        private static class TypeReferences
        {
            private static TEditType TEditType;
            private static TEdit TEdit;
            private static EExEditException EExEditException;
        }

        static ExEdit()
        {
            // A request for this class's own constructor, made while that constructor is already
            // running on the same thread, returns at once instead of running it a second time.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExEdit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            // Called last, so every unit listed above is already initialized when it runs; its
            // body is empty, so the call changes no state.
            Initialization();
        }
    }

}
