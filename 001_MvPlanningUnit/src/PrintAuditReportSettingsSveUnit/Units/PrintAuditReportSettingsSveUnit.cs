/*
 * Starts the System unit, then the report, data provider, navigation tree, storage, print, model
 * and report document units in the listed order, and then runs the empty Initialize. As a result,
 * their class-level state is set up before Initialize runs.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Exceptions;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Variants;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.StdCtrls;
using CyveviaSystemTypes.Units;
using AlreVia.Units;
using ReportTypesUnit.Units;
using DataProviderInterfaceUnit.Units;
using MvNavigationTreeUnit.Units;
using BaseAppStorageUnit.Units;
using AuditPrint.Units;
using MvModelUnit.Units;
using AuditReportSveFrameUnit.Units;
using AuditReportSveDocumentUnit.Units;
using AuditFormMdUnit.Units;
using Borland.Vcl.StrUtils;

namespace PrintAuditReportSettingsSveUnit.Units
{
	public sealed class PrintAuditReportSettingsSveUnit
	{
		public static void Initialize()
		{
		}
		private static class TypeReferences
		{
			private static TPrintAuditReportSettingsSve TPrintAuditReportSettingsSve;
		}
		/// <summary>
		/// The list is shorter than the using directives. Among the VCL units only StrUtils is
		/// started here, while SysUtils, Forms, Dialogs and the others named above start on their
		/// own first use.
		/// </summary>
		static PrintAuditReportSettingsSveUnit()
		{
			// This class is already running on this thread, so this call does nothing.
			RuntimeHelpers.RunClassConstructor(typeof(PrintAuditReportSettingsSveUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AlreVia.Units.AlreVia).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditPrint.Units.AuditPrint).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditReportSveFrameUnit.Units.AuditReportSveFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditReportSveDocumentUnit.Units.AuditReportSveDocumentUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
			// Called only after the last listed unit, AuditFormMdUnit, has started; its body is
			// empty.
			Initialize();
		}
	}
}
