/*
 * Makes sure the units MvUtilsUnit depends on, from the VCL runtime through the model, storage,
 * navigation tree and audit application units, have run their static initializers before this
 * class is used. It then calls the empty dar. MvAuditStepModelsUnit and SignatureFrameUnit both
 * run this class's initializer as part of their own sequences.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl; 
using MvModelUnit;
using AttachedFileExtenderUnit;
using BaseAppStorageUnit;
using ExternalDocumentUnit;
using MvNavigationTreeUnit;
using AuditAppUnit;
using AuditStorageUnit;
using AuditStorageUnitList;

namespace MvUtilsUnit.Units
{
	public sealed class MvUtilsUnit
	{
		private class TypeReferences
		{
			public TMvUtil TMvUtil;
		}

		/// <summary>
		/// Called last by the static constructor; its body is empty, so it does no work, but code
		/// placed here would see every listed unit initialized.
		/// </summary>
		public static void dar()
		{
		}
		static MvUtilsUnit()
		{
			// Refers to this class, which is already mid-initialization, so the runtime returns
			// immediately.
			RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AttachedFileExtenderUnit.Units.AttachedFileExtenderUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ExternalDocumentUnit.Units.ExternalDocumentUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditAppUnit.Units.AuditAppUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStorageUnitList.Units.AuditStorageUnitList).TypeHandle);
			dar();
		}
	}
}
