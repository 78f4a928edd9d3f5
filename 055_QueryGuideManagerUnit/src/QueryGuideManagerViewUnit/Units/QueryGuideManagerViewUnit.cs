/*
 * Sets up the query guide manager GUI unit. Its static constructor first passes the Finalization
 * method to the System unit, then forces initialization of the VCL units and of the CYVEVIA, Delf,
 * PelviZo, ContentManager and FileStorage units it uses, and finally calls an empty hook.
 * Finalization frees the object held in TStorageUnitChangedManager.FInstance and leaves that field
 * null. A private static struct names TQueryGuideManagerView.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using QueryGuideManagerUnit.Units;
using CYVEVIAStorageUnitManagerComponentUnit.Units;
using DelfModelManagerComponentUnit.Units;
using DelfAddressUnit.Units;
using PelviZo.Units;
using ContentManagerUnit.Units;//22/01/2016
using FileStorageUnit.Units; //22/01/2016
namespace QueryGuideManagerViewUnit.Units
{
    /// <summary>
    /// QueryGuideManager GUI
    /// </summary>
    
    public sealed class QueryGuideManagerViewUnit
    {
        static QueryGuideManagerViewUnit()
        {
            // Runs before any dependency is initialized and wraps Finalization in a
            // _FinalizeHandler; Finalization is not called anywhere else in this file.
            Borland.Delphi.Units.System.@__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
// From here on, each call runs that unit's static constructor unless it has already run, in the
// listed order.
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAStorageUnitManagerComponentUnit.Units.CYVEVIAStorageUnitManagerComponentUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(QueryGuideManagerUnit.Units.QueryGuideManagerUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerComponentUnit.Units.DelfModelManagerComponentUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ContentManagerUnit.Units.ContentManagerUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileStorageUnit.Units.FileStorageUnit).TypeHandle);
            InitializeViewUnit();
        }
        #region Finalization
        /// <summary>
        /// Releases the TStorageUnitChangedManager instance; after it runs, FInstance is null, so
        /// later code reading the field sees null.
        /// </summary>
        public static void Finalization()
        {
            // FreeAndNil takes a ref object, and a field of type TStorageUnitChangedManager cannot
            // be passed as ref object, so the instance is first copied into a local of type
            // object.
            object instance = TStorageUnitChangedManager.FInstance;
            // Frees the object and sets the local to null; the field itself still holds the old
            // reference at this point.
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref instance);
            // Writes the now-null local back; casting null to TStorageUnitChangedManager gives
            // null, so without this line FInstance would keep pointing at the freed object.
            TStorageUnitChangedManager.FInstance = (TStorageUnitChangedManager)instance;
        }
        #endregion
        /// <summary>
        /// Empty hook that runs last in the static constructor, after every listed unit is
        /// initialized.
        /// </summary>
        public static void InitializeViewUnit()
        {
        }
        [StructLayout(LayoutKind.Sequential)]
        private struct ViewTypeReferences
        {
            
#pragma warning disable 0414
            public TQueryGuideManagerView TQueryGuideManagerView;
#pragma warning restore 0414
        }
        /// <summary>
        /// Static, so one copy exists per application domain, and it always holds the default
        /// struct.
        /// </summary>
        private static ViewTypeReferences viewTypeReferences;
    }
}
