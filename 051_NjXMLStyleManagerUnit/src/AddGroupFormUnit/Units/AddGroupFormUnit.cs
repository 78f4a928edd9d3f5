/*
 * Forces the class constructors of the units this form unit depends on to run when
 * AddGroupFormUnit is first initialized. These are the core System, Windows, message, SysUtils,
 * VCL class, graphics, control, form, dialog, standard control, XML interface, tree-node-data,
 * system-types and help units, run in a fixed order. It holds no methods or state. The using
 * aliases only shorten the type names passed to typeof.
 */
using Messages = Borland.Vcl.Units.Messages;
using Classes = Borland.Vcl.Units.Classes;
using Graphics = Borland.Vcl.Units.Graphics;
using Controls = Borland.Vcl.Units.Controls;
using Forms = Borland.Vcl.Units.Forms;
using Dialogs = Borland.Vcl.Units.Dialogs;
using StdCtrls = Borland.Vcl.Units.StdCtrls;
using XmlIntf = Borland.Vcl.Units.XmlIntf;
using TreeNodeData = TreeNodeDataUnit.Units.TreeNodeDataUnit;
using HelpSystem = HelpSystemUnit.Units.HelpSystemUnit;
using SystemTypes = CyveviaSystemTypes.Units.CyveviaSystemTypes;
using DelphiSystem = Borland.Delphi.Units.System;
using SysUtils = Borland.Vcl.Units.SysUtils;
using Windows = Borland.Vcl.Units.Windows;
using Borland.Delphi;
using Borland.Vcl;
using NetRuntimeSystem = System;
namespace AddGroupFormUnit.Units
{   // unit AddGroupFormUnit
    /// <summary>
    /// It has no instance members and is sealed; its one member is the type initializer below, so
    /// it works only as the point that triggers this unit's dependency chain.
    /// </summary>
    public sealed class AddGroupFormUnit
    {
        /// <summary>
        /// The runtime runs this constructor once, the first time the class needs initializing.
        /// Each RunClassConstructor call runs the named type's static constructor if it has not run
        /// yet and otherwise returns without doing anything. So every listed unit is initialized
        /// before this one finishes.
        /// </summary>
        static AddGroupFormUnit()
        {
            // The first call names this class itself. Its initializer is already running on this
            // thread, so the runtime treats the request as satisfied and does not re-enter.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AddGroupFormUnit).TypeHandle);
            // Calls run strictly in the listed order, so System comes before Windows, Messages and
            // SysUtils. Those come before Classes, Graphics and Controls, which in turn come
            // before Forms, Dialogs and StdCtrls.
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
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeData).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SystemTypes).TypeHandle);
            // HelpSystem comes last, after TreeNodeData and SystemTypes. Moving a line changes
            // which initializers have already run when a later one starts.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystem).TypeHandle);
        }
        
    }
}
