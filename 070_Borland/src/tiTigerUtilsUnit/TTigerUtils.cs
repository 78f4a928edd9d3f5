/*
 * Static helpers for a server-state setting, support checks and version comparison. The state is
 * an integer stored under section KlientRegister, key ServerState, in the TMEPSettings singleton.
 * ConvertOldServerState writes it at most once, guarded by a Converted flag in the same section.
 * Some support checks return fixed results, and one probes a registry key for a DbPath value.
 */
namespace tiTigerUtilsUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using tiTigerConnectionUnit;
    using CYVEVIASettingsUnit;

    [TUnitName("tiTigerUtilsUnit")]
    public class TTigerUtils
    {
        public static TServerState ReadServerState()
        {
            // A missing entry reads as 0, which is cast through byte to TServerState.
            return (TServerState)(byte)TMEPSettings.GetInstance().ReadInteger("KlientRegister", "ServerState", 0, false);
        }

        public static void WriteServerState(TServerState Value)
        {
            TMEPSettings.GetInstance().WriteInteger("KlientRegister", "ServerState", (int)Value, false);
        }

        public static void ConvertOldServerState(bool UseTiger)
        {
            // The flag is set even when UseTiger is false, so only the first call can change
            // ServerState and later calls do nothing.
            if (!TMEPSettings.GetInstance().ReadBool("KlientRegister", "Converted", false, false))
            {
                if (UseTiger)
                {
                    TTigerUtils.WriteServerState(TServerState.ssNetwork);
                }
                TMEPSettings.GetInstance().WriteBool("KlientRegister", "Converted", true, false);
            }
        }

        public static bool CheckOutModeAvailible()
        {
            return true;
        }

        public static bool RenbenorKlientIsInstalledAndSupported()
        {
            return false;
        }

        public static bool RenbenorKlientIsInstalledButTheSupportHasEnded()
        {
            TRegistry registry;
            bool result = false;
            registry = new TRegistry(0x20019);
            try
            {
                // Returns true only when the key opens and holds a DbPath value. The nested
                // finally blocks close the key and free the registry object on every path.
                if (registry.OpenKeyReadOnly(@"Software\Renbenor Juridik\Klientregister\"))
                {
                    try
                    {
                        if (registry.ValueExists("DbPath"))
                        {
                            result = true;
                        }
                    }
                    finally
                    {
                        registry.CloseKey();
                    }
                }
            }
            finally
            {
                registry.Free();
            }
            return result;
        }

        public static bool KlientSupported()
        {
            // Delegates to a method that returns false, so this returns false.
            return TTigerUtils.RenbenorKlientIsInstalledAndSupported();
        }

        public static bool VersionIsEarlierOrEqualTo(int ThisMajorVersion, int ThisMinorVersion, int ThisPatchVersion, int ServerMajorVersion, int ServerMinorVersion, int ServerPatchVersion)
        {
            // Each version packs as major*1000000 + minor*1000 + patch, so 2.5.10 gives 2005010
            // and 2.10.0 gives 2010000, which makes 2.5.10 earlier. A minor or patch value of 1000
            // or more spills into the next part.
            return (((ThisMajorVersion * 0x3e8) + ThisMinorVersion) * 0x3e8) + ThisPatchVersion <= (((ServerMajorVersion * 0x3e8) + ServerMinorVersion) * 0x3e8) + ServerPatchVersion;
        }
    }
}
