/*
 * Extends TFileInfo with a description, flags for reading, use and check-out state, and a list of
 * log lines, all set by callers after construction. The report in this unit casts its items to
 * this type to print the description. Dispose frees the log list once, guarded by Disposed_.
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
public class TReFileInfo : TFileInfo, System.IDisposable
{
	internal System.Boolean FOkToRead;
	internal System.String FDescription;
	internal System.Boolean FInUse;
	internal Borland.Vcl.TStringList FLogs;
	internal System.Boolean FCheckedOut;
	internal System.Boolean FCheckedOutFileExists;
 	
	internal System.String GetLog(System.Int32 I)
	{
		return FLogs.get_Strings(I);
	}
	
	internal System.Int32 GetLogCount()
	{
		return FLogs.Count;
	}
	
	/// <summary>
	/// Check-out state starts false; the log list exists from construction, so AddLog and Logs work
	/// on a new object.
	/// </summary>
	public TReFileInfo([System.Runtime.InteropServices.In] System.String Path, [System.Runtime.InteropServices.In] System.String FileName, System.Boolean ReadOnly, Borland.Delphi.TDateTime TimeStamp):base(Path, FileName, ReadOnly, TimeStamp)
	{
		FLogs = new Borland.Vcl.TStringList();
		CheckedOut = false;
		FCheckedOutFileExists = false;
	}
	
	public virtual void Dispose()
	{
		if (!Disposed_)
		{
			FLogs.Free();
		Disposed_ = true;
		}
	}
	
	/// <summary>
	/// Lines keep the order they are added, and Logs reads them by that position starting at 0.
	/// </summary>
	public void AddLog([System.Runtime.InteropServices.In] System.String Text)
	{
		FLogs.Add(Text);
	}
	
	protected internal System.Boolean Disposed_;
	
	[Browsable(false)]
	public System.Boolean OkToRead
	{
		get	{ return FOkToRead; }
		set	{ FOkToRead = value; }
	}
	
	[Browsable(false)]
	public System.String Description
	{
		get	{ return FDescription; }
		set	{ FDescription = value; }
	}
	
	[Browsable(false)]
	public System.Boolean InUse
	{
		get	{ return FInUse; }
		set	{ FInUse = value; }
	}
	
	[System.Runtime.CompilerServices.IndexerName("Logs")]
	[Browsable(false)]
	public System.String this[System.Int32 I]
	{
		get	{ return GetLog(I); }
	}
	
	[Browsable(false)]
	public System.Int32 LogCount
	{
		get	{ return GetLogCount(); }
	}
	
	[Browsable(false)]
	public System.Boolean CheckedOut
	{
		get	{ return FCheckedOut; }
		set	{ FCheckedOut = value; }
	}
	
	[Browsable(false)]
	public System.Boolean CheckedOutFileExists
	{
		get	{ return FCheckedOutFileExists; }
		set	{ FCheckedOutFileExists = value; }
	}
	
	static TReFileInfo() 
	{
	   RuntimeHelpers.RunClassConstructor(typeof(FileListFormUnit.Units.FileListFormUnit).TypeHandle);
	}
	
}

}
