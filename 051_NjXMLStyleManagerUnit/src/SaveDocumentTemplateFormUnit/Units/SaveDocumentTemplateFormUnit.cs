/*
 * Before SaveDocumentTemplateFormUnit is used, forces the static constructors of the units the
 * template-saving form depends on to run in a fixed order. These are the VCL runtime, Variants, UI
 * and control units, the history unit, template metadata, the template file selection utilities
 * and the template XML bindings. The class has no members apart from this static constructor.
 * Because DgdHistory's own initializer runs the history XML unit, that unit is also ready by the
 * time the template units start.
 */
using DelphiSystem = Borland.Delphi.Units.System;
using Messages = Borland.Vcl.Units.Messages;
using SysUtils = Borland.Vcl.Units.SysUtils;
using Windows = Borland.Vcl.Units.Windows;
using Variants = Borland.Vcl.Units.Variants;
using Classes = Borland.Vcl.Units.Classes;
using Graphics = Borland.Vcl.Units.Graphics;
using Controls = Borland.Vcl.Units.Controls;
using Forms = Borland.Vcl.Units.Forms;
using Dialogs = Borland.Vcl.Units.Dialogs;
using StdCtrls = Borland.Vcl.Units.StdCtrls;
using ExtCtrls = Borland.Vcl.Units.ExtCtrls;
using DgdHistory = DgdHistoryUnit.Units.DgdHistoryUnit;
using TemplateMetadata = TemplateMetadataUnit.Units.TemplateMetadataUnit;
using SelectTemplateFileUtils = SelectTemplateFileUtilsUnit.Units.SelectTemplateFileUtilsUnit;
using TemplateXmlBindings = TemplateXml.Units.TemplateXml;
using Borland.Delphi;
using Borland.Vcl;
using NetRuntimeSystem = System;
namespace SaveDocumentTemplateFormUnit.Units
{   // unit SaveDocumentTemplateFormUnit
    /// <summary>
    /// A sealed class with no instance members. Only its static constructor runs.
    /// </summary>
    public sealed class SaveDocumentTemplateFormUnit
    {
        /// <summary>
        /// It runs once, the first time the class needs initializing. Each call below starts the
        /// named unit's type initializer only when it has not yet run, and the calls go in the
        /// order written.
        /// </summary>
        static SaveDocumentTemplateFormUnit()
        {
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SaveDocumentTemplateFormUnit).TypeHandle);
            // System, Windows, Messages and SysUtils come first, and Variants follows them before
            // the class, graphics and control units.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
            // The history unit is initialized before the template metadata, file selection and XML
            // binding units, so its dependencies are in place when they start.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DgdHistory).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateMetadata).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectTemplateFileUtils).TypeHandle);
            // The template XML bindings unit is brought up last, under the alias
            // TemplateXmlBindings.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateXmlBindings).TypeHandle);
        }
        
    }
}
