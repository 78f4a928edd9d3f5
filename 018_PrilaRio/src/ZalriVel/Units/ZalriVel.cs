/*
 * Holds the person search form reference and the list-view column names. Its static constructor
 * initializes the listed units in order before the empty InitUnit. One of those units is PrilaRio,
 * which initializes this unit in return.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZalriVel.Units
{
	public sealed class ZalriVel
	{
		/// <summary>
		/// Not assigned by the static constructor, so it stays null until other code stores a form
		/// in it.
		/// </summary>
		public static TZalviNorPersonSearchForm AkRegPersonSearchForm;
		/// <summary>
		/// Five column names, with Name at index 0 and City at index 4; readonly fixes only the
		/// array reference, so its elements can still be overwritten.
		/// </summary>
		internal static readonly String[] RegColListView = { "Name", "DateOfBirth", "Address", "ZipCode", "City" };
		
		static ZalriVel()
		{
			// Initialization code for package dependencies
			unchecked {
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
				// VelvoZo is initialized before PrilaRio here, and PrilaRio also lists it; the
				// second request returns without running it again.
				RuntimeHelpers.RunClassConstructor(typeof(VelvoZo.Units.VelvoZo).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
				// PrilaRio's static constructor triggers this one in return. The runtime
				// does not re-enter a type constructor already running on the same thread, so in
				// that cycle one unit can be used before it has finished.
				RuntimeHelpers.RunClassConstructor(typeof(PrilaRio.Units.PrilaRio).TypeHandle);
				// Whether DorviLio is already initialized at this point depends on which of this
				// unit and PrilaRio started first; either way its constructor runs only once.
				RuntimeHelpers.RunClassConstructor(typeof(DorviLio.Units.DorviLio).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(XmlObject.Units.XmlObject).TypeHandle);
				// Initialization code for this unit
				InitUnit();
			}
		}
		
		public static void InitUnit() {}
	}
}
