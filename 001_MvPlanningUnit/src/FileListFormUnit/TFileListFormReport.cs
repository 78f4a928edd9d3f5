/*
 * Prints a list of TReFileInfo items as a report grouped by folder. Body walks FFileInfoList in
 * its current order and prints a new heading each time an item's Path differs from the previous
 * one, then one row of description, file name and date. The heading texts are read from
 * CaptionList, which the caller must fill with at least five strings before Body runs. The file
 * list is only borrowed: Destroy frees the caption list but not FFileInfoList.
 */
using FileListFormUnit.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.RTL;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace FileListFormUnit
{
internal partial class TFileListFormReport : AlreVia.TCyveviaReport
{
	internal SortedObjectListUnit.TSortedObjectList FFileInfoList;
	internal Borland.Vcl.TStringList FCaptionList;
	/// <summary>
	/// Font size codes passed to TextPrint for normal and bold text.
	/// </summary>
	internal const System.String cFontSizeNormal = "NM";
	internal const System.String cFontSizeNormalBold = "BM";
	
	public TFileListFormReport(DataProviderInterfaceUnit.IDataProvider DataProvider, SortedObjectListUnit.TSortedObjectList FileInfoList):base(DataProvider, "")
	{
		FFileInfoList = FileInfoList;
		FCaptionList = new Borland.Vcl.TStringList();
	}
	
	/// <summary>
	/// Disposed_ makes a second call do nothing, so the caption list is freed only once.
	/// </summary>
	public override void Destroy()
	{
		if (!Disposed_)
		{
			FCaptionList.Free();
		base.Destroy();
		Disposed_ = true;
		}
	}
	
	/// <summary>
	/// Header and Footer are empty, so pages get no heading or footer.
	/// </summary>
	public override void Header(System.Int32 aPage)
	{
	}
	
	/// <summary>
	/// For the paths A, A, B this prints a heading before item 0, two rows, then three blank rows
	/// and a second heading before item 2. A path only starts a new group when it differs from the
	/// previous row's, so items with the same path that are not next to each other get separate
	/// headings.
	/// </summary>
	public override void Body()
	{
		TBodyFrame _item = default(TBodyFrame);
		{
			// Starting from an empty path forces a heading before the first item whenever it has a
			// non-empty path.
			_item.CurrentPath = "";
			System.Int32 I = 0;
			FileListFormUnit.TReFileInfo FileInfo = default(FileListFormUnit.TReFileInfo);
			System.Int32 Body_iter1_high = FFileInfoList.Count - 1;
			_item.I = I;
			// The guard skips the do-while entirely when the list is empty.
			if (_item.I <= Body_iter1_high) do 
			{
				FileInfo = FFileInfoList.get_Items(_item.I) as FileListFormUnit.TReFileInfo;
				if (!(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FileInfo.Path, _item.CurrentPath) == 0))
					PrintPathHeading(this, ref _item, FileInfo);
				// Columns start at 0, 80 and 160; the first two are 80 wide and the date column
				// has no width.
				TextPrint(FileInfo.Description, 0, cFontSizeNormal, ReportTypesUnit.TTabAlignment.taLeft, 80);
				TextPrint(FileInfo.FileName, 80, cFontSizeNormal, ReportTypesUnit.TTabAlignment.taLeft, 80);
				TextPrint(Borland.Vcl.Units.SysUtils.DateToStr(FileInfo.TimeStamp), 160, cFontSizeNormal, ReportTypesUnit.TTabAlignment.taLeft);
				NewRow();
				_item.I = _item.I + 1;
			} while (_item.I != Body_iter1_high + 1);
		}
	}
	
	public override void Footer(System.Int32 aPage)
	{
	}
	
	[Browsable(false)]
	public Borland.Vcl.TStringList CaptionList
	{
		get	{ return FCaptionList; }
	}

    /// <summary>
    /// Index 0 of CaptionList is never read here; 1 is the group title, and 2 to 4 are the column
    /// captions at the same offsets as the body rows.
    /// </summary>
    private static void PrintPathHeading([System.Runtime.InteropServices.In] FileListFormUnit.TFileListFormReport Self, [System.Runtime.InteropServices.In] ref TBodyFrame Frame, FileListFormUnit.TReFileInfo FileInfo)
    {
        // Three blank rows separate groups, but none come before the first heading.
        if (Frame.I > 0)
        {
            Self.NewRow();
            Self.NewRow();
            Self.NewRow();
        }
        Self.TextPrint(Self.FCaptionList.get_Strings(1), 0, FileListFormUnit.TFileListFormReport.cFontSizeNormalBold, ReportTypesUnit.TTabAlignment.taLeft);
        Self.NewRow();
        Self.TextPrint(FileInfo.Path, 0, FileListFormUnit.TFileListFormReport.cFontSizeNormal, ReportTypesUnit.TTabAlignment.taLeft);
        Self.NewRow();
        Self.NewRow();
        Self.TextPrint(Self.FCaptionList.get_Strings(2), 0, FileListFormUnit.TFileListFormReport.cFontSizeNormalBold, ReportTypesUnit.TTabAlignment.taLeft);
        Self.TextPrint(Self.FCaptionList.get_Strings(3), 80, FileListFormUnit.TFileListFormReport.cFontSizeNormalBold, ReportTypesUnit.TTabAlignment.taLeft);
        Self.TextPrint(Self.FCaptionList.get_Strings(4), 160, FileListFormUnit.TFileListFormReport.cFontSizeNormalBold, ReportTypesUnit.TTabAlignment.taLeft);
        Self.NewRow();
        // Recording the path here is what stops Body from repeating the heading for following rows
        // in the same folder.
        Frame.CurrentPath = FileInfo.Path;
    }

	static TFileListFormReport() 
	{
	   RuntimeHelpers.RunClassConstructor(typeof(FileListFormUnit.Units.FileListFormUnit).TypeHandle);
	}
}

}
