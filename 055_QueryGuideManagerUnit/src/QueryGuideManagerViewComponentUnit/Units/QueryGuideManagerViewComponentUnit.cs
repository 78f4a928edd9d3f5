/*
 * Forces the static initialization of the Delphi System unit, the VCL Classes, Controls, Themes
 * and Forms units and QueryGuideManagerViewUnit, then calls an empty hook, and keeps a private
 * static struct that names TQueryGuideManagerViewComponent.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using QueryGuideManagerViewUnit.Units;
using QueryGuideManagerUnit.Units;
namespace QueryGuideManagerViewComponentUnit.Units
{
    /// <summary>
    /// QueryGuideManagerViewComponentUnit
    /// </summary>
    
    public sealed class QueryGuideManagerViewComponentUnit
    {
        /// <summary>
        /// Each listed unit's static constructor runs at most once, and always before
        /// InitializeViewComponentUnit.
        /// </summary>
        static QueryGuideManagerViewComponentUnit()
        {
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(QueryGuideManagerViewUnit.Units.QueryGuideManagerViewUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Themes).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            InitializeViewComponentUnit();
        }
        public static void InitializeViewComponentUnit()
        {
        }
        [StructLayout(LayoutKind.Sequential)]
        private struct ViewComponentTypeReferences
        {
            
#pragma warning disable 0414
            public TQueryGuideManagerViewComponent TQueryGuideManagerViewComponent;
#pragma warning restore 0414
        }
        /// <summary>
        /// Static, so one copy exists per application domain, and it always holds the default
        /// struct.
        /// </summary>
        private static ViewComponentTypeReferences viewComponentTypeReferences;
    }
}
