/*
 * Keeps a single TVifStyleManager in Instance and frees it through Finalization. The static
 * constructor clears Instance, forces eight other types to initialize, then passes Finalization to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using BelvaLin.Units;

namespace EvdeVel.Units
{
    public sealed class EvdeVel
    {
        internal static TVifStyleManager Instance = null;
        public static void Finalization()
        {
            // The null check makes Finalization a no-op when no manager exists. After a first
            // call, Instance is null, so a second call also does nothing.
            if ( Instance != null )
            {
                // Copied to an object local because FreeAndNil takes a ref object; the 'as' cast
                // below writes the cleared value back.
                object styleManager = Instance;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref styleManager);
                Instance = styleManager as TVifStyleManager;
            }
        }
        public static void ne()
        {
        }
        static EvdeVel()
        {
            RuntimeHelpers.RunClassConstructor(typeof(EvdeVel).TypeHandle);
            // Set before the dependency constructors run, so any manager they assign to Instance
            // is kept.
            Instance = null;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.UxTheme).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Themes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BelvaLin.Units.BelvaLin).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAUiUtilsUnit.Units.CYVEVIAUiUtilsUnit).TypeHandle);
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
            ne();
        }
        private class fe
        {
            /// <summary>
            /// 'default' fits these two fields whether their types are value or reference types,
            /// while 'null' needs a reference or nullable type.
            /// </summary>
            private TVIFVisualStyle TVIFVisualStyle = default;
            private TVIFFieldStyle TVIFFieldStyle = default;
            private TVifStyleManager TVifStyleManager = null;
        }
    }
}
