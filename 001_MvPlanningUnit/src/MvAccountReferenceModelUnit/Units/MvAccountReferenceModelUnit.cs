/*
 * Declares the name of the account-reference model. On the first static method call, it forces its
 * model, storage, conversion, options and CompDataUnit dependencies to initialize in the listed
 * order, then calls the empty InitializationSection.
 */
#pragma warning disable 1591
namespace MvAccountReferenceModelUnit.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using ReTypes.Units;
	using MvModelUnit.Units;
	using BaseAppStorageUnit.Units;
	using TorvaVio.Units;
	using StructuredInfoUnit.Units;
	using CompDataUnit.Units;

	public sealed class MvAccountReferenceModelUnit
	{
		static MvAccountReferenceModelUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::MvAccountReferenceModelUnit.Units.MvAccountReferenceModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			// CompDataUnit's own static constructor also forces MvModelUnit and
			// BaseAppStorageUnit, which are already done by this point. Each class constructor
			// runs at most once, so that repeat does no further work.
			RuntimeHelpers.RunClassConstructor(typeof(global::CompDataUnit.Units.CompDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditConversionUnit.Units.AuditConversionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::OptionsUnit.Units.OptionsUnit).TypeHandle);
			InitializationSection();
		}
		
		/// <summary>
		/// A lower-case, hyphenated key. Its text is copied into each caller, so changing it means
		/// rebuilding those callers too.
		/// </summary>
		public const string cAccountReferenceModel = "account-reference";
		
		public static void InitializationSection()
		{
		}
	}
}
