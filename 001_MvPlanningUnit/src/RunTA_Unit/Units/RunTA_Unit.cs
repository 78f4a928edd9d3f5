/*
 * Starts System and the base storage unit, then the Windows, Classes, Forms, SysUtils, DdeMan and
 * Registry units, then the company data, system types, FsLibExe, string and message units, and
 * runs the empty Initialize. Apart from that, the class holds only the private holder for TRunTA.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Exceptions;
using Borland.Delphi.System;
using BaseAppStorageUnit.Units;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Registry;
using CompDataUnit.Units;
using CyveviaSystemTypes.Units;
using FsLibExe.Units;
using AuditStrings.Units;
using CYVEVIAMessagesUnit.Units;

namespace RunTA_Unit.Units
{
	public sealed class RunTA_Unit
	{
		public static void Initialize()
		{
		}
		private static class TypeReferences
		{
			private static TRunTA TRunTA;
		}
		/// <summary>
		/// Windows and DdeMan are started although no using names them, since global-qualified
		/// names need none. BaseAppStorageUnit starts second, ahead of every VCL unit.
		/// </summary>
		static RunTA_Unit()
		{
			// Initialization of this class is already in progress, so this returns immediately.
			RuntimeHelpers.RunClassConstructor(typeof(RunTA_Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.DdeMan).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Registry).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CompDataUnit.Units.CompDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::FsLibExe.Units.FsLibExe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStrings.Units.AuditStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			// Runs after CYVEVIAMessagesUnit, the last unit in the list; its body is empty.
			Initialize();
		}
	}
}
