/*
 * Holds one scanned file's folder, name, read-only flag and time stamp, and offers two
 * recursive-free scan helpers that fill caller-owned lists. GetDirs walks a directory tree depth
 * first and appends every folder path to a string list. ScanFilesInDir lists the entries of one
 * folder matching a mask, passing each through AddScannedFile, which either builds a default
 * TFileInfo or lets a caller callback build or reject one. Both scans share their counter with the
 * caller by ref, report progress through OnFileScand and stop early when OnCheckAbort returns
 * true.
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
[Borland.Delphi.TUnitNameAttribute("FileListFormUnit")]
public partial class TFileInfo
{
	/// <summary>
	/// The folder and file name are kept apart and joined only on demand by GetFilePath; only the
	/// read-only flag can change after construction.
	/// </summary>
	internal System.String FFileName;
	internal System.String FPath;
	internal System.Boolean FReadOnly;
	internal Borland.Delphi.TDateTime FTimeStamp;

	/// <summary>
	/// Adds a backslash to FPath only when it lacks one, so "C:\Data" and "C:\Data\" with "a.txt"
	/// both give "C:\Data\a.txt".
	/// </summary>
	internal System.String GetFilePath()
	{
		return Borland.Vcl.Units.SysUtils.IncludeTrailingBackslash(FPath) + FFileName;
	}
	
	public TFileInfo([System.Runtime.InteropServices.In] System.String Path, [System.Runtime.InteropServices.In] System.String FileName, System.Boolean ReadOnly, Borland.Delphi.TDateTime TimeStamp)
	{
		FPath = Path;
		FFileName = FileName;
		FReadOnly = ReadOnly;
		FTimeStamp = TimeStamp;
	}
	
	[Browsable(false)]
	public System.String FileName
	{
		get	{ return FFileName; }
	}
	
	[Browsable(false)]
	public System.String Path
	{
		get	{ return FPath; }
	}
	
	[Browsable(false)]
	public System.Boolean ReadOnly
	{
		get	{ return FReadOnly; }
		set	{ FReadOnly = value; }
	}
	
	[Browsable(false)]
	public System.String FilePath
	{
		get	{ return GetFilePath(); }
	}
	
	[Browsable(false)]
	public Borland.Delphi.TDateTime TimeStamp
	{
		get	{ return FTimeStamp; }
	}

/// <summary>
/// Depth-first folder walk: records RootPath, then recurses into each subfolder, returning false
/// once an abort is requested so every level above also stops. RootPath must already end with a
/// backslash, because the mask and child names are appended to it directly. DirCounter is shared by
/// ref across all recursion levels, so it ends as the total number of folders added.
/// </summary>
[Borland.Delphi.TMethodAttribute(4u)]

public static System.Boolean  GetDirs(TFileInfoClass Self, System.String RootPath, Borland.Vcl.TStringList DirList, ref System.Int32 DirCounter, TOnItemScand OnFileScand, TOnCheckAbort OnCheckAbort)
{
 	System.Boolean GetDirs_Result;
	GetDirs_Result = true;
	System.Boolean GetDirs_Continue = default(System.Boolean);
	Borland.Vcl.TSearchRec SearchRec = default(Borland.Vcl.TSearchRec);
	// With no list nothing is scanned and the result stays true.
	if (DirList != null)
	{
		DirList.Add(RootPath);
		// The counter is raised before the callback, so the root folder is reported as 1 on a
		// fresh count; true marks a folder rather than a file.
		DirCounter = DirCounter + 1;
		if (OnFileScand != null)
			OnFileScand(true, DirCounter);
		{
			// The loop runs only if FindFirst returns 0, meaning a first match exists.
			System.Boolean GetDirs_iter1_continue = Borland.Vcl.Units.SysUtils.FindFirst(RootPath + "*.*", Borland.Vcl.Units.SysUtils.faDirectory, ref SearchRec) == 0;
			Int32 GetDirs_iter1_do = default(Int32);
			for(;GetDirs_iter1_continue; GetDirs_iter1_continue = (GetDirs_iter1_do != 0))
			{
				// The faDirectory search can also return plain files, so only entries carrying the
				// directory bit are followed, and the two names "." and ".." are excluded by the
				// helper's nonzero results to avoid looping back to the same or parent folder.
				if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SearchRec.Name, ".") != 0) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SearchRec.Name, "..") != 0) && ((SearchRec.Attr & Borland.Vcl.Units.SysUtils.faDirectory) == Borland.Vcl.Units.SysUtils.faDirectory))
				{
					// The child path gets its own trailing backslash to keep the RootPath
					// precondition for the next level.
					GetDirs_Result = GetDirs(Self, RootPath + SearchRec.Name + "\\", DirList, ref DirCounter, OnFileScand, OnCheckAbort);
					GetDirs_Continue = GetDirs_Result;
					// The abort check is asked only when the subtree finished normally, so a false
					// result from below is passed up without calling the callback again.
					if (((GetDirs_Continue && (OnCheckAbort != null)) && OnCheckAbort()))
						GetDirs_Continue = false;
					GetDirs_Result = GetDirs_Continue;
				}
				// Continues while no abort happened and FindNext still finds an entry.
				if (!(GetDirs_Result && (Borland.Vcl.Units.SysUtils.FindNext(ref SearchRec) == 0))) GetDirs_iter1_do = 0; else GetDirs_iter1_do=1;
			}
		}
		// Releases the search handle for this level after the loop ends for any reason.
		Borland.Vcl.Units.SysUtils.FindClose(ref SearchRec);
	}
	return GetDirs_Result;
}

/// <summary>
/// Adds one list item per entry in SearchPath that matches Mask, returning false if OnCheckAbort
/// asked to stop. SearchPath must end with a separator, because Mask is appended to it directly.
/// The frame value bundles the callbacks, list, path and current SearchRec so AddScannedFile can
/// read them by ref.
/// </summary>
[Borland.Delphi.TMethodAttribute(4u)]

public static System.Boolean  ScanFilesInDir(TFileInfoClass Self, [System.Runtime.InteropServices.In] System.String SearchPath, [System.Runtime.InteropServices.In] System.String Mask, SortedObjectListUnit.TSortedObjectList FileInfoList, ref System.Int32 FileCounter, TOnItemScand OnFileScand, TOnCheckAbort OnCheckAbort, TOnInsertFileInfo OnInsertFileInfo = null)
{
	System.Boolean ScanFilesInDir_Result = default(System.Boolean);
	TScanFilesInDirFrame _item = default(TScanFilesInDirFrame);
	_item.OnInsertFileInfo = OnInsertFileInfo;
	_item.OnFileScand = OnFileScand;
	_item.FileInfoList = FileInfoList;
	_item.SearchPath = SearchPath;
	ScanFilesInDir_Result = true;
	// faAnyFile means every entry the mask matches is handed on, with no name or attribute filter
	// here.
	System.Boolean ScanFilesInDir_try1_leave = Borland.Vcl.Units.SysUtils.FindFirst(_item.SearchPath + Mask, Borland.Vcl.Units.SysUtils.faAnyFile, ref _item.SearchRec) == 0;
	try
	{
		Int32 ScanFilesInDir_iter1_do = default(Int32);
		for(;ScanFilesInDir_try1_leave; ScanFilesInDir_try1_leave = (ScanFilesInDir_iter1_do != 0))
		{
			// Each entry is added before the abort check, so the entry found last is still in the
			// list when the scan stops.
			AddScannedFile(ref _item, ref FileCounter);
			if (((OnCheckAbort != null) && OnCheckAbort()))
				ScanFilesInDir_Result = false;
			if (!(ScanFilesInDir_Result && (Borland.Vcl.Units.SysUtils.FindNext(ref _item.SearchRec) == 0))) ScanFilesInDir_iter1_do = 0; else ScanFilesInDir_iter1_do=1;
		}
	}
	finally
	{
		// The finally block closes the search even if a callback or the list throws.
		Borland.Vcl.Units.SysUtils.FindClose(ref _item.SearchRec);
	}
	return ScanFilesInDir_Result;
}

    /// <summary>
    /// These instance and class-level members only forward to TObjectHelper with this object or its
    /// class reference.
    /// </summary>
    public void  Free()
{
		Borland.Delphi.TObjectHelper.Free(this);
}

[return:Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]

    public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
{
	return Borland.Delphi.TObjectHelper.ClassType(this);
}

[Borland.Delphi.TMethodAttribute(4u)]

public static System.String  ClassName(TFileInfoClass Self)
{
	return Borland.Delphi.TObjectHelper.ClassName(Self);
}

[Borland.Delphi.TMethodAttribute(4u)]

public static System.Boolean  ClassNameIs(TFileInfoClass Self, [System.Runtime.InteropServices.In] System.String Name)
{
	return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
}

[return:Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]

[Borland.Delphi.TMethodAttribute(4u)]

public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TFileInfoClass Self)
{
	return Borland.Delphi.TObjectHelper.ClassParent(Self);
}

[Borland.Delphi.TMethodAttribute(4u)]

public static System.Type  ClassInfo(TFileInfoClass Self)
{
	return Borland.Delphi.TObjectHelper.ClassInfo(Self);
}

[Borland.Delphi.TMethodAttribute(4u)]

public static System.Boolean  InheritsFrom(TFileInfoClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
{
	return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
}

[Borland.Delphi.TMethodAttribute(4u)]

public static System.Reflection.MemberInfo  MethodAddress(TFileInfoClass Self, [System.Runtime.InteropServices.In] System.String AName)
{
	return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
}

[Borland.Delphi.TMethodAttribute(4u)]

public static System.String  MethodName(TFileInfoClass Self, System.Reflection.MemberInfo ACode)
{
	return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
}

    public System.Object FieldAddress([System.Runtime.InteropServices.In] System.String AName)
{
		return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
}

    public void  Dispatch(ref System.Object Message)
{
		Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
}

	/// <summary>
	/// Forces the unit's class constructor to run before this type is first used.
	/// </summary>
	static TFileInfo() 
	{
	   RuntimeHelpers.RunClassConstructor(typeof(FileListFormUnit.Units.FileListFormUnit).TypeHandle);
	}
	
    /// <summary>
    /// Counts the entry before anything else, so an entry rejected by OnInsertFileInfo still raises
    /// FileCounter. When the callback is set, its result is added only if not null; otherwise a
    /// default TFileInfo is built from the search record.
    /// </summary>
    private static void AddScannedFile([System.Runtime.InteropServices.In] ref TScanFilesInDirFrame Frame, [System.Runtime.InteropServices.In] ref System.Int32 FileCounter)
    {
        FileCounter = FileCounter + 1;
        if (Frame.OnInsertFileInfo != null)
        {
            FileListFormUnit.TFileInfo FileInfo = Frame.OnInsertFileInfo(Frame.SearchPath, Frame.SearchRec);
            if (FileInfo != null)
                Frame.FileInfoList.Add(FileInfo);
        }
        else
            Frame.FileInfoList.Add(new FileListFormUnit.TFileInfo(Frame.SearchPath, Frame.SearchRec.Name, ((Frame.SearchRec.Attr & Borland.Vcl.Units.SysUtils.faReadOnly) != 0), Borland.Vcl.Units.SysUtils.FileDateToDateTime(Frame.SearchRec.Time)));
        // false marks a file, as opposed to the true sent for folders by GetDirs.
        if (Frame.OnFileScand != null)
            Frame.OnFileScand(false, FileCounter);
    }

}

}
