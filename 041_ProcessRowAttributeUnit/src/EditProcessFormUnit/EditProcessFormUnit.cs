/*
 * Models process entries, each with an identifier, per-language captions and short names, and a
 * selectable flag, and moves lists of them to and from XML nodes. Captions and short names live in
 * string lists keyed by language, so each language maps to one value, and each list is written to
 * XML as its comma text. The static Read, Write and Assign methods work on whole lists: Read turns
 * each "process" element into a new entry, Write adds one "process" child per entry, and Assign
 * rebuilds a destination list from copies. TProcessList adds typed indexing and lookup by
 * identifier.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace EditProcessFormUnit
{
	[TUnitName("EditProcessFormUnit")]
	public partial class TProcess : System.IDisposable
	{
		internal string FProcessId;
		/// <summary>
		/// Name=value pairs keyed by language; FShortNames uses the same layout.
		/// </summary>
		internal TStringList FCaptions;
		internal TStringList FShortNames;
		/// <summary>
		/// Starts true in the constructor and is written out as the "sel" attribute.
		/// </summary>
		internal bool FSelectable;
		/// <summary>
		/// Guards Dispose so the two string lists are freed at most once.
		/// </summary>
		protected internal bool Disposed_;

		internal string GetCaption([In] string Language)
		{
			return this.FCaptions.get_Values(Language);
		}

		internal void SetCaption([In] string Language, [In] string Value)
		{
			// set_Values replaces the pair for this language rather than adding a second one.
			this.FCaptions.set_Values(Language, Value);
		}

		internal string GetShortName([In] string Language)
		{
			return this.FShortNames.get_Values(Language);
		}

		internal void SetShortName([In] string Language, [In] string Value)
		{
			this.FShortNames.set_Values(Language, Value);
		}

		internal void SetProcessId([In] string Value)
		{
			this.FProcessId = Value;
		}

		internal void WriteData(IXMLNode aXmlNode)
		{
			// Each list is stored as its whole comma text, so every language goes into one child
			// value, e.g. pairs en=Cut and de=Schnitt become en=Cut,de=Schnitt.
			aXmlNode.SetChildValue(OleVariantHelper.op_Implicit("process-id"), OleVariantHelper.op_Implicit(this.FProcessId));
			aXmlNode.SetChildValue(OleVariantHelper.op_Implicit("caption"), OleVariantHelper.op_Implicit(this.FCaptions.CommaText));
			aXmlNode.SetChildValue(OleVariantHelper.op_Implicit("shortname"), OleVariantHelper.op_Implicit(this.FShortNames.CommaText));
			// The flag is written as an attribute holding the literal text true or false, not as a
			// child value.
			if (this.FSelectable)
			{
				aXmlNode.SetAttribute("sel", OleVariantHelper.op_Implicit("true"));
			}
			else
			{
				aXmlNode.SetAttribute("sel", OleVariantHelper.op_Implicit("false"));
			}

		}

		public TProcess()
		{
			FCaptions = new TStringList();
			FShortNames = new TStringList();
			FSelectable = true;
		}

		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				this.FCaptions.Free();
				this.FShortNames.Free();
				this.Disposed_ = true;
			}
		}

		public static void Read(MetaTProcess Self, TProcessList aProcesses, IXMLNodeList aData)
		{
			TProcess aProcess; System.Int32 aIndex; IXMLNode aNode;
			aIndex = 0;
			// Elements with any other name are skipped. The target list is appended to and is not
			// cleared first.
			while (aIndex <= aData.GetCount() - 1)
			{
				aNode = aData.Get(aIndex);
				if (System.String.CompareOrdinal(aNode.GetNodeName(), "process") == 0)
				{
					aProcess = new TProcess();
					aProcess.ReadData(aNode);
					aProcesses.Add(aProcess);
				}
				aIndex++;
			}
		}

		public static void Write(MetaTProcess Self, TProcessList aProcesses, IXMLNode aParent)
		{
			IXMLNode xProcess; System.Int32 aIndex;

			aIndex = 0;
			while (aIndex <= aProcesses.Count - 1)
			{
				// Index -1 appends each new child after the existing ones, which keeps list order
				// in the XML.
				xProcess = aParent.AddChild("process", - 1);
				aProcesses[aIndex].WriteData(xProcess);
				aIndex++;
			}
		}

		public static void Assign(MetaTProcess Self, TProcessList Source, TProcessList Dest)
		{
			TProcess aProcess;
			System.Int32 aIndex;

			// Dest is emptied first, so afterwards it holds exactly one fresh copy per Source
			// entry, in the same order.
			Dest.Clear();
			aIndex = 0;
			while (aIndex <= Source.Count - 1)
			{
				aProcess = new TProcess();
				// Fields are copied into a new object, so later edits to Dest leave Source
				// unchanged.
				aProcess.Assign(Source[aIndex]);
				Dest.Add(aProcess);
				aIndex++;
			}
		}

		public void Assign(TProcess Source)
		{
			FProcessId = Source.ProcessId;
			// Assign on the string lists copies their contents instead of sharing the list
			// objects, which each entry frees in its own Dispose.
			FCaptions.Assign(Source.FCaptions);
			FShortNames.Assign(Source.FShortNames);
			FSelectable = Source.Selectable;
		}

		[Browsable(false)]
		public string ProcessId
		{
			get
			{
				return FProcessId;
			}

			[param: In] set
			{
				SetProcessId(value);
			}
		}

		/// <summary>
		/// Exposes captions as an indexer by language, e.g. process["en"]. Short names use the
		/// get_/set_ method pair instead.
		/// </summary>
		[Browsable(false)]
		[IndexerName("Caption")]
		public string this[[In] string Language]
		{

			get
			{
				return GetCaption(Language);
			}

			[param: In] set
			{
				SetCaption(Language, value);
			}
		}

		public string get_ShortName([In] string Language)
		{
			return GetShortName(Language);
		}

		public void set_ShortName([In] string Language, [In] string Value)
		{
			SetShortName(Language, Value);
		}

		[Browsable(false)]
		public bool Selectable
		{
			get
			{
				return FSelectable;
			}

			set
			{
				FSelectable = value;
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(MetaTProcess Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(MetaTProcess Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		public static TClass ClassParent(MetaTProcess Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static System.Type ClassInfo(MetaTProcess Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(MetaTProcess Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static System.Reflection.MemberInfo MethodAddress(MetaTProcess Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		public static string MethodName(MetaTProcess Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	[TUnitName("EditProcessFormUnit")]
	public class TProcessList : TObjectList
	{
		internal TProcess GetProcess([In] int Index)
		{
			// The cast throws if an object that is not a TProcess was put into the list.
			return (TProcess)base.get_Items(Index);
		}

		internal void SetProcess([In] int Index, [In] TProcess Value)
		{
			base.set_Items(Index, Value);
		}

		/// <summary>
		/// A linear scan returns the first entry whose identifier matches ordinally, so the match
		/// is case-sensitive. A null identifier and an empty one compare equal, and null is
		/// returned when nothing matches.
		/// </summary>
		public TProcess FindProcess([In] string ProcessId)
		{
			TProcess __result;
			int I;
			for (I = 0; I <= Count - 1; I++)
			{
				__result = this[I];
				if (System.String.CompareOrdinal(__result.FProcessId ?? "", ProcessId ?? "") == 0)
				{
					return __result;
				}
			}

			return null;
		}

		[Browsable(false)]
		[IndexerName("Process")]
		public TProcess this[[In] int Index]
		{

			get
			{
				return GetProcess(Index);
			}

			[param: In] set
			{
				SetProcess(Index, value);
			}
		}

		public TProcessList() : base()
		{
		}

		public TProcessList(bool AOwnsObjects) : base(AOwnsObjects)
		{
		}

	}
}
