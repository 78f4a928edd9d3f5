/*
 * Holds the row-attribute option labels, a fixed marker string for invisible attribute values, and
 * a helper that copies a row attribute under a new kind. The static constructor fills the label
 * array first. It then initializes the XML, types, row, drag-object, factory and data-row units
 * before calling __init__.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using AccountRowManagerXml;
using AccountRowManagerXml.Units;
using AccountRowManagerTypes;
using AccountRowManagerTypes.Units;
using RowUnit;
using RowUnit.Units;
using AccountRowManagerDragObjectUnit;
using AccountRowManagerDragObjectUnit.Units;
using RowAttributeFactoryUnit;
using RowAttributeFactoryUnit.Units;
using CustomDataRows;
using CustomDataRows.Units;

namespace RowAttributeUnit.Units {
	/// <summary>
	/// Unit RowAttributeUnit
	/// </summary>
	public sealed class RowAttributeUnit {
		#region Fields
		/// <summary>
		/// Eight labels, filled in the static constructor; code that indexes this array must stay
		/// within 0 to 7.
		/// </summary>
		public static readonly string[] RowAttributeOptionsDescription;
		/// <summary>
		/// The name is spelled as it stands. The value is a fixed literal, so any code that matches
		/// against it depends on these exact characters.
		/// </summary>
		public const string AttributeIsInvisbleValue = "<§§$$##>";
		#endregion
		#region Constructors
		static RowAttributeUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit).TypeHandle);
			// Assigned right after the self-call and before any dependency runs, so the array
			// exists while those units initialize.
			RowAttributeOptionsDescription = new string[] {"all", "row", "int", "acc", "sum", "no_wri", "no_wri_template", "show_col"};
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerDragObjectUnit.Units.AccountRowManagerDragObjectUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			__init__();
		}
		#endregion
		/// <summary>
		/// The Kind is set on the object that CreateCopy returns, not on Attribute, and that object
		/// is returned. A null Attribute throws NullReferenceException before any copy is made. For
		/// example, copying an attribute of one kind with a different NewKind returns an object
		/// whose Kind reads NewKind.
		/// </summary>
		public static IRowAttribute CreateAttrCopy(IRowAttribute Attribute, AccountRowManagerTypes.TRowAttributeKind NewKind)
		{
			IRowAttribute Result;
			Result = Attribute.CreateCopy();
			Result.Kind = NewKind;
			return Result;
		}
		/// <summary>Unit initialization.</summary>
		public static void __init__()
		{
		}
	}
}
