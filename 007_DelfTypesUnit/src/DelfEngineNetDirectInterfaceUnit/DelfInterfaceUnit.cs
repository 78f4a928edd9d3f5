/*
 * Connects a host application to an engine loaded from Root.dll, and adds supporting list and
 * exception types. TDelfNetDirect is a process-wide instance. Its constructor hooks assembly
 * resolution, loads Root.dll, runs the static mkRoot method there, and registers NotifyApp and
 * NotifyAppCnv on Callback. Host commands enter through ExecuteDcCommand and go to
 * HandleDelfCommand, which either converts paths or passes a serialized message to DomKnow and
 * loads any reply back into the same message object. TBinParamList writes and reads a
 * count-prefixed sequence of parameters, and TNotifyAppObserverList sends one notification to
 * every registered observer.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DelfTypesUnit;
using DelfInterfaceUnit;
using DelfEngineInterfaceUnit;
using DelfExceptionsUnit;
using Cyvevia.Engines.Delf.Base;
using Type = System.Type;
using Path = System.IO.Path;

namespace DelfEngineNetDirectInterfaceUnit
{
	[TUnitName("DelfEngineNetDirectInterfaceUnit")]
	public partial class TDelfNetDirect : IDelfEngineInterface, IDisposable
	{

		/// <summary>
		/// Every constructor call sets this and GetInstance reads it, so it refers to the most
		/// recently created instance.
		/// </summary>
		internal static TDelfNetDirect Instance;

		/// <summary>
		/// Makes a second call to Dispose do nothing.
		/// </summary>
		protected internal bool Disposed_;

		/// <summary>
		/// Returns 0 on success, 1 on failure or abort, 3 for a command no branch handles, and 10
		/// when the reply asks for a retry, which ExecuteDcCommand acts on. MsgObj carries the
		/// input and also receives the results.
		/// </summary>
		internal int HandleDelfCommand(int Command, object MsgObj)
		{
			int Result;

			TBinMsgArgObj BinMsgArgObj = null;
			TStrToBinMsgArgObj StrToBinMsgArgObj = null;
			BParam p = null;
			// A ping answers 0 without reading MsgObj.
			if (Command == ((int)dcCommand.dcPing))
				Result = 0;
			else 
			{

				// A TBinMsgArgObj is kept as it is. Any other non-null object is hard-cast, so a
				// type that is neither message class raises InvalidCastException here.
				if (MsgObj != null)	
					if (MsgObj is TBinMsgArgObj)
						BinMsgArgObj = MsgObj as TBinMsgArgObj;
					else
						StrToBinMsgArgObj = ((TStrToBinMsgArgObj) (MsgObj));
					
				// Parses the text path and copies its five parts (root, form, attribute, instance,
				// row) into the BinPath of the message's BinParam.
				if (Command == ((int)dcCommand.dcDcpathToBinPath))
				{
					p = BParam.strToBin(StrToBinMsgArgObj.StrPath);
					if (p != null)
					{
						TBinPathObj binp = StrToBinMsgArgObj.BinParam.Meta.BinPath;
						binp.Root = p.Meta.Root;
						binp.Form = p.Meta.Form;
						binp.Attribute = p.Meta.Attr;
						binp.Instance = p.Meta.Inst;
						binp.Row = p.Meta.Row;
						Result = 0;
					}
					else 
					{
						// Marks the message itself as failed, in addition to returning 1.
						StrToBinMsgArgObj.Command = -1;
						Result = 1;
					}
				}
				else if (Command == ((int)dcCommand.dcBinPathToDcPath))
				{
					// Works in the reverse direction, building the text path from the same five
					// BinPath parts. A null or empty result counts as failure.
					TBinPathObj binp = StrToBinMsgArgObj.BinParam.Meta.BinPath;
					StrToBinMsgArgObj.StrPath = BParam.binToStr(binp.Root, binp.Form, binp.Attribute, binp.Instance, binp.Row);
					if (string.IsNullOrEmpty(StrToBinMsgArgObj.StrPath))
						Result = 1;
					else 
						Result = 0;
				}
				else if (Command == ((int)dcCommand.dcGetDebug))
				{
					// The comparison ignores case, so "on" or "On" enables logging to the default
					// file and any other first string disables it.
					if (SysUtils.AnsiSameText(BinMsgArgObj.BinDataList[0].AsString, "ON"))
						EnableLog(true, "");
					else
						EnableLog(false, "");
					Result = 0;

				}
				else if ((Command > 300) && (Command < 399))
				{
					// Commands 301 through 398 are engine notifications. The message is serialized
					// into the shared scratch stream and read back as a BArg from position 0, so
					// the stream is cleared first to drop bytes left by earlier calls.
					ms.Clear();
					BinMsgArgObj.ToBin(ms);
					BinaryReader reader = new BinaryReader(ms);
					try 
					{
						// Stays 1 unless the engine gives a reply whose command is not -1.
						Result = 1;
						reader.BaseStream.Position = 0;
						BArg xyz = BArg.FromBin(reader);
						BArg j = DomKnow.run_dcNotify(xyz);		
						if ((j != null) && (j.command != -1))
						{
							Result = 0;
							// Before the reply is serialized and loaded over the caller's message,
							// it is given the request's address (root, inst, form, row, attr),
							// replacing whatever the engine put there.
							j.root = xyz.root;
							j.inst = xyz.inst;
							j.form = xyz.form;
							j.row  = xyz.row;
							j.attr = xyz.attr;
							BinaryWriter writer = j.ToBin();
							try 
							{
								// Rewinds so that FromBin reads the reply from its first byte.
								writer.BaseStream.Position = 0;
								BinMsgArgObj.FromBin(new THandleStream(writer.BaseStream));
							}	
							finally
							{
								TObjectHelper.Free(writer);
							}
						}
						// This runs after any reply has been loaded, so the message's own Command
						// overrides the result: dcAbort gives 1 and dcRetry gives 10. Other
						// commands keep the 0 or 1 set above.
						if (BinMsgArgObj.Command == ((int)dcCommand.dcAbort))
							Result = 1;
						else 
							if (BinMsgArgObj.Command == ((int)dcCommand.dcRetry))
								Result = 10;
					}		
					finally
					{
						TObjectHelper.Free(reader);
					}
				}		
				else 
				{
					// Returns 3 for any command outside the handled ones, including 300 and 399
					// themselves, since the range bounds are exclusive.
					Result = 3;
				}
			}
			return Result;
		}

		/// <summary>
		/// Handles assembly lookups the runtime cannot satisfy. Resource-satellite requests always
		/// get null. Other names map to "bin\&lt;simple name&gt;.dll" under the application base
		/// directory, falling back to Root.dll there when that file does not exist. When no
		/// referenced assembly is named Cyvevia.System, fn stays null and the fallback is taken.
		/// </summary>
		internal Assembly AssemblyResolve(object Sender, ResolveEventArgs Args)
		{

			Assembly result = null;

			Assembly me;
			me = Assembly.GetExecutingAssembly();
			string fn = null, fasm, ftmp;
			AssemblyName[] lookfor = me.GetReferencedAssemblies();

  if ((lookfor != null ? lookfor.Length : 0) > 0)
  {
    if (SysUtils.AnsiPos(".resources", Args.Name) > 0)
    {
      ftmp = SysUtils.Trim(Args.Name.Substring(0, Args.Name.IndexOf(',')));
      ftmp = SysUtils.StringReplace(ftmp, ".resources", "", (TReplaceFlags)3 /*rfReplaceAll, rfIgnoreCase*/);
      result = null;
    }
    else
    {
      if (SysUtils.AnsiPos(",", Args.Name) > 0)
        ftmp = SysUtils.Trim(Args.Name.Substring(0, Args.Name.IndexOf(',')));
      else
        ftmp = SysUtils.Trim(SysUtils.ChangeFileExt(SysUtils.ExtractFileName(Args.Name), ""));
      foreach (var l in lookfor)
      {
        fasm = SysUtils.Trim(l.FullName.Substring(0, l.FullName.IndexOf(',')));
        if (SysUtils.AnsiSameText(fasm, "Cyvevia.System"))
        {
          // The doubled backslash in the literal is collapsed by the next line, so the path ends
          // in bin\<name>.dll with single separators.
          fn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin\\\\" + ftmp) + ".dll";
          fn = SysUtils.StringReplace(fn, "\\\\", "\\", (TReplaceFlags)3 /*rfReplaceAll, rfIgnoreCase*/);
          break;
        }
      }
      if (!SysUtils.FileExists(fn))
      {
        // A doubled separator from this concatenation is collapsed the same way.
        fn = AppDomain.CurrentDomain.BaseDirectory + "\\\\Root.dll";
        fn = SysUtils.StringReplace(fn, "\\\\", "\\", (TReplaceFlags)3 /*rfReplaceAll, rfIgnoreCase*/);
      }
      // Loads by explicit path, so the returned assembly comes from the chosen file rather than
      // from the runtime's own probing.
      result = Assembly.LoadFrom(fn);
    }
  }
   return result;
 
		}

		public TDelfNetDirect() : base()
		{
			// Set before any other step, so the static field points here even if a later step
			// throws.
			Instance = this;

			ms = new TMemoryStream();
			// Pre-sizes the scratch stream that HandleDelfCommand, NotifyApp and NotifyAppCnv
			// clear and reuse.
			ms.SetSize(20000);

			// Only the constructing thread gets the invariant culture, so number and date text on
			// that thread does not depend on the machine's regional settings.
			System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

			// The callbacks are registered before Root.dll loads, and they depend on ms already
			// existing.
			Callback.OnDoCallback = null;
			Callback.OnDoBCallback = NotifyApp;
			Callback.OnDoConvCallback = NotifyAppCnv;		
		
			string DllPath = AppDomain.CurrentDomain.BaseDirectory + "Root.dll";

			// The handler must be attached before Root.dll loads so its references go through
			// AssemblyResolve. After loading, mkRoot is invoked as a static, parameterless method
			// of the type named Root.
			AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolve;
			Assembly a = Assembly.LoadFrom(DllPath);
			Type t = a.GetType("Root");
			t.GetMethod("mkRoot").Invoke(null, null);
		}

		/// <summary>
		/// Detaches both callbacks and frees the scratch stream, once only.
		/// </summary>
		public virtual void Dispose()
		{
			if (Disposed_ == false)
			{
				Callback.OnDoBCallback = null;
				Callback.OnDoConvCallback = null;
				ms.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Creates the shared instance on the first call and returns that same instance on later
		/// calls. Self is not used.
		/// </summary>
		[TMethod(MethodKind.mkClassFunction)]
		public static TDelfNetDirect GetInstance(MetaTDelfNetDirect Self)
		{
			if (Instance==null)
				Instance = new TDelfNetDirect();
			return Instance;
		}

		/// <summary>
		/// With logging on and a null or empty FileName, logs go to dcdebug.txt in a fixed folder
		/// under the common application data directory, which is created if missing. A given
		/// FileName is used as is, and turning logging off clears the log path.
		/// </summary>
		public void EnableLog(bool Value, [DefaultParameterValue("")] string FileName)
		{
			DomKnow.Debug = Value;			
			if (Value)
				if ((FileName != null ? FileName.Length : 0) == 0)
				{
					var dir = CyveviaSystemUtils.TFileUtils.GetSpecialFolder(CyveviaSystemUtils.TFileUtils.TSpecialFolder.sfCommonApplicationData)+@"\Norstedts Juridik\Delf engine logs\";
					SysUtils.ForceDirectories(dir);
					DomKnow.Log = dir+"dcdebug.txt";
				}
				else
				{
					DomKnow.Log = FileName;
				}
			else
				DomKnow.Log = null;
		}
		 
		/// <summary>
		/// Scratch stream shared by HandleDelfCommand and both callbacks; each of them clears it
		/// before writing.
		/// </summary>
		internal TMemoryStream ms;

		/// <summary>
		/// Retries at most once when the result is 10, using the command the first run left in
		/// MsgObj.Command. The second result is returned as is, even if it is 10 again.
		/// </summary>
		public int ExecuteDcCommand(int Command,  TBinMsgArgObj MsgObj)
		{
			int Result = HandleDelfCommand(Command, MsgObj);
			if (Result == 10) //retry
			{
				Command = MsgObj.Command;
				Result = HandleDelfCommand(Command, MsgObj);
			}
		    return Result;
		}

		/// <summary>
		/// Follows the same single-retry rule as the other overload, for path-conversion messages.
		/// </summary>
		public int ExecuteDcCommand(int Command,  TStrToBinMsgArgObj MsgObj)
		{
			int Result = HandleDelfCommand(Command, MsgObj);
			if (Result == 10) 
			{
				//retry
				Command = MsgObj.Command;
				Result = HandleDelfCommand(Command, MsgObj);
			}

		    return Result;
		}

		/// <summary>
		/// Engine-to-host callback. The BArg is serialized and loaded into a new TBinMsgArgObj,
		/// then passed to TDelfInterface with its command mapped to the enum. The message, as the
		/// host leaves it, is serialized back through ms into a new BArg.
		/// </summary>
		public BArg NotifyApp(BArg Arg)
		{
			var arg = Arg.ToBin();
			try
			{
				var msg = new TBinMsgArgObj();
				try
				{
					arg.BaseStream.Position = 0;
					msg.FromBin(new THandleStream(arg.BaseStream));
					TDelfInterface.GetInstance(0).NotifyApp(TDelfInterface.MapDelfCommandToEnum(Arg.command), msg);
					ms.Clear();
					msg.ToBin(ms);
					var reader = new BinaryReader(ms);
					// Rewinds so that BArg.FromBin reads from the start of what msg just wrote.
					reader.BaseStream.Position = 00;
					return BArg.FromBin(reader);
				}
				finally
				{
					msg.Free();
				}
			}
			finally
			{
				TObjectHelper.Free(arg);
			}
		}

		/// <summary>
		/// Takes the same steps as NotifyApp; this is the method registered for conversion
		/// callbacks.
		/// </summary>
		public BArg NotifyAppCnv(BArg Arg)
		{
			var arg = Arg.ToBin();
			try
			{
				var msg = new TBinMsgArgObj();
				try
				{
					arg.BaseStream.Position = 0;
					msg.FromBin(new THandleStream(arg.BaseStream));
					TDelfInterface.GetInstance(0).NotifyApp(TDelfInterface.MapDelfCommandToEnum(Arg.command), msg);
					ms.Clear();
					msg.ToBin(ms);
					var reader = new BinaryReader( ms);
					reader.BaseStream.Position = 00;
					return BArg.FromBin(reader);
				}
				finally
				{
					msg.Free();
				}
			}
			finally
			{
				TObjectHelper.Free(arg);
			}
		}
		/// <summary>
		/// This member and the ones after it delegate to TObjectHelper, passing either this
		/// instance or the class reference Self.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static string ClassName(MetaTDelfNetDirect Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static bool ClassNameIs(MetaTDelfNetDirect Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaTDelfNetDirect Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static Type ClassInfo(MetaTDelfNetDirect Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static bool InheritsFrom(MetaTDelfNetDirect Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static MemberInfo MethodAddress(MetaTDelfNetDirect Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static string MethodName(MetaTDelfNetDirect Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}

namespace DelfTypesUnit
{
	[TUnitName("DelfTypesUnit")]
	public partial class TBinParamList : IDisposable
	{
		/// <summary>
		/// Holds the TBinParamObj items. GetItem casts with as, so an entry of any other type reads
		/// as null.
		/// </summary>
		internal TObjectList FList;
		protected internal bool Disposed_;
		internal int GetCount()
		{
			return FList.Count;
		}
		
		internal TBinParamObj GetItem(int I)
		{
			return FList[I] as TBinParamObj;
		}
		
		public TBinParamList() : base()
		{
			
			FList = new TObjectList();
		}
		
		public virtual void Dispose()
		{
			if (Disposed_ == false)
			{
				FList.Free();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Replaces the contents with the result of Duplicate on each item of BinParamList, in the
		/// same order.
		/// </summary>
		public void Assign(TBinParamList BinParamList)
		{
			FList.Clear();
			for (int I = 0, Last = BinParamList.Count - 1; I <= Last; I++)
				FList.Add(BinParamList[I].Duplicate());
		}
		
		/// <summary>
		/// Returns a new list filled through Assign.
		/// </summary>
		public TBinParamList Duplicate()
		{
			TBinParamList Result;
			
			Result = new TBinParamList();
			Result.Assign(this);
			return Result;
		}
		
		public void Clear()
		{
			FList.Clear();
		}
		
		public TBinParamObj AddNew()
		{
			TBinParamObj Result;
			
			Result = new TBinParamObj();
			FList.Add(Result);
			return Result;
		}
		
		public void Delete(int I)
		{
			FList.Delete(I);
		}
		
		/// <summary>
		/// The layout is a 4-byte count followed by each item's own encoding, which is the order
		/// FromBin reads.
		/// </summary>
		public void ToBin([In] TStream MS)
		{
			int Count = this.Count;
			
			MS.Write(Count, 4);
			for (int I = 0, Last = Count - 1; I <= Last; I++)
				this[I].ToBin(MS);
		}
		
		/// <summary>
		/// Reads the 4-byte count and rebuilds the list with that many new items, each read with
		/// Command. A zero or negative count leaves the list empty; a stream starting with count 3
		/// yields three items, read in order.
		/// </summary>
		public void FromBin([In] TStream MS, int Command)
		{
			int Count = 0;
			MS.Read(ref Count, 4);
			if (Count > 0)
			{
				FList.Clear();
				for (int I = 0, Last = Count - 1; I <= Last; I++)
					AddNew().FromBin(MS, Command);
			}
			else
				FList.Clear();
		}
		
		[Browsable(false)]
		public int Count
		{
			get
			{
				return GetCount();
			}
		}
		
		[IndexerName("Items")]
		[Browsable(false)]
		public TBinParamObj this[int I]
		{
			get
			{
				return GetItem(I);
			}
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static string ClassName(MetaTBinParamList Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static bool ClassNameIs(MetaTBinParamList Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaTBinParamList Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static Type ClassInfo(MetaTBinParamList Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static bool InheritsFrom(MetaTBinParamList Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static MemberInfo MethodAddress(MetaTBinParamList Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static string MethodName(MetaTBinParamList Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}

namespace DelfInterfaceUnit
{
	[TUnitName("DelfInterfaceUnit")]
	public partial class TNotifyAppObserverList : IDisposable
	{
		/// <summary>
		/// Holds the observers as interface references, in the order they were added.
		/// </summary>
		internal TInterfaceList FList;
		protected internal bool Disposed_;
		public TNotifyAppObserverList() : base()
		{
			
			FList = new TInterfaceList();
		}
		
		public virtual void Dispose()
		{
			if (Disposed_ == false)
			{
				FList.Free();
				Disposed_ = true;
			}
		}
		
		public void Add(INotifyApp Observer)
		{
			FList.Add(Observer);
		}
		
		/// <summary>
		/// Removes every entry that is the same object as Observer. It walks backwards so that
		/// deleting one entry does not shift the entries still to be checked; an observer that is
		/// not in the list leaves it unchanged.
		/// </summary>
		public void Delete(INotifyApp Observer)
		{
			for (int I = FList.Count - 1; I >= 0; I--)
				if (object.ReferenceEquals(FList[I], Observer))
					FList.Delete(I);
		}
		
		/// <summary>
		/// Notifies observers from the last added to the first. The bounds check skips indices that
		/// no longer exist when an observer removes entries during its call. Observers added during
		/// the pass land above the start index and are not notified this time.
		/// </summary>
		public void NotifyAll(TNotifyAppCommand Command, TBinMsgArgObj BinMsgArgObj)
		{
			for (int I = FList.Count - 1; I >= 0; I--)
			{
				if (I < FList.Count)
					(FList[I] as INotifyApp).NotifyApp(Command, BinMsgArgObj);
			}
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static string ClassName(MetaTNotifyAppObserverList Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static bool ClassNameIs(MetaTNotifyAppObserverList Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaTNotifyAppObserverList Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static Type ClassInfo(MetaTNotifyAppObserverList Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static bool InheritsFrom(MetaTNotifyAppObserverList Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static MemberInfo MethodAddress(MetaTNotifyAppObserverList Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static string MethodName(MetaTNotifyAppObserverList Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}

namespace DelfTypesUnit
{
	[TUnitName("DelfTypesUnit")]
	public abstract partial class TDelfStackObject
	{
		/// <summary>
		/// Each concrete stack object supplies its own action here.
		/// </summary>
		public abstract void ExecuteCommand();

		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static string ClassName(MetaTDelfStackObject Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static bool ClassNameIs(MetaTDelfStackObject Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaTDelfStackObject Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static Type ClassInfo(MetaTDelfStackObject Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static bool InheritsFrom(MetaTDelfStackObject Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static MemberInfo MethodAddress(MetaTDelfStackObject Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static string MethodName(MetaTDelfStackObject Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		public TDelfStackObject()
		{
		}
	}
}

namespace DelfExceptionsUnit
{
/// <summary>
/// Exception whose message is formatted from an error code, a command, the message's path and extra
/// text.
/// </summary>
[TUnitName("DelfExceptionsUnit")]
public class EDelfUnknownException : EDelfException
{

	/// <summary>
	/// Static because it runs inside the base constructor call, before the instance exists. The
	/// path comes from BinPath.ToStringPath for a TBinMsgArgObj and from StrPath for a
	/// TStrToBinMsgArgObj; it is empty for null or any other object.
	/// </summary>
	internal static string GetMsg(int ErrorCode, int Command, object MsgArgObj, string Msg)
	{
		string Path;
			
		if (MsgArgObj is TBinMsgArgObj)
			Path = (MsgArgObj as TBinMsgArgObj).BinPath.ToStringPath();
		else if (MsgArgObj is TStrToBinMsgArgObj)
			Path = (MsgArgObj as TStrToBinMsgArgObj).StrPath;
		else
			Path = "";

		// The resource string is formatted with ErrorCode, Command, Path and Msg in that order, so
		// its placeholders must follow that order.
		return SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(DelfResourceStringsUnit.Units.DelfResourceStringsUnit), "DelfResourceStringsUnit:DelfUnknownError"), new object[] { ErrorCode, Command, Path, Msg });
	}

	public EDelfUnknownException(int ErrorCode, int Command, object MsgArgObj, string Msg) : base(GetMsg(ErrorCode, Command, MsgArgObj, Msg))
  {
  }
}

}
