/*
 * Plugs the split row attribute into TRowAttributeFactory and TRowFrameFactory. Initialization
 * creates a TSplitRowAttributeConstructor, registers it under a GUID string and registers a frame.
 * Finalization unregisters the attribute, clears the field and unregisters the frame. The static
 * constructor zeroes MenuItemCounter, initializes its dependencies, passes Finalization to
 * System.__na72c6c8fc57917a5275fac75, and calls Initialization last.
 */
namespace SplitRowAttributeUnit.Units
{
    using RowAttributeFactoryUnit;
    using RowFrameFactoryUnit;
    using SplitRowFrameUnit;


	public sealed class SplitRowAttributeUnit
	{
		/// <summary>
		/// Starts at zero. The static constructor sets it to zero again before any dependency runs,
		/// so a unit reaching this type through a cycle reads zero.
		/// </summary>
		internal static int MenuItemCounter = 0;

		/// <summary>
		/// The instance given to RegisterRowAttribute; non-null only between Initialization and
		/// Finalization.
		/// </summary>
		internal static IRowAttributeConstructor SplitRowAttributeConstructor;

		public static void Finalization()
		{
			// This id literal must match the one used at registration; no constant is declared for
			// it, so edit both together.
			TRowAttributeFactory.UnregisterRowAttribute("{D1C1E640-33BB-4999-BA66-BC4D287E8229}");
			SplitRowAttributeConstructor = null;
			// Uses the same two keys as RegisterFrame in Initialization.
			TRowFrameFactory.UnregisterFrame(TRowFrameFactory.r.oc, TSplitRow.fw.uf);
		}

		public static void Initialization()
		{
			// Created before registration so the factory never receives null.
			SplitRowAttributeConstructor = new TSplitRowAttributeConstructor();
			TRowAttributeFactory.RegisterRowAttribute("{D1C1E640-33BB-4999-BA66-BC4D287E8229}", SplitRowAttributeConstructor);
			// Runs after the attribute is registered. RowFrameFactoryUnit and SplitRowFrameUnit
			// were initialized earlier in the static constructor, so TRowFrameFactory and the
			// frame type are set up before this call unless one of them is caught
			// mid-initialization in a cycle.
			TRowFrameFactory.RegisterFrame(TRowFrameFactory.r.oc, TSplitRow.fw.uf, TSplitRowFrame.gc.ul);
		}


		static SplitRowAttributeUnit()
		{
			// No effect: this type's initializer is already running on this thread.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeUnit).TypeHandle);
			SplitRowAttributeUnit.MenuItemCounter = 0;
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
			// CustomDataRows runs this type's static constructor in turn. When CustomDataRows
			// started the chain, this call returns at once, and AllRowManagers is still null while
			// this unit registers its attribute.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeFormUnit.Units.SplitRowAttributeFormUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowFrameFactoryUnit.Units.RowFrameFactoryUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitRowFrameUnit.Units.SplitRowFrameUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RegisterApplicationErrorUnit.Units.RegisterApplicationErrorUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventObserverUnit.Units.EventObserverUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new global::Borland.Delphi._FinalizeHandler(SplitRowAttributeUnit.Finalization));
			SplitRowAttributeUnit.Initialization();
		}

	}
}
