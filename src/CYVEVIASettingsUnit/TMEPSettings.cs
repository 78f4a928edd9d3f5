// CYVEVIASettingsUnit: the sections and keys that the program keeps per user across runs, in an INI file
// under the user's application-data folder (Common = true: the machine's common application-data folder).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Borland.Vcl;

namespace CYVEVIASettingsUnit
{
	public class TMEPSettings
	{
		public const string CMasterIni = "Master.ini";
		static TMEPSettings FInstance;
		readonly Dictionary<bool, Dictionary<string, Dictionary<string, string>>> FFiles = new Dictionary<bool, Dictionary<string, Dictionary<string, string>>>();

		public static TMEPSettings GetInstance() { return FInstance ?? (FInstance = new TMEPSettings()); }

		/// <summary>The registry key and folder name of the company.</summary>
		public string CompanyKey = "Renbenor Juridik";
		/// <summary>The version that WriteVersionNr writes; the program's version until a caller sets it.</summary>
		public string VersionNr = CyveviaSystemTypes.TMEPGlobal.GetInstance().VisualVersion;
		public string MasterFileName => FindMasterIniFile(CMasterIni, CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath, CyveviaSystemTypes.TMEPGlobal.GetInstance().ApplicationId);

		/// <summary>The master INI of the application: &lt;path&gt;&lt;application id&gt;Master.ini.</summary>
		public static string FindMasterIniFile(string MasterIni, string Path_, CyveviaSystemTypes.TMEPApplicationId BaseId)
		{
			return Path.Combine(Path_, BaseId.ToString() + MasterIni);
		}

		string FileName(bool Common)
		{
			var folder = Environment.GetFolderPath(Common ? Environment.SpecialFolder.CommonApplicationData : Environment.SpecialFolder.ApplicationData);
			return Path.Combine(Path.Combine(folder, CompanyKey), "Settings.ini");
		}

		Dictionary<string, Dictionary<string, string>> Sections(bool Common)
		{
			Dictionary<string, Dictionary<string, string>> s;
			if (FFiles.TryGetValue(Common, out s)) return s;
			s = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
			Dictionary<string, string> cur = null;
			var fn = FileName(Common);
			if (File.Exists(fn))
				foreach (var l in File.ReadAllLines(fn, Encoding.UTF8))
				{
					var line = l.Trim();
					if (line.StartsWith("[") && line.EndsWith("]")) s[line.Substring(1, line.Length - 2)] = cur = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					else if (cur != null && line.IndexOf('=') > 0) cur[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
				}
			return FFiles[Common] = s;
		}

		void Save(bool Common)
		{
			var fn = FileName(Common);
			Directory.CreateDirectory(Path.GetDirectoryName(fn));
			var sb = new StringBuilder();
			foreach (var sec in Sections(Common))
			{
				sb.Append('[').Append(sec.Key).AppendLine("]");
				foreach (var kv in sec.Value) sb.Append(kv.Key).Append('=').AppendLine(kv.Value);
			}
			File.WriteAllText(fn, sb.ToString(), Encoding.UTF8);
		}

		public bool KeyExists(string Section, string Key, bool Common = false)
		{
			Dictionary<string, string> sec;
			return Sections(Common).TryGetValue(Section, out sec) && sec.ContainsKey(Key);
		}

		public string ReadString(string Section, string Key, string Default, bool Common = false)
		{
			Dictionary<string, string> sec; string v;
			return Sections(Common).TryGetValue(Section, out sec) && sec.TryGetValue(Key, out v) ? System.Text.RegularExpressions.Regex.Replace(v, @"\\(.)", m => m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value) : Default;
		}

		public void WriteString(string Section, string Key, string Value, bool Common = false)
		{
			var s = Sections(Common);
			Dictionary<string, string> sec;
			if (!s.TryGetValue(Section, out sec)) s[Section] = sec = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			sec[Key] = (Value ?? "").Replace("\\", "\\\\").Replace("\r", "").Replace("\n", "\\n");
			Save(Common);
		}

		public int ReadInteger(string Section, string Key, int Default, bool Common = false)
		{
			int v; return int.TryParse(ReadString(Section, Key, "", Common), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : Default;
		}
		public void WriteInteger(string Section, string Key, int Value, bool Common = false) { WriteString(Section, Key, Value.ToString(CultureInfo.InvariantCulture), Common); }

		public bool ReadBool(string Section, string Key, bool Default = false, bool Common = false) { return ReadInteger(Section, Key, Default ? 1 : 0, Common) != 0; }
		public void WriteBool(string Section, string Key, bool Value, bool Common = false) { WriteInteger(Section, Key, Value ? 1 : 0, Common); }

		public double ReadFloat(string Section, string Key, double Default, bool Common = false)
		{
			double v; return double.TryParse(ReadString(Section, Key, "", Common), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : Default;
		}
		public void WriteFloat(string Section, string Key, double Value, bool Common = false) { WriteString(Section, Key, Value.ToString("R", CultureInfo.InvariantCulture), Common); }

		/// <summary>Writes VersionNr into the section, so that a reader can tell which version wrote its keys.</summary>
		public void WriteVersionNr(string Section, bool Common = false) { WriteString(Section, "VersionNr", VersionNr, Common); }

		public void ReadSection(string Section, ICollection<string> Keys, bool Common = false)
		{
			Dictionary<string, string> sec;
			if (Sections(Common).TryGetValue(Section, out sec)) foreach (var k in sec.Keys) Keys.Add(k);
		}
		public void ReadSection(string Section, TStrings Keys, bool Common = false)
		{
			var l = new List<string>(); ReadSection(Section, l, Common); foreach (var k in l) Keys.Add(k);
		}

		public void EraseSection(string Section, bool Common = false)
		{
			if (Sections(Common).Remove(Section)) Save(Common);
		}

		/// <summary>A form's place and size; a form keeps its own where none is stored.</summary>
		public void ReadFormPosition(string Section, TCustomForm Form, bool Common = false)
		{
			if (!KeyExists(Section, "Left", Common)) return;
			Form.Left = ReadInteger(Section, "Left", Form.Left, Common);
			Form.Top = ReadInteger(Section, "Top", Form.Top, Common);
			Form.Width = ReadInteger(Section, "Width", Form.Width, Common);
			Form.Height = ReadInteger(Section, "Height", Form.Height, Common);
		}
		public void WriteFormPosition(string Section, TCustomForm Form, bool Common = false)
		{
			WriteInteger(Section, "Left", Form.Left, Common); WriteInteger(Section, "Top", Form.Top, Common);
			WriteInteger(Section, "Width", Form.Width, Common); WriteInteger(Section, "Height", Form.Height, Common);
		}
	}

	/// <summary>Values of the application itself (not of one of its forms), kept in the settings' "Application settings" section.</summary>
	public static class TMEPAppSettings
	{
		const string Section = "Application settings";
		public static string Read(string Name, string Default, bool Common = false) { return TMEPSettings.GetInstance().ReadString(Section, Name, Default, Common); }
		public static bool Read(string Name, bool Default, bool Common = false) { return TMEPSettings.GetInstance().ReadBool(Section, Name, Default, Common); }
		public static void Write(string Name, string Value, bool Common = false) { TMEPSettings.GetInstance().WriteString(Section, Name, Value, Common); }
		public static void Write(string Name, bool Value, bool Common = false) { TMEPSettings.GetInstance().WriteBool(Section, Name, Value, Common); }
	}
}

namespace CYVEVIASettingsUnit.Units
{
	public sealed class CYVEVIASettingsUnit { }
}
