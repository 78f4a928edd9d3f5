/*
 * Calls TAccountRowManagerImages.Init when the unit initializes, and supplies a Finalization
 * method that calls TAccountRowManagerImages.Done.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace AccountRowManagerImagesUnit.Units {
	/// <summary>
	/// Unit AccountRowManagerImagesUnit
	/// </summary>
	public sealed class AccountRowManagerImagesUnit {
		#region Constructors
		static AccountRowManagerImagesUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerImagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
			// Finalization is handed to this System routine as a _FinalizeHandler before __init__
			// calls Init.
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
			__init__();
		}
		#endregion
		public static void Finalization()
		{
			TAccountRowManagerImages.Done();
		}
		/// <summary>Unit initialization.</summary>
		public static void __init__()
		{
			// Runs only after the graphics, controls and image-list units above have been
			// initialized.
			TAccountRowManagerImages.Init();
		}
	}
}
