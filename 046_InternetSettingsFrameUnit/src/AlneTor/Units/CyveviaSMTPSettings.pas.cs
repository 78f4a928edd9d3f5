/*
 * Reads and writes SMTP mail settings through the shared settings object returned by GetInstance,
 * keeping every key under the "SMTP" section. The activation flag is stored on its own, apart from
 * the record that holds the server, port, authorisation flag, credentials and sender fields.
 * WriteSMTPSettings and ReadSMTPSettings move that record key by key, using the same key names.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace AlneTor.Units
{
    public sealed class AlneTor
    {
        public static bool GetSmtpActive()
        {
            // A missing key reads as false, so SMTP counts as off until SetSmtpActive(true) has
            // been called.
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("SMTP", "Activated", false);
        }

        public static void SetSmtpActive(bool Value)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("SMTP", "Activated", Value);
        }

        public static void WriteSMTPSettings(TCyveviaSMTPSettingsRecord Rec)
        {
            CYVEVIASettingsUnit.TMEPSettings S;
            S = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
            S.WriteString("SMTP", "Server", Rec.Server);
            S.WriteInteger("SMTP", "Port", Rec.Port);
            S.WriteBool("SMTP", "SimpleAuthorisation", Rec.SimpleAuthorisation);
            S.WriteString("SMTP", "Username", Rec.Username);
            S.WriteString("SMTP", "Password", Rec.Password);
            S.WriteString("SMTP", "SenderName", Rec.SenderName);
            S.WriteString("SMTP", "SenderEmail", Rec.SenderEmail);
        }

        public static void ReadSMTPSettings(ref TCyveviaSMTPSettingsRecord Rec)
        {
            CYVEVIASettingsUnit.TMEPSettings S;
            S = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
            Rec.Server = S.ReadString("SMTP", "Server", SysUtils.EmptyStr);
            // The port defaults to 25 and is narrowed to ushort; in the default unchecked context
            // a stored value above 65535 wraps, so 65561 reads back as 25.
            Rec.Port = (ushort)S.ReadInteger("SMTP", "Port", 25);
            Rec.SimpleAuthorisation = S.ReadBool("SMTP", "SimpleAuthorisation", false);
            Rec.Username = S.ReadString("SMTP", "Username", SysUtils.EmptyStr);
            Rec.Password = S.ReadString("SMTP", "Password", SysUtils.EmptyStr);
            Rec.SenderName = S.ReadString("SMTP", "SenderName", SysUtils.EmptyStr);
            Rec.SenderEmail = S.ReadString("SMTP", "SenderEmail", SysUtils.EmptyStr);
        }
    }
}
