// RegistryUtilsUnit: reading one registry value in a single call (070 reads the client register's folder with it).
using System;
using Borland.Vcl;

namespace RegistryUtilsUnit
{
	public class TRegistryUtils
	{
		/// <summary>The value Name under Key of the root key, or Default when the key or the value is not there.</summary>
		public static string ReadString(IntPtr RootKey, string Key, string Name, string Default, bool Wow64Key)
		{
			var Reg = new TRegistry(Borland.Vcl.Units.Windows.KEY_READ);
			try
			{
				Reg.RootKey = RootKey;
				return Reg.OpenKeyReadOnly(Key) && Reg.ValueExists(Name) ? Reg.ReadString(Name) : Default;
			}
			finally { Reg.Free(); }
		}
	}
}

namespace RegistryUtilsUnit.Units
{
	public sealed class RegistryUtilsUnit { }
}
