/*
 * Forces static initialization of the types this view bridge code depends on, in a fixed order,
 * and can release the list held in TDelfViewBridge.FActiveViews. The static constructor runs 27
 * other static constructors one after another. It then passes Finalization to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75 and calls nd last. Finalization frees
 * the list and leaves the field null.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using QueryOverviewComponentUnit.Units;
using CYVEVIADateUnit.Units;
using FieldNoteListUnit.Units;
using DelfTypesUnit.Units;
using MelneDex.Units;
using DelfAddressUnit.Units;
using DelfModelUnit.Units;
using DataModelTypes.Units;
using DelfFieldsUnit.Units;
using DelfAttributesUnit.Units;
using DelfConstantUnit.Units;
using DelfViewOptionsUnit.Units;
using RalveRio.Units;
using DelfPackageDataUnit.Units;
using DelfEncodedUnit.Units;
using DelfFormsUnit.Units;
using DelfEventsUnit.Units;
using HelpSystemUnit.Units;
using ExecuteExternalUnit.Units;
using DelfModelManagerUnit.Units;
using DelfInterfaceUnit.Units;

namespace DelfViewBridgeUnit.Units
{
    public sealed class DelfViewBridgeUnit
    {
        /// <summary>
        /// Takes no arguments and returns nothing; once it has run, TDelfViewBridge.FActiveViews is
        /// null, so code that reads the field afterwards must allow for null.
        /// </summary>
        public static void Finalization()
        {
            // FreeAndNil takes a ref object, and C# accepts a ref argument only from a variable of
            // exactly that type, so the TObjectList field is copied into an object local first.
            object activeViews = TDelfViewBridge.FActiveViews;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref activeViews);
            // Only the local was cleared by the call, so this write-back is what empties the
            // field; 'as' on a null reference yields null.
            TDelfViewBridge.FActiveViews = activeViews as TObjectList;
        }
        public static void nd()
        {
        }
        /// <summary>
        /// Runs once, on first use of the class. Each RunClassConstructor call waits until the
        /// named type is initialized. If that type is already being initialized on this thread, the
        /// call returns at once instead. That covers the call for this class itself.
        /// </summary>
        static DelfViewBridgeUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DelfViewBridgeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FieldNoteListUnit.Units.FieldNoteListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MelneDex.Units.MelneDex).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelfModelUnit.Units.DelfModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelfFieldsUnit.Units.DelfFieldsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelfAttributesUnit.Units.DelfAttributesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
            // DelfViewOptionsUnit's static constructor runs this one in turn. Whichever of the two
            // starts first, the other finds it in progress, gets back at once, and finishes while
            // the first is still partway through its list.
            RuntimeHelpers.RunClassConstructor(typeof(DelfViewOptionsUnit.Units.DelfViewOptionsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RalveRio.Units.RalveRio).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelfPackageDataUnit.Units.DelfPackageDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelfEncodedUnit.Units.DelfEncodedUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelfFormsUnit.Units.DelfFormsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelfEventsUnit.Units.DelfEventsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExecuteExternalUnit.Units.ExecuteExternalUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerUnit.Units.DelfModelManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
            // Finalization is passed as a method group and is not invoked here, so FActiveViews
            // keeps whatever value it has at start-up.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
            nd();
        }
        /// <summary>
        /// Holds one private field of each listed type, named after that type and set to null.
        /// </summary>
        private class fd
        {
            private IControlDataHandle IControlDataHandle = null;
            private TControlDataHandle TControlDataHandle = null;
            private TFieldData TFieldData = null;
            private IDelfViewBridge IDelfViewBridge = null;
            private TDelfViewBridgeFactory TDelfViewBridgeFactory = null;
        }
    }
}
