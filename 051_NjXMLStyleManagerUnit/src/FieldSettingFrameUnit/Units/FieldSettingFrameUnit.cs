/*
 * Forces the initializers of the units the section field frame uses to run in a fixed order before
 * FieldSettingFrameUnit is used. These are the VCL runtime, UI and common-control units, the XML
 * address manager, the registry, the history combo box, the address frame interface, the address
 * manager, address factory and address interface units, and IniFiles. The class holds nothing but
 * this static constructor. Code elsewhere reaches its frame type through the unit alias, as the
 * section field form does when it loads this unit before its own controls.
 */
using DelphiSystem = Borland.Delphi.Units.System;
using Messages = Borland.Vcl.Units.Messages;
using SysUtils = Borland.Vcl.Units.SysUtils;
using Classes = Borland.Vcl.Units.Classes;
using Graphics = Borland.Vcl.Units.Graphics;
using Controls = Borland.Vcl.Units.Controls;
using Forms = Borland.Vcl.Units.Forms;
using Windows = Borland.Vcl.Units.Windows;
using Dialogs = Borland.Vcl.Units.Dialogs;
using ComCtrls = Borland.Vcl.Units.ComCtrls;
using StdCtrls = Borland.Vcl.Units.StdCtrls;
using ExtCtrls = Borland.Vcl.Units.ExtCtrls;
using NjXMLAddressManager = NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit;
using Registry = Borland.Vcl.Units.Registry;
using NjHistoryComboBox = NjHistoryComboBoxUnit.Units.NjHistoryComboBoxUnit;
using AddressFrameInterface = AddressFrameInterfaceUnit.Units.AddressFrameInterfaceUnit;
using CyveviaAddressManager = NorvaTor.Units.NorvaTor;
using CyveviaAddressFactory = JalreRix.Units.JalreRix;
using CyveviaAddressInterface = IxreVo.Units.IxreVo;
using IniFiles = Borland.Vcl.Units.IniFiles;
using Borland.Delphi;
using Borland.Vcl;
using NetRuntimeSystem = System;
namespace FieldSettingFrameUnit.Units
{   // unit FieldSettingFrameUnit
    //
    /// <summary>
    /// Description: Frame for editing section fields.</summary>
    //
    public sealed class FieldSettingFrameUnit
    {
        /// <summary>
        /// It runs once, on first use of the class. Each RunClassConstructor call starts a listed
        /// unit's type initializer only if it has not yet run, so units shared with other forms are
        /// initialized just once.
        /// </summary>
        static FieldSettingFrameUnit()
        {
            // This class's initializer is already running on this thread, so the runtime returns
            // from this call at once.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FieldSettingFrameUnit).TypeHandle);
            // The VCL core comes first: System, then Windows, Messages, SysUtils, Classes,
            // Graphics, Controls, Forms and Dialogs.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
            // The common-control, standard-control and extended-control units come next, ahead of
            // any project unit.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
            // The XML address manager is initialized before Registry and the history combo box.
            // Any of those that uses address types therefore finds its unit ready.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLAddressManager).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Registry).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjHistoryComboBox).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AddressFrameInterface).TypeHandle);
            // The address manager, factory and interface units are run in that order, after the
            // address frame interface unit.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaAddressManager).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaAddressFactory).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaAddressInterface).TypeHandle);
            // IniFiles comes last. Putting a unit after it means that unit's initializer runs once
            // every other listed unit is ready.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IniFiles).TypeHandle);
        }
        
    }
}
