/*
 * Brings up, in a set order, every unit the node-adding form relies on before AddNodeFormUnit is
 * used. These include the VCL runtime and UI units, XML interfaces, the help and system-type
 * units, and three tree-node data units: general data, XML table data and TOC data. The class
 * holds no methods or state. All of its work is the sequence of RunClassConstructor calls in its
 * static constructor.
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
using TreeNodeTOCData = TreeNodeTOCDataUnit.Units.TreeNodeTOCDataUnit;
using TreeNodeXMLTableData = TreeNodeXMLTableDataUnit.Units.TreeNodeXMLTableDataUnit;
using HelpSystem = HelpSystemUnit.Units.HelpSystemUnit;
using SystemTypes = CyveviaSystemTypes.Units.CyveviaSystemTypes;
using DelphiSystem = Borland.Delphi.Units.System;
using SysUtils = Borland.Vcl.Units.SysUtils;
using Windows = Borland.Vcl.Units.Windows;
using Borland.Delphi;
using Borland.Vcl;
using NetRuntimeSystem = System;
namespace AddNodeFormUnit.Units
{   // unit AddNodeFormUnit
    /// <summary>
    /// It is sealed and holds no instance members. It exists so that touching it runs the static
    /// constructor below.
    /// </summary>
    public sealed class AddNodeFormUnit
    {
        /// <summary>
        /// It runs once per application domain, on first use of the class. Each call forces a
        /// listed unit's static constructor to run if it has not already done so. That unit's
        /// dependencies are therefore ready before any later line relies on them.
        /// </summary>
        static AddNodeFormUnit()
        {
            // This class's own initializer is already in progress on this thread when this call is
            // made. The runtime therefore returns at once instead of starting it again.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AddNodeFormUnit).TypeHandle);
            // The base System unit is initialized first. The Windows, Messages, SysUtils and VCL
            // class, graphics, control, form and dialog units follow in that order.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
            // Here XmlIntf is initialized before StdCtrls, the reverse of the order used by the
            // group form unit. Each unit's list is followed on its own.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeData).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SystemTypes).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystem).TypeHandle);
            // The XML table data and TOC data units come only after TreeNodeData, SystemTypes and
            // HelpSystem. They are the last two units this constructor brings up.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeXMLTableData).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeTOCData).TypeHandle);
        }
        
    }
}
