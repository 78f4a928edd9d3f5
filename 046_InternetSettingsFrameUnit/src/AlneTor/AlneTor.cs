using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace AlneTor
{
    /// <summary>
    /// One record of outgoing mail settings. Each field maps to a same-named value under the "SMTP"
    /// settings section.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    [Borland.Delphi.TUnitNameAttribute("AlneTor")]
    public struct TCyveviaSMTPSettingsRecord
    {
        public System.String Server;
        public ushort Port;
        public bool SimpleAuthorisation;
        public System.String Username;
        public System.String Password;
        public System.String SenderName;
        public System.String SenderEmail;
        static TCyveviaSMTPSettingsRecord()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlneTor.Units.AlneTor).TypeHandle);
        }
    }

    [Borland.Delphi.TUnitNameAttribute("AlneTor")]
    public partial class TCyveviaSMTPSettings
    {
        /// <summary>
        /// Reads whether outgoing mail is active. It returns false when nothing has been stored
        /// yet.
        /// </summary>
        public static bool GetSmtpActive()
        {
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool(@"SMTP", @"Activated", false, false);
        }

        public static void SetSmtpActive(bool Value)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool(@"SMTP", @"Activated", Value, false);
        }

        /// <summary>
        /// Writes every field, so empty strings overwrite any earlier stored values. Port is
        /// widened to int because the store holds integers.
        /// </summary>
        public static void WriteSMTPSettings(AlneTor.TCyveviaSMTPSettingsRecord Rec)
        {
            CYVEVIASettingsUnit.TMEPSettings Settings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
            Settings.WriteString(@"SMTP", @"Server", Rec.Server, false);
            Settings.WriteInteger(@"SMTP", @"Port", Rec.Port, false);
            Settings.WriteBool(@"SMTP", @"SimpleAuthorisation", Rec.SimpleAuthorisation, false);
            Settings.WriteString(@"SMTP", @"Username", Rec.Username, false);
            Settings.WriteString(@"SMTP", @"Password", Rec.Password, false);
            Settings.WriteString(@"SMTP", @"SenderName", Rec.SenderName, false);
            Settings.WriteString(@"SMTP", @"SenderEmail", Rec.SenderEmail, false);
        }

        /// <summary>
        /// Missing values fall back to empty strings, port 25 and no authorisation. A stored port
        /// outside 0..65535 is cut to its low 16 bits by the ushort cast; for example, 65561
        /// becomes 25.
        /// </summary>
        public static void ReadSMTPSettings(ref AlneTor.TCyveviaSMTPSettingsRecord Rec)
        {
            CYVEVIASettingsUnit.TMEPSettings Settings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
            Rec.Server = Settings.ReadString(@"SMTP", @"Server", Borland.Vcl.Units.SysUtils.EmptyStr, false);
            Rec.Port = (ushort)(Settings.ReadInteger(@"SMTP", @"Port", 25, false));
            Rec.SimpleAuthorisation = Settings.ReadBool(@"SMTP", @"SimpleAuthorisation", false, false);
            Rec.Username = Settings.ReadString(@"SMTP", @"Username", Borland.Vcl.Units.SysUtils.EmptyStr, false);
            Rec.Password = Settings.ReadString(@"SMTP", @"Password", Borland.Vcl.Units.SysUtils.EmptyStr, false);
            Rec.SenderName = Settings.ReadString(@"SMTP", @"SenderName", Borland.Vcl.Units.SysUtils.EmptyStr, false);
            Rec.SenderEmail = Settings.ReadString(@"SMTP", @"SenderEmail", Borland.Vcl.Units.SysUtils.EmptyStr, false);
        }

        static TCyveviaSMTPSettings()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlneTor.Units.AlneTor).TypeHandle);
        }
    }
}
