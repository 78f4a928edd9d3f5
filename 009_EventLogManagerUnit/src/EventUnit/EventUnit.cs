/*
 * Holds a log of events and reads and writes it as XML. A TEvent carries text, an optional typed
 * payload (TEventInfo) and, when it is a timestamp marker, a GUID and a time. When read, a
 * payload's "id" attribute selects a factory registered with TEventLogManager; if no factory
 * matches, the raw XML is kept and written back unchanged. TEventList owns the events in order,
 * and its Add merges a payload into an earlier one of the same MsgType only back to the last
 * timestamp marker. Saving a list whose last event is not a marker appends a fresh marker, so the
 * saved sessions stay separate when reloaded.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using EventInfoUnit;
using EventInfoFactoryUnit;
using EventLogManagerUnit;



namespace EventUnit
{
	[TUnitName("EventUnit")]
	public partial class TEvent
	{
		/// <summary>
		/// A non-empty value marks this event as a timestamp marker. It stays null when the XML has
		/// no "ts" child, so tests use IsNullOrEmpty.
		/// </summary>
		internal string FTimeStampGuid;
		/// <summary>
		/// The time is only written to XML for timestamp markers, so for other events it is not
		/// kept across a save and reload.
		/// </summary>
		internal TDateTime FDateTime;
		internal string FText;
		/// <summary>
		/// The event owns its payload: SetEventInfo frees the previous one before it stores a new
		/// one.
		/// </summary>
		internal EventInfoUnit.TEventInfo FEventInfo;
		/// <summary>
		/// Serialized text of an "ei" node whose id had no registered factory; it is empty whenever
		/// FEventInfo was built or set directly.
		/// </summary>
		internal string FNoRegisteredEventInfo;
		/// <summary>
		/// Stores the given payload object as it is, without copying it, so the event takes
		/// ownership of it.
		/// </summary>
		public TEvent([In] string TimeStampGuid, [In] TDateTime DateTime, [In] string Text, [DefaultParameterValue(null)] EventInfoUnit.TEventInfo EventInfo)
		{
			FTimeStampGuid = TimeStampGuid;
			FDateTime = DateTime;
			FText = Text;
			FEventInfo = EventInfo;
			FNoRegisteredEventInfo = "";
		}

		/// <summary>
		/// Rebuilds an event from an "e" element: "ts" gives the marker GUID and time, "t" gives
		/// the text, and "ei" gives the payload.
		/// </summary>
		[TIdentifier("CreateXml")]
		public TEvent(IXMLNode ParentNode, [In] string Version, [In, DefaultParameterValue(TCreateXmlKind.Default)] TCreateXmlKind Kind)
		{
			int Pos;
			TEventInfoFactory Factory;
			string EventInfoId;
			IXMLNode Node;
			string DateTimeStr = EventLogXmlUnit.TXml.ChildTextValue(EventLogXmlUnit.TXml.a.s, ParentNode, "ts");
			if (!string.IsNullOrEmpty(DateTimeStr))
			{
				// Splits at the first comma, because ToXmlElement writes the GUID, a comma, then
				// the ISO 8601 time. For "g,d" the GUID is "g" and "d" is parsed as the time. With
				// no comma, Pos is -1, the GUID becomes empty, and the whole text is parsed as the
				// time.
				Pos = DateTimeStr.IndexOf(",");
				FTimeStampGuid = Pos >= 0 ? DateTimeStr.Substring(0, Pos) : "";
				DateTimeStr = DateTimeStr.Substring(Pos + 1);
				FDateTime = EventLogXmlUnit.TXml.ISO8601StrToDateTime(EventLogXmlUnit.TXml.a.s, DateTimeStr);
			}
			FText = EventLogXmlUnit.TXml.ChildTextValue(EventLogXmlUnit.TXml.a.s, ParentNode, "t");
			// Only the first "ei" child is read; an event without one keeps FEventInfo null and
			// FNoRegisteredEventInfo unset.
			Node = ParentNode.GetChildNodes().FindNode("ei");
			if (Node != null)
			{
				EventInfoId = OleVariantHelper.op_Implicit(Node.GetAttributeNS("id", ""));
				// The "id" attribute is the unique id that ToXmlElement writes from the payload's
				// class, so it selects the factory that builds the same class.
				Factory = EventLogManagerUnit.TEventLogManager.FindRegisterdEventInfoFactory(EventLogManagerUnit.TEventLogManager.c.u, EventInfoId);
				if (Factory != null)
				{
					// The factory makes a blank payload of the right class, then Load fills it
					// from the node's contents.
					FEventInfo = Factory.New();
					FEventInfo.Load(Node);
					FNoRegisteredEventInfo = "";
				}
				else
				{
					// With no factory for this id, the whole "ei" node is kept as text so that
					// ToXmlElement can write it back as it was.
					FNoRegisteredEventInfo = EventLogXmlUnit.TXml.NodeToXmlDocumentStr(EventLogXmlUnit.TXml.a.s, Node);
				}
			}
		}

		/// <summary>
		/// Builds a copy whose payload is a separate object made by EventInfo.Duplicate, so freeing
		/// either event leaves the other's payload intact.
		/// </summary>
		public TEvent Duplicate()
		{
			// Null is passed so the copy never shares this event's payload object; the setter
			// below then attaches the duplicate.
			TEvent result = new TEvent(FTimeStampGuid, FDateTime, FText, null);
			if (FEventInfo != null)
			{
				result.EventInfo = EventInfo.Duplicate();
			}
			result.NoRegisteredEventInfo = FNoRegisteredEventInfo;
			return result;
		}

		/// <summary>
		/// Writes this event as children of Node, which should be an "e" element, in the form the
		/// CreateXml constructor reads back.
		/// </summary>
		public void ToXmlElement(IXMLNode Node)
		{
			if (!string.IsNullOrEmpty(FTimeStampGuid))
			{
				// Only timestamp markers get a "ts" child; other events write just their text and
				// payload.
				EventLogXmlUnit.TXml.AppendTextNode(EventLogXmlUnit.TXml.a.s, Node, "ts", FTimeStampGuid + "," + EventLogXmlUnit.TXml.DateTimeToISO8601Str(EventLogXmlUnit.TXml.a.s, FDateTime));
			}
			EventLogXmlUnit.TXml.AppendTextNode(EventLogXmlUnit.TXml.a.s, Node, "t", FText);
			if (FEventInfo != null)
			{
				// Node now points at the new "ei" child, so the id attribute and Save go inside it
				// rather than into the event element.
				Node = Node.AddChild("ei", -1);
				Node.SetAttributeNS("id", "", OleVariantHelper.op_Implicit((FEventInfo.ClassType() as EventInfoUnit.TEventInfo.__Class).GetUniqueId()));
				FEventInfo.Save(Node);
			}
			else if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(FNoRegisteredEventInfo)))
			{
				// The stored text is a whole "ei" node, so it goes straight under the event
				// element. A string of only whitespace is skipped by the Trim check above.
				EventLogXmlUnit.TXml.XmlDocumentNodeToNode(EventLogXmlUnit.TXml.a.s, FNoRegisteredEventInfo, Node);
			}
		}

		/// <summary>
		/// True for timestamp markers, which bound the search in TEventList.FindEventInfo.
		/// </summary>
		public bool IsTimeStamp()
		{
			return !string.IsNullOrEmpty(FTimeStampGuid);
		}

		/// <summary>
		/// True when the payload came from XML with an id that no registered factory recognised.
		/// </summary>
		public bool UnregisteredEventInfo()
		{
			return !string.IsNullOrEmpty(FNoRegisteredEventInfo);
		}

		/// <summary>
		/// Frees the payload this event currently owns, then takes ownership of the new one, which
		/// may be null.
		/// </summary>
		public void SetEventInfo(EventInfoUnit.TEventInfo EventInfo)
		{
			if (FEventInfo != null)
			{
				FEventInfo.Free();
			}
			FEventInfo = EventInfo;
		}

		[Browsable(false)]
		public string TimeStampGuid
		{
			get
			{
				return FTimeStampGuid;
			}
		}

		[Browsable(false)]
		public TDateTime DateTime
		{
			get
			{
				return FDateTime;
			}
		}

		[Browsable(false)]
		public string Text
		{
			get
			{
				return FText;
			}
		}

		[Browsable(false)]
		public EventInfoUnit.TEventInfo EventInfo
		{
			get
			{
				return FEventInfo;
			}
			set
			{
				// Setting the property goes through SetEventInfo, so assigning a new payload frees
				// the old one.
				SetEventInfo(value);
			}
		}

		[Browsable(false)]
		public string NoRegisteredEventInfo
		{
			get
			{
				return FNoRegisteredEventInfo;
			}
			set
			{
				FNoRegisteredEventInfo = value;
			}
		}

		/// <summary>
		/// Free and the reflection-style members below pass straight to TObjectHelper with this
		/// instance or the given class reference.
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

		[TMethod(0x4)]
		public static string ClassName(TEventClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(0x4)]
		public static bool ClassNameIs(TEventClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(0x4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TEventClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(0x4)]
		public static global::System.Type ClassInfo(TEventClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(0x4)]
		public static bool InheritsFrom(TEventClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(0x4)]
		public static global::System.Reflection.MemberInfo MethodAddress(TEventClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(0x4)]
		public static string MethodName(TEventClass Self, global::System.Reflection.MemberInfo ACode)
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

		/// <summary>
		/// Default is the only value, and it is the default for the Kind parameter of the CreateXml
		/// constructor.
		/// </summary>
		public enum TCreateXmlKind : byte
		{
			Default = 0x0
		}

	}

}


namespace EventInfoFactoryUnit
{
	[TUnitName("EventInfoFactoryUnit")]
	public partial class TEventInfoFactory
	{
		/// <summary>
		/// Virtual factory method; this base version returns a plain TEventInfo built with 0 and an
		/// empty string, and derived factories can override it to return their own payload class.
		/// </summary>
		public virtual EventInfoUnit.TEventInfo New()
		{
			return new EventInfoUnit.TEventInfo(0, "");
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

		[TMethod(0x4)]
		public static string ClassName(TEventInfoFactoryClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(0x4)]
		public static bool ClassNameIs(TEventInfoFactoryClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(0x4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TEventInfoFactoryClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(0x4)]
		public static global::System.Type ClassInfo(TEventInfoFactoryClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(0x4)]
		public static bool InheritsFrom(TEventInfoFactoryClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(0x4)]
		public static global::System.Reflection.MemberInfo MethodAddress(TEventInfoFactoryClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(0x4)]
		public static string MethodName(TEventInfoFactoryClass Self, global::System.Reflection.MemberInfo ACode)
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


namespace EventLogManagerUnit
{
	internal partial class TRegisterEventInfoFactory
	{
		/// <summary>
		/// Unique payload id that this registration pairs with its factory.
		/// </summary>
		internal string FUniqueEventInfoId;
		internal EventInfoFactoryUnit.TEventInfoFactory FFactory;
		/// <summary>
		/// Pairs an id with a factory; the factory object is stored as it is, without copying.
		/// </summary>
		public TRegisterEventInfoFactory([In] string UniqueEventInfoId, EventInfoFactoryUnit.TEventInfoFactory Factory)
		{
			FUniqueEventInfoId = UniqueEventInfoId;
			FFactory = Factory;
		}

		[Browsable(false)]
		public string UniqueEventInfoId
		{
			get
			{
				return FUniqueEventInfoId;
			}
		}

		[Browsable(false)]
		public EventInfoFactoryUnit.TEventInfoFactory Factory
		{
			get
			{
				return FFactory;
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

		[TMethod(0x4)]
		public static string ClassName(TRegisterEventInfoFactoryClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(0x4)]
		public static bool ClassNameIs(TRegisterEventInfoFactoryClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(0x4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TRegisterEventInfoFactoryClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(0x4)]
		public static global::System.Type ClassInfo(TRegisterEventInfoFactoryClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(0x4)]
		public static bool InheritsFrom(TRegisterEventInfoFactoryClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(0x4)]
		public static global::System.Reflection.MemberInfo MethodAddress(TRegisterEventInfoFactoryClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(0x4)]
		public static string MethodName(TRegisterEventInfoFactoryClass Self, global::System.Reflection.MemberInfo ACode)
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


namespace EventListUnit
{
	[TUnitName("EventListUnit")]
	public partial class TEventList : global::System.IDisposable
	{
		/// <summary>
		/// Events kept in the order they were added or read; index 0 is the oldest.
		/// </summary>
		internal TObjectList FList;
		/// <summary>
		/// Set after the first Dispose, so that later calls do not free FList a second time.
		/// </summary>
		protected internal bool Disposed_;
		internal EventUnit.TEvent GetEvent(int I)
		{
			// The "as" cast gives null for an item that is not a TEvent.
			return FList[I] as EventUnit.TEvent;
		}

		internal int GetEventCount()
		{
			return FList.Count;
		}

		/// <summary>
		/// Walks back from the newest event to the last timestamp marker and returns the oldest
		/// payload with this MsgType in that span. For [A(5), marker, B(5), C(5)] it meets C, then
		/// B, then stops at the marker, so it returns B. It returns null if the list is empty or
		/// nothing matches.
		/// </summary>
		internal EventInfoUnit.TEventInfo FindEventInfo(int MsgType)
		{
			int I;
			EventInfoUnit.TEventInfo result = null;
			for (I = EventCount-1; I >= 0; I--)
			{
				// A marker ends the search, so payloads saved in an earlier session are never
				// merged with new ones.
				if (this[I].IsTimeStamp())
				{
					break;
				}
				if (this[I].EventInfo != null && this[I].EventInfo.MsgType == MsgType)
				{
					result = this[I].EventInfo;
				}
			}
			return result;
		}

		internal void AddEvent(EventUnit.TEvent Event)
		{
			// A null event is silently ignored, so the list never holds null entries added through
			// this method.
			if (Event != null)
			{
				FList.Add(Event);
			}
		}

		public TEventList()
		{
			FList = new TObjectList();
		}

		/// <summary>
		/// Starts from the first "e" child, then walks all later siblings, turning each element
		/// named "e" into an event. Text nodes and other elements are skipped.
		/// </summary>
		[TIdentifier("CreateXml")]
		public TEventList(IXMLNode ParentNode, [In] string Version, [In, DefaultParameterValue(TCreateXmlKind.Default)] TCreateXmlKind Kind)
			: this()
		{
			IXMLNode Node;
			Node = ParentNode.GetChildNodes().FindNode("e");
			if (Node != null)
			{
				do
				{
					if (Node.GetNodeType() == TNodeType.ntElement && Node.GetLocalName() == "e")
					{
						FList.Add(new EventUnit.TEvent(Node, Version, EventUnit.TEvent.TCreateXmlKind.Default));
					}
					Node = Node.NextSibling();
				}
				while (Node != null);
			}
		}

		/// <summary>
		/// Frees the inner list once and records that it did.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FList.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Builds a new list holding a deep copy of each event in the same order.
		/// </summary>
		public virtual TEventList Duplicate()
		{
			int I;
			TEventList result = new TEventList();
			for (I = 0; I <= EventCount-1; I++)
			{
				result.AddEvent(this[I].Duplicate());
			}
			return result;
		}

		public void ToXmlElement(IXMLNode Node)
		{
			// Each event gets its own "e" child under Node, in list order.
			int I;
			for (I = 0; I <= EventCount-1; I++)
			{
				this[I].ToXmlElement(Node.AddChild("e", -1));
			}
			// When the last event is not a marker, a new marker with a fresh GUID and the current
			// time is written after it. On reload it then bounds FindEventInfo, so new payloads
			// are not merged into events from before the save.
			if ((EventCount > 0) && string.IsNullOrEmpty(this[EventCount-1].TimeStampGuid))
			{
				EventUnit.TEvent TimeStampEvent;
				Guid Unit;
				Borland.Vcl.Units.SysUtils.CreateGUID(out Unit);
				TimeStampEvent = new EventUnit.TEvent(Borland.Vcl.Units.SysUtils.GUIDToString(Unit), Borland.Vcl.Units.SysUtils.Now(), "", null);
				TimeStampEvent.ToXmlElement(Node.AddChild("e", -1));
				// The marker exists only in the XML; it is never added to FList, so it is freed
				// here.
				TimeStampEvent.Free();
			}
		}

		/// <summary>
		/// Returns the index of the first event whose GUID equals the argument, or -1 if none does.
		/// </summary>
		public int GetIndexOfTimeStamp([In] string TimeStampGuid)
		{
			int I;
			int result = -1;
			for (I = 0; I <= FList.Count-1; I++)
			{
				// Null and empty are treated the same, so searching for "" matches the first event
				// that is not a marker.
				if ((this[I].TimeStampGuid ?? "") == (TimeStampGuid ?? ""))
				{
					result = I;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Merges EventInfo into the matching payload found by FindEventInfo when that payload
		/// allows it (OkToConcat). In that case the passed object is freed and Text is dropped.
		/// Otherwise a new plain event is appended.
		/// </summary>
		public void Add([In] string Text, [DefaultParameterValue(null)] EventInfoUnit.TEventInfo EventInfo)
		{
			if (EventInfo != null)
			{
				EventInfoUnit.TEventInfo FoundEventInfo = FindEventInfo(EventInfo.MsgType);
				if ((FoundEventInfo != null) && (FoundEventInfo.OkToConcat()))
				{
					FoundEventInfo.ConcatWith(EventInfo);
					// The caller hands over ownership: after a merge the passed payload is freed
					// and must not be used again.
					EventInfo.Free();
					return;
				}
			}
			// New plain events get an empty GUID and a zero time, so they are never markers.
			AddEvent(new EventUnit.TEvent("", 0, Text, EventInfo));
		}

		/// <summary>
		/// Read-only access by position through GetEvent; the indexer is exposed under the name
		/// Events.
		/// </summary>
		[global::System.Runtime.CompilerServices.IndexerName("Events")]
		[Browsable(false)]
		public EventUnit.TEvent this[int I]
		{
			get
			{
				return GetEvent(I);
			}
		}

		[Browsable(false)]
		public int EventCount
		{
			get
			{
				return GetEventCount();
			}
		}

		/// <summary>
		/// Free and the members below pass straight to TObjectHelper.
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

		[TMethod(0x4)]
		public static string ClassName(TEventListClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(0x4)]
		public static bool ClassNameIs(TEventListClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(0x4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TEventListClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(0x4)]
		public static global::System.Type ClassInfo(TEventListClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(0x4)]
		public static bool InheritsFrom(TEventListClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(0x4)]
		public static global::System.Reflection.MemberInfo MethodAddress(TEventListClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(0x4)]
		public static string MethodName(TEventListClass Self, global::System.Reflection.MemberInfo ACode)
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

		public enum TCreateXmlKind : byte
		{
			Default = 0x0
		}

	}

}

namespace EventLogXmlUnit.Units
{
	/// <summary>
	/// Unit class whose static constructor forces the listed units to initialize before Initialize
	/// runs.
	/// </summary>
	public sealed class EventLogXmlUnit
	{
		static EventLogXmlUnit()
		{
			// RunClassConstructor makes each dependency's static constructor run here, in this
			// order, instead of at its first use.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventLogXmlUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDoc).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DateUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			// Initialize has an empty body, so the class constructor's only effect is the
			// dependency initialization above.
			Initialize();
		}

		public static void Initialize()
		{
		}

	}

}


namespace EventInfoUnit.Units
{
	public sealed class EventInfoUnit
	{
		/// <summary>
		/// Forces its dependencies, including the EventLogXmlUnit unit class, to initialize first,
		/// then calls its empty Initialize.
		/// </summary>
		static EventInfoUnit()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventInfoUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDoc).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDom).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventLogXmlUnit.Units.EventLogXmlUnit).TypeHandle);
			Initialize();
		}

		public static void Initialize()
		{
		}

	}

}


namespace EventListUnit.Units
{
	public sealed class EventListUnit
	{
		/// <summary>
		/// Forces the unit classes it depends on, including EventUnit and EventInfoUnit, to
		/// initialize first, then calls its empty Initialize.
		/// </summary>
		static EventListUnit()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventListUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDoc).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDom).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventUnit.Units.EventUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventInfoUnit.Units.EventInfoUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			Initialize();
		}

		public static void Initialize()
		{
		}

	}

}
