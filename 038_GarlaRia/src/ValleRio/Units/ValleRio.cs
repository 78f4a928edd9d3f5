/*
 * Unit facade for ValleRio. Two static functions forward to TDacVersion and return its strings
 * unchanged. The class constructor forces Borland.Delphi.Units.System, Windows, SysUtils and
 * Registry, in that order, before calling the empty _ValleRio_initialization hook.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using CYVEVIAMessagesUnit.Units;
using ValleRio;
using System.Runtime.CompilerServices;

namespace ValleRio.Units
{
    public sealed class ValleRio
    {
        static ValleRio()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ValleRio).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            ValleRio._ValleRio_initialization();
        }

        /// <summary>
        /// Both functions here add no logic of their own; any empty result or exception comes from
        /// TDacVersion.
        /// </summary>
        public static string GetMDacFullInstallVer()
        {
            return TDacVersion.GetMDacFullInstallVer();
        }

        public static string GetMDacVersion()
        {
            return TDacVersion.GetMDacVersion();
        }

        public static void _ValleRio_initialization() {}
    }
}
