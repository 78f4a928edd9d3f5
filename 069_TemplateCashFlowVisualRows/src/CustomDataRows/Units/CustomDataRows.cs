/*
 * Owns the assembly-wide AllRowManagers list. The static constructor nulls the field, forces a
 * long chain of row, XML, factory and VCL units to initialize, and hands Finalization to
 * System.__na72c6c8fc57917a5275fac75 as a _FinalizeHandler. Only then does it call Initialization
 * to create the list. Finalization frees the list and leaves the field null, so code reading
 * AllRowManagers sees null before Initialization and again after Finalization.
 */
namespace CustomDataRows.Units
{


	public sealed class CustomDataRows
	{
		/// <summary>
		/// Goes through a local of type object because FreeAndNil takes its argument by ref as
		/// object, and C# will not pass a TList field to that parameter; after the call the local
		/// is nil, so the as-cast writes null back into AllRowManagers.
		/// </summary>
		public static void Finalization()
		{
			object tmpList = CustomDataRows.AllRowManagers;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmpList);
			CustomDataRows.AllRowManagers = tmpList as Borland.Vcl.TList;
		}

		/// <summary>
		/// Creates a fresh, empty list; the static constructor calls this last, after every listed
		/// unit has been initialized.
		/// </summary>
		public static void Initialization()
		{
			CustomDataRows.AllRowManagers = new Borland.Vcl.TList();
		}

		/// <summary>
		/// Internal static, so the whole assembly shares it; null until Initialization runs and
		/// null again after Finalization.
		/// </summary>
		internal static Borland.Vcl.TList AllRowManagers = null;

		static CustomDataRows()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows).TypeHandle);
			// Reset before any dependency runs, so a unit that reaches back into this type through
			// an initialization cycle reads null rather than a list.
			CustomDataRows.AllRowManagers = null;
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AttributeMenuItems.Units.AttributeMenuItems).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventObserverUnit.Units.EventObserverUnit).TypeHandle);
			// SplitRowAttributeUnit and SplitAccountRowAttributeUnit each run this type's static
			// constructor in turn; on this thread that inner call returns immediately, so their
			// own Initialization runs while AllRowManagers is still null.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeUnit.Units.SplitRowAttributeUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitAccountRowAttributeUnit.Units.SplitAccountRowAttributeUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SimpleObjects.Units.SimpleObjects).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChildRowOptionFormUnit.Units.ChildRowOptionFormUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowModelManagerUnit.Units.AccountRowModelManagerUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new global::Borland.Delphi._FinalizeHandler(CustomDataRows.Finalization));
			// Runs after every dependency call, so AllRowManagers becomes a non-null TList only at
			// the very end of type initialization.
			CustomDataRows.Initialization();
		}

	}
}
