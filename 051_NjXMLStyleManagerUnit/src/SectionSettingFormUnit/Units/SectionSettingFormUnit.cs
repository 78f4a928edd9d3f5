using DelphiSystem = Borland.Delphi.Units.System;
using Windows = Borland.Vcl.Units.Windows;
using Messages = Borland.Vcl.Units.Messages;
using SysUtils = Borland.Vcl.Units.SysUtils;
using Classes = Borland.Vcl.Units.Classes;
using Graphics = Borland.Vcl.Units.Graphics;
using Controls = Borland.Vcl.Units.Controls;
using Forms = Borland.Vcl.Units.Forms;
using Dialogs = Borland.Vcl.Units.Dialogs;
using StdCtrls = Borland.Vcl.Units.StdCtrls;
using Buttons = Borland.Vcl.Units.Buttons;
using ExpressionForm = ExpressionFormUnit.Units.ExpressionFormUnit;
using SectionFieldForm = SectionFieldFormUnit.Units.SectionFieldFormUnit;
using HelpSystem = HelpSystemUnit.Units.HelpSystemUnit;
using NjXMLAddressManager = NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit;
using CyveviaReportExprEval = MideRex.Units.MideRex;
using SystemTypes = CyveviaSystemTypes.Units.CyveviaSystemTypes;
using Borland.Delphi;
using Borland.Vcl;
using NetRuntimeSystem = System;
namespace SectionSettingFormUnit.Units
{   // unit SectionSettingFormUnit
    public sealed class SectionSettingFormUnit
    {
        /// <summary>
        /// Runs the class constructors of the units the section settings dialog uses, in the order
        /// listed. These include the expression evaluator, the expression dialog and the section
        /// field dialog it opens. The first call names this class itself and is skipped by the
        /// runtime while this constructor is running.
        /// </summary>
        static SectionSettingFormUnit()
        {
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SectionSettingFormUnit).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Buttons).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaReportExprEval).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SystemTypes).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SectionFieldForm).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystem).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExpressionForm).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLAddressManager).TypeHandle);
        }
        
    }
}
