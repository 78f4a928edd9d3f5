/*
 * Touching NewDirUnit makes the runtime run the class constructors of the listed Borland VCL
 * units, the Cyvevia system units, QueryGuideUtils and Options, in the order written, and then
 * calls the empty UnitInitialization hook. The order only decides which dependency initializes
 * first. The nested class o just declares a TNewDirForm field.
 */
using System.Runtime.CompilerServices;

namespace NewDirUnit.Units
{
	/// <summary>
	/// <para>
	/// This unit contains routines that are used by the Query Guide
	/// to create a new directory.
	/// </para>
	/// </summary>
	public sealed class NewDirUnit 
	{
		static NewDirUnit()
		{
			// Asking for this type's own class constructor while it is already running returns at
			// once, because the runtime sees that initialization is under way on this thread.
			RuntimeHelpers.RunClassConstructor(typeof(NewDirUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			// This repeats the Windows request made just above. The second call returns at once
			// because that class constructor has already run.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.FileCtrl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(QueryGuideUtils.Units.QueryGuideUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Options.Units.Options).TypeHandle);
			// This runs last, so code added to UnitInitialization can rely on every unit listed
			// above being initialized.
			UnitInitialization();
		}
	  
		public static void UnitInitialization()
		{
		}
		
		private class o
		{
			private TNewDirForm TNewDirForm;
		}
	}
}
