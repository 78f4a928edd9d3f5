/*
 * Wraps one journal entries data provider item's settings in a single-field struct.
 */
using System.Runtime.InteropServices;
using AMConstantsUnit;
using Borland.Delphi.Types;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using JournalEntriesAddressSettingsFormUnit;
using JournalEntriesDataProviderItemUnit;
using MvModelUnit;
using ReportPreviewFormUnit;
using StructuredInfoUnit;
using Borland.Vcl;
using Borland.Delphi.ReportsUnit;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.TypesUnit;

namespace JournalEntriesAddressSettingsFormUnit
{
    /// <summary>
    /// LayoutKind.Auto leaves field order to the runtime, so this struct cannot be marshaled to
    /// unmanaged code.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
	internal struct SettingsLocals
	{
		public TJournalEntriesDataProviderItem.TSettings Settings;
	}
}
