/*
 * Forces a fixed list of unit static constructors to run before calling an empty hook: VCL units
 * first, then the query manager, message, help, constant and UI string units. The holder class
 * only declares a field of the form type.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CYVEVIAMessagesUnit.Units;
using HelpSystemUnit.Units;
using TaQueryManagerUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing;
using System.Drawing.Printing;
namespace RenameQueryOrFolderFormUnit.Units
{
	public sealed class RenameQueryOrFolderFormUnit
	{
		private static class RenameQueryOrFolderFormHolder
		{
			/// <summary>
			/// Never assigned in this file, so it holds null.
			/// </summary>
			private static TRenameQueryOrFolderForm TRenameQueryOrFolderForm;
		}
		static RenameQueryOrFolderFormUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RenameQueryOrFolderFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			// TaQueryManagerUnit's constructor also runs this class's. If that path started first,
			// this call returns at once, because the manager is still mid-initialization on this
			// thread.
			RuntimeHelpers.RunClassConstructor(typeof(TaQueryManagerUnit.Units.TaQueryManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
			// TransactionAnalysisUIStrings has no using directive here and is named by its full
			// type name.
			RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings).TypeHandle);
			// Runs last and is empty; setup added to it can rely on every unit above being
			// initialized.
			InitializeRenameQueryOrFolderForm();
		}
		public static void InitializeRenameQueryOrFolderForm()
		{
		}
	}
}
