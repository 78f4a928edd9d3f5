/*
 * Forces the System unit and ten VCL units (Windows through StdCtrls) through their type
 * initializers in order, then calls the empty Initialize. The public static
 * ChangeExtFileDescriptionForm field starts as null, and nothing in this class assigns it.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace ChangeExtFileDescriptionFormUnit.Units { //file: ChangeExtFileDescriptionFormUnit.pas
	/// <summary>
	/// <para>new</para>
	/// </summary>
	public sealed class ChangeExtFileDescriptionFormUnit { //ChangeExtFileDescriptionFormUnit
		/// <summary>
		/// <para>new</para>
		/// </summary>
		public static TChangeExtFileDescriptionForm ChangeExtFileDescriptionForm;
		/// <summary>
		/// Graphics and Controls run before Forms, and Dialogs and StdCtrls run after it. Each call
		/// completes before the next starts, and a type already initialized is not run again.
		/// </summary>
		static ChangeExtFileDescriptionFormUnit() { //ChangeExtFileDescriptionFormUnit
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
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			Initialize();
		}
		
		public static void Initialize() { //ChangeExtFileDescriptionFormUnit
		}
		
		#region ChangeExtFileDescriptionFormUnit
		/// <summary>
		/// Names TChangeExtFileDescriptionForm inside the unit's class. Nothing assigns this field,
		/// so it holds null.
		/// </summary>
		private static class TypeReferences { //ChangeExtFileDescriptionFormUnit
			private static TChangeExtFileDescriptionForm TChangeExtFileDescriptionForm;
		}
		#endregion ChangeExtFileDescriptionFormUnit
	} //ChangeExtFileDescriptionFormUnit
} //file: .
