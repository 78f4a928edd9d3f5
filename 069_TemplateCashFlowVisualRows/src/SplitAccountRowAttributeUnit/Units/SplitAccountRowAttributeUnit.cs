/*
 * Plugs the split-account row attribute into two registries. Initialization creates a
 * TSplitAccountRowAttributeConstructor, registers it with TRowAttributeFactory under the
 * attribute's GUID string, and registers a frame with TRowFrameFactory; Finalization undoes both.
 * The static constructor first initializes the factories and related units, then passes
 * Finalization to System.__na72c6c8fc57917a5275fac75 as a _FinalizeHandler. It calls
 * Initialization last, so registration happens during this type's initialization.
 */
namespace SplitAccountRowAttributeUnit.Units
{
    using RowAttributeFactoryUnit;
    using RowFrameFactoryUnit;
    using SplitAccountRowFrameUnit;


	public sealed class SplitAccountRowAttributeUnit
	{
		/// <summary>
		/// Same value as the literal passed to RegisterRowAttribute and UnregisterRowAttribute
		/// below; keep all three identical when changing the id.
		/// </summary>
		public const string SplitAccountRowAttributeId = "{25EFFAEA-1AF9-46D7-A418-EC0B2CDDA8DB}";

		/// <summary>
		/// The instance passed to RegisterRowAttribute; set in Initialization and cleared in
		/// Finalization.
		/// </summary>
		internal static IRowAttributeConstructor SplitAccountRowAttributeConstructor;

		public static void Finalization()
		{
			// Unregisters by the same id string that Initialization used, then drops the static
			// reference, and last removes the frame registered under the same pair of keys.
			TRowAttributeFactory.UnregisterRowAttribute("{25EFFAEA-1AF9-46D7-A418-EC0B2CDDA8DB}");
			SplitAccountRowAttributeUnit.SplitAccountRowAttributeConstructor = null;
			TRowFrameFactory.UnregisterFrame(TRowFrameFactory.r.oc, TSplitAccountRow.gd.um);
		}

		public static void Initialization()
		{
			// Created before registration so the factory receives a non-null instance; the field
			// keeps that same object reachable for Finalization to clear.
			SplitAccountRowAttributeUnit.SplitAccountRowAttributeConstructor = new TSplitAccountRowAttributeConstructor();
			TRowAttributeFactory.RegisterRowAttribute("{25EFFAEA-1AF9-46D7-A418-EC0B2CDDA8DB}", SplitAccountRowAttributeUnit.SplitAccountRowAttributeConstructor);
			// Uses the same keys that Finalization passes to UnregisterFrame, so a change to
			// either key has to be made in both places.
			TRowFrameFactory.RegisterFrame(TRowFrameFactory.r.oc, TSplitAccountRow.gd.um, TSplitAccountRowFrame.gj.us);
		}


		static SplitAccountRowAttributeUnit()
		{
			// Already in progress on this thread, so the runtime returns at once.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitAccountRowAttributeUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			// SplitAccountRowAttributeFormUnit and SplitAccountRowFrameUnit each run this type's
			// static constructor back. When this type starts the chain, those inner calls return
			// early, so both finish before this type has registered anything.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitAccountRowAttributeFormUnit.Units.SplitAccountRowAttributeFormUnit).TypeHandle);
			// RowAttributeFactoryUnit and RowFrameFactoryUnit are initialized here, before
			// Initialization calls into TRowAttributeFactory and TRowFrameFactory.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowFrameFactoryUnit.Units.RowFrameFactoryUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitAccountRowFrameUnit.Units.SplitAccountRowFrameUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountIntervalUnit.Units.AccountIntervalUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.Units.CustomRuntimeVisualRows).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new global::Borland.Delphi._FinalizeHandler(SplitAccountRowAttributeUnit.Finalization));
			SplitAccountRowAttributeUnit.Initialization();
		}

	}
}
