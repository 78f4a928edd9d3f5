/*
 * Starts the listed units once and in order: the System, Classes and Contnrs units, the SIE writer
 * and accounts manager units, then storage, SysUtils and Controls. These are followed by the
 * message, help, dialog, constant, string, company data, path, storage, app, audit basic and
 * version units, and finally the empty Initialize is called. The only other member is the private
 * holder typed for TSieExport.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Exceptions;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Controls;
using Borland.Vcl.Contnrs;
using SieWriterUnit.Units;
using BaseAppStorageUnit.Units;
using AMUtilities_sveUnit.Units;
using SieWriterTypesUnit.Units;
using CYVEVIAMessagesUnit.Units;
using CyveviaSystemUtils.Units;
using HelpSystemUnit.Units;
using StdDialogUnit.Units;
using AuditConstUnit.Units;
using AuditStrings.Units;
using CompDataUnit.Units;
using AccountsManagerInterfaceUnit.Units;
using RePaths.Units;
using AuditStorageUnit.Units;
using AuditAppUnit.Units;
using AuditBasicUnit.Units;
using VersionUnit.Units;
using Borland.Vcl.StrUtils;

namespace SieExportUnit.Units
{
	public sealed class SieExportUnit
	{
		public static void Initialize()
		{
		}
		private static class TypeReferences
		{
			private static TSieExport TSieExport;
		}
		/// <summary>
		/// The start order does not follow the using list. SieWriterUnit and
		/// AccountsManagerInterfaceUnit start before BaseAppStorageUnit and SysUtils, and
		/// SieWriterTypesUnit starts after AMUtilities_sveUnit. A unit already started elsewhere is
		/// skipped, so this order only counts when this class is the first to reach it.
		/// </summary>
		static SieExportUnit()
		{
			// This class is already running on this thread, so this returns at once.
			RuntimeHelpers.RunClassConstructor(typeof(SieExportUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::SieWriterUnit.Units.SieWriterUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AMUtilities_sveUnit.Units.AMUtilities_sveUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::SieWriterTypesUnit.Units.SieWriterTypesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::StdDialogUnit.Units.StdDialogUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditConstUnit.Units.AuditConstUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStrings.Units.AuditStrings).TypeHandle);
			// A throw in any listed constructor, CompDataUnit's for example, skips the entries
			// after it, Initialize included, and reaches the caller as
			// TypeInitializationException. Later touches of SieExportUnit fail the same way.
			RuntimeHelpers.RunClassConstructor(typeof(global::CompDataUnit.Units.CompDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::RePaths.Units.RePaths).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditAppUnit.Units.AuditAppUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::VersionUnit.Units.VersionUnit).TypeHandle);
			Initialize();
		}
	}
}
