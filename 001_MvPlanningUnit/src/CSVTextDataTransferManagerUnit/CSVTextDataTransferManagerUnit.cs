/*
 * Imports values from semicolon-separated files into string models of the audit tree.
 * ImportCSVData creates the shared static lists and loads a data file and a match file into them.
 * CreateCombinedDataList builds one item per data row, keyed by column 0, with the value taken
 * from the following columns. FillCombinedDataList sets ToAdr and Found on each item whose key
 * equals column 0 of a match row. MakeTransfer then writes each found value into the string model
 * at its target address. The static lists exist only for the duration of one ImportCSVData call,
 * which frees them at the end.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace CSVTextDataTransferManagerUnit
{
	/// <summary>
	/// One imported value: FromAdr is the key from the data file, ToAdr is the target address from
	/// the match file, and Found becomes true once a match row names FromAdr.
	/// </summary>
	[TUnitNameAttribute("CSVTextDataTransferManagerUnit")]
	public class TCombinedDataItem
	{
		internal string FFromAdr;
		internal string FToAdr;
		internal string FValue;
		internal bool FFound;
		public TCombinedDataItem(string FromAdr, string ToAdr, string Value, [DefaultParameterValue(false)] bool Found)
		{
			FFromAdr = FromAdr;
			FToAdr = ToAdr;
			FValue = Value;
			FFound = Found;
		}
		
		[Browsable(false)]
		public string FromAdr
		{
			get
			{
				return FFromAdr;
			}
			set
			{
				FFromAdr = value;
			}
		}
		
		[Browsable(false)]
		public string ToAdr
		{
			get
			{
				return FToAdr;
			}
			set
			{
				FToAdr = value;
			}
		}
		
		[Browsable(false)]
		public string Value
		{
			get
			{
				return FValue;
			}
			set
			{
				FValue = value;
			}
		}
		
		[Browsable(false)]
		public bool Found
		{
			get
			{
				return FFound;
			}
			set
			{
				FFound = value;
			}
		}
		
		static TCombinedDataItem()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.CSVTextDataTransferManagerUnit).TypeHandle);
		}
	}
	
	[TUnitNameAttribute("CSVTextDataTransferManagerUnit")]
	public partial class TCSVTextDataTransferManager
	{
		/// <summary>
		/// The loaded data and match lists and the combined item list are static, so every method
		/// here works on the same instances during an import.
		/// </summary>
		internal static SeparatedStringList.TSeparatedStringList CSVData;
		internal static TObjectList CSVDataObjList;
		internal static SeparatedStringList.TSeparatedStringList CSVMatch;
		internal static TObjectList CSVMatchObjList;
		internal static TObjectList CombinedDataList;
		/// <summary>
		/// Opens a file dialog in the folder of the active storage unit's import file name. It
		/// returns the chosen full path, or null if the dialog is cancelled, because Result keeps
		/// its default.
		/// </summary>
		internal static string GetFileDlg(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			AuditStorageUnit.TAuditStorageUnit AuditStorage = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
			string Result = default(string), FileName;
			int kFilesHandle;
			string InitialDir = Borland.Vcl.Units.SysUtils.ExtractFilePath(CompDataUnit.TCompData.GetFileImport_FileName(AuditStorage));
			FileName = "";
			kFilesHandle = 1;
			if (StdDialogUnit.TStdDialog.FileOpenDlg(StdDialogUnit.TStdDialog.Meta.Instance, "CSV fil inport", "", "Alla filer (*.*)|*.*| CSV filer (*.csv)|*.csv", 0, 0, ref InitialDir, ref FileName, ref kFilesHandle))
				Result = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(InitialDir) + FileName;
			return Result;
		}
		
		/// <summary>
		/// A null or empty DataL adds nothing; otherwise each row adds exactly one item with ToAdr
		/// empty and Found false.
		/// </summary>
		[TMethodAttribute(4u)]
		internal static void CreateCombinedDataList(TCSVTextDataTransferManager.Meta Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, SeparatedStringList.TSeparatedStringList DataL, TObjectList ObjectL)
		{
			int idx;
			if (DataL?.Count > 0)
			{
				DataL.Separator = ";";
				for (idx = 0; idx < DataL.Count; idx++)
				{
					int Num;
					TCombinedDataItem Item;
					string NumAdr = DataL.get_Strings(idx, 0);
					// Num comes from DataL's integer indexer. When Num exceeds 2 and column 2 is
					// non-empty, that column is appended after a space; for example, the row
					// a1;Smith;John gives the value "Smith John".
					Num = DataL[idx];
					string value = DataL.get_Strings(idx, 1);
					if (Num > 2 && !string.IsNullOrEmpty(DataL.get_Strings(idx, 2)))
						value = value + " " + DataL.get_Strings(idx, 2);
					Item = new TCombinedDataItem(NumAdr, "", value, false);
					ObjectL.Add(Item);
				}
			}
		}
		
		/// <summary>
		/// Compares every match row with every item. Each item whose FromAdr equals column 0 is
		/// updated, and if several rows share an address the last one wins; null and empty
		/// addresses compare as equal through the ?? "" coalescing.
		/// </summary>
		[TMethodAttribute(4u)]
		internal static void FillCombinedDataList(TCSVTextDataTransferManager.Meta Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, SeparatedStringList.TSeparatedStringList DataL, TObjectList ObjectL)
		{
			int i, i2;
			DataL.Separator = ";";
			int _forendIndex = DataL.Count - 1;
			for (i = 0; i <= _forendIndex; i++)
			{
				string _s = DataL.get_Strings(i, 0);
				string _d = DataL.get_Strings(i, 1);
				int _forendIndex2 = ObjectL.Count - 1;
				for (i2 = 0; i2 <= _forendIndex2; i2++)
				{
					if (((ObjectL[i2] as TCombinedDataItem).FromAdr ?? "") == (_s ?? ""))
					{
						(ObjectL[i2] as TCombinedDataItem).ToAdr = _d;
						(ObjectL[i2] as TCombinedDataItem).Found = true;
					}
				}
			}
		}
		
		/// <summary>
		/// Walks the tree depth-first, calling FormDataNeeded on each form item before visiting its
		/// children. This happens before MakeTransfer resolves any addresses.
		/// </summary>
		[TMethodAttribute(4u)]
		internal static void FindAndCreateAllAuditFormMd(TCSVTextDataTransferManager.Meta Self, MvNavigationTreeUnit.TItemMd ParentItemMd)
		{
			int i;
			if (ParentItemMd is MvNavigationTreeUnit.TMvFormItemMd)
				((MvNavigationTreeUnit.TMvFormItemMd) ParentItemMd).FormDataNeeded();
			int _forendIndex = ParentItemMd.ModelCount() - 1;
			for (i = 0; i <= _forendIndex; i++)
				TCSVTextDataTransferManager.FindAndCreateAllAuditFormMd(Self, (MvNavigationTreeUnit.TItemMd) ParentItemMd.GetModel(i));
		}
		
		/// <summary>
		/// Does nothing when the tree root is null or the list is empty. Items that are not Found
		/// are skipped, and addresses whose model is missing or is not a TStrMd are left unchanged.
		/// </summary>
		[TMethodAttribute(4u)]
		internal static bool MakeTransfer(TCSVTextDataTransferManager.Meta Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TObjectList ObjectL)
		{
			int Counter;
			MvModelUnit.TMd Model;
			MvNavigationTreeUnit.TItemMd RootMd = ((AuditStorageUnit.TAuditStorageUnit) AppStorageUnit).GetTreeModel(true);
			bool Result = default(bool);
			if (RootMd != null && ObjectL?.Count > 0)
			{
				TCSVTextDataTransferManager.FindAndCreateAllAuditFormMd(Self, RootMd);
				int _forendIndex = ObjectL.Count - 1;
				for (Counter = 0; Counter <= _forendIndex; Counter++)
				{
					if ((ObjectL[Counter] as TCombinedDataItem).Found)
					{
						string Adr = (ObjectL[Counter] as TCombinedDataItem).ToAdr;
						// The address is lower-cased before the lookup, so Form1/Name is looked up
						// as form1/name.
						Model = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(Adr));
						if (Model != null && Model is MvModelUnit.TStrMd)
							(Model as MvModelUnit.TStrMd).Value = (ObjectL[Counter] as TCombinedDataItem).Value;
					}
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Uses double quotes as the quote character. Any load failure is rethrown as a new
		/// Exception that names the file, so the caller sees failure as an exception rather than a
		/// false result.
		/// </summary>
		internal static bool LoadFromFile(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Filename, ref SeparatedStringList.TSeparatedStringList CSVLIst)
		{
			bool Result = true;
			CSVLIst.QuoteChar = '"';
			CSVData.Separator = ";";
			try
			{
				CSVLIst.LoadFromFile(Filename);
			}
			catch (Exception)
			{
				Result = false;
				throw new Exception("A problem has arisen. The file:  " + Filename + "  could not be loaded");
			}
			return Result;
		}
		
		public static bool ImportCSVData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Filename)
		{
			bool Result = false;
			string CurrentPath;
			string Filename2;
			CombinedDataList = new TObjectList();
			CSVData = new SeparatedStringList.TSeparatedStringList();
			CSVMatch = new SeparatedStringList.TSeparatedStringList();
			// The match file is first looked for under the templates path; if it is not there, the
			// user picks it in the dialog.
			Filename2 = RePaths.Units.RePaths.GetTemplatesPath(true) + Filename;
			try
			{
				// The data file path always comes from the dialog.
				CurrentPath = GetFileDlg(AppStorageUnit);
				if (!Borland.Vcl.Units.SysUtils.FileExists(Filename2))
					Filename2 = GetFileDlg(AppStorageUnit);
				TCSVTextDataTransferManager.LoadFromFile(AppStorageUnit, CurrentPath, ref CSVData);
				TCSVTextDataTransferManager.LoadFromFile(AppStorageUnit, Filename2, ref CSVMatch);
				// The order matters: items must exist before Fill can mark them Found, and
				// MakeTransfer writes only Found items.
				TCSVTextDataTransferManager.CreateCombinedDataList(TCSVTextDataTransferManager.Meta.Instance, AppStorageUnit, CSVData, CombinedDataList);
				TCSVTextDataTransferManager.FillCombinedDataList(TCSVTextDataTransferManager.Meta.Instance, AppStorageUnit, CSVMatch, CombinedDataList);
				TCSVTextDataTransferManager.MakeTransfer(TCSVTextDataTransferManager.Meta.Instance, AppStorageUnit, CombinedDataList);
				// True only if every step above finished without throwing; any exception still
				// propagates after the finally block frees the lists.
				Result = true;
			}
			finally
			{
				CombinedDataList.Free();
				CSVData.Free();
				CSVMatch.Free();
			}
			return Result;
		}
		
		static TCSVTextDataTransferManager()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.CSVTextDataTransferManagerUnit).TypeHandle);
		}
	}
}
