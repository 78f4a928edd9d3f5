/*
 * Forces the static constructors of the units used to keep document-generator history to run
 * before DgdHistoryUnit is used. These are the System, class and container units, the sorted
 * object list, the history XML bindings, Windows, COM objects, SysUtils, XML document and
 * interface units, tree-node data and the document generator utilities. It holds no methods or
 * state; its static constructor only sets this initialization order.
 */
using DelphiSystem = Borland.Delphi.Units.System;
using Classes = Borland.Vcl.Units.Classes;
using Contnrs = Borland.Vcl.Units.Contnrs;
using XmlIntf = Borland.Vcl.Units.XmlIntf;
using SortedObjectList = SortedObjectListUnit.Units.SortedObjectListUnit;
using HistoryXml = DgdHistoryXml.Units.DgdHistoryXml;
using Windows = Borland.Vcl.Units.Windows;
using SysUtils = Borland.Vcl.Units.SysUtils;
using XmlDoc = Borland.Vcl.Units.XmlDoc;
using TreeNodeData = TreeNodeDataUnit.Units.TreeNodeDataUnit;
using DocumentGeneratorUtils = DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit;
using ComObj = Borland.Vcl.Units.ComObj;
using Borland.Delphi;
using Borland.Vcl;
using NetRuntimeSystem = System;
namespace DgdHistoryUnit.Units
{   // unit DgdHistoryUnit
    /// <summary>
    /// A sealed holder with no instance members. Its static constructor is its only content.
    /// </summary>
    public sealed class DgdHistoryUnit
    {
        /// <summary>
        /// It runs once, when the class is first needed. Each call below runs a unit's type
        /// initializer at most once, so repeated or shared dependencies are not initialized twice.
        /// </summary>
        static DgdHistoryUnit()
        {
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DgdHistoryUnit).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
            // The sorted list and history XML binding units are initialized before the COM, XML
            // document and interface units listed after them.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedObjectList).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HistoryXml).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ComObj).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDoc).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeData).TypeHandle);
            // The document generator utilities unit is brought up last, after tree-node data.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorUtils).TypeHandle);
        }
        
    }
}
