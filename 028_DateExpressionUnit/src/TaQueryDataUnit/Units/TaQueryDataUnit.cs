/*
 * Exposes the static ConvertOldQueryData method, which takes a file version string.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace TaQueryDataUnit.Units
{
	public sealed partial class TaQueryDataUnit
	{
		public static void ConvertOldQueryData(String AFileVersion)
		{
		}
	}
}
