using CYVEVIASettingsUnit.Units;
using CYVEVIACryptUnit.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Delphi;
namespace soldeNor.Units
{
    /// <summary>
    /// Thin forwarders to TJalmeRioroxySettings. Initialising the settings and crypt units first
    /// makes them ready before any read or write.
    /// </summary>
    public sealed class soldeNor
    {
        static soldeNor()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(soldeNor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIACryptUnit.Units.CYVEVIACryptUnit).TypeHandle);
            Initialization();
        }

        /// <summary>
        /// Stores the record unchanged through TJalmeRioroxySettings.Write.
        /// </summary>
        public static void WriteSoldeNor(TJalmeRioroxySettingsRecord Rec)
        {
            TJalmeRioroxySettings.Write(Rec);
        }

        /// <summary>
        /// Returns Read's result unchanged; Rec is filled through ref.
        /// </summary>
        public static bool ReadSoldeNor(ref TJalmeRioroxySettingsRecord Rec)
        {
            return TJalmeRioroxySettings.Read(ref Rec);
        }

        public static void Initialization() { }
    }
}
