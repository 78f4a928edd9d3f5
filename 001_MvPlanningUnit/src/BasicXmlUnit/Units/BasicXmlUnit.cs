/*
 * Sets the shared number and date formatting on TXml.FFormatSettings so it does not follow the
 * user's regional settings. The static constructor first forces the listed runtime units to
 * initialize, then calls cml. cml loads the settings for one fixed locale and overrides the
 * separators and currency digits. Text formatted or parsed through these settings then uses "."
 * for decimals, "-" between date parts and ":" between time parts.
 */
using System.IO;
using System.Security;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Messages;
using Borland.Vcl.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Interfaces;
using Borland.Delphi.Collections;
using Borland.Delphi.Classes;
using Borland.Delphi.Consts;
using Borland.Delphi.ComTypes;
using Borland.Delphi.Data;
using Borland.Delphi.Controls;
using Borland.Delphi.Dialogs;
using Borland.Delphi.Forms;
using Borland.Delphi.Runtime;
using Borland.Delphi.Variants;
using Borland.Delphi.Windows;
using Borland.Delphi.Graphics;
using Borland.Delphi.Printers;
using Borland.Delphi.SysUtils;
using Borland.Delphi.Types;
using Borland.Vcl.Types;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace BasicXmlUnit.Units {
	/// <remarks>
	/// Original Delphi File: BasicXmlUnit.pas
	/// </remarks>
	public sealed class BasicXmlUnit {
		#region type defs

		private static class afz {
			public static TXml TXml = null;
		}

		#endregion

		#region initialization/finalization
		/// <summary>
		/// Runs once, before the first access to any static member of BasicXmlUnit. Calling cml
		/// from outside therefore also triggers this constructor first.
		/// </summary>
		static BasicXmlUnit() {
			RuntimeHelpers.RunClassConstructor(typeof(BasicXmlUnit).TypeHandle);
			// SysUtils is initialized at 56, before cml runs at 58, so GetLocaleFormatSettings has
			// its unit state set up when cml calls it.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			cml();
		}
		/// <summary>
		/// Each call reloads the locale settings and reapplies the overrides below. Any changes
		/// other code has made to FFormatSettings in the meantime are lost.
		/// </summary>
		public static void cml() {
			// Fills the whole settings record by ref, so the overrides below must come after this
			// call or it would replace them.
			Borland.Vcl.Units.SysUtils.GetLocaleFormatSettings(2048, ref TXml.FFormatSettings);
			TXml.FFormatSettings.DecimalSeparator = ".";
			// Replaces the locale's grouping character with the null character.
			TXml.FFormatSettings.ThousandSeparator = "\0";
			TXml.FFormatSettings.DateSeparator = "-";
			TXml.FFormatSettings.TimeSeparator = ":";
			// Two fraction digits are used wherever the currency formats read CurrencyDecimals.
			TXml.FFormatSettings.CurrencyDecimals = 2;
		}


		#endregion
	}
}
