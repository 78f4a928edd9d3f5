/*
 * Base for address objects: it holds factory id, provider id and caption, compares addresses and
 * stores them as XML. SaveToXmlNode asks the manager for this address's factory. That factory's
 * SetAddress writes the "k" id and calls the virtual DoSaveToXmlNode inside a "d" element.
 * Subclasses extend DoSaveToXmlNode and LoadFromXmlNode with their own children. GetAsXml runs
 * that path into a new document with an "addr" root. Duplicate in a subclass relies on Assign for
 * the base fields before copying its own.
 */
using System;
using Borland.Delphi;

namespace NorteRen
{
	[TUnitName("NorteRen")]
	public abstract partial class TCyveviaAddress : IxreVo.ICyveviaAddress
	{
		internal string FFactoryId;
		internal string FProviderId;
		internal string FCaption;
		public abstract string GetAsDebugString();
		public abstract IxreVo.ICyveviaAddress Duplicate();
		/// <summary>
		/// Returns the concrete object behind the interface, so callers can cast it to this type or
		/// a subclass.
		/// </summary>
		internal object GetAsObject()
		{
			return this;
		}
		object IxreVo.ICyveviaAddress.GetAsObject()
		{
			return GetAsObject();
		}
		/// <summary>
		/// Returns "" when ParentNode is null, the child is missing or its node value is Null.
		/// Absent data therefore reads as "".
		/// </summary>
		protected internal string ChildTextValue(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In] string ElementName)
		{
			string Result;
			Borland.Vcl.IXMLNode Node;
			Result = "";
			if (ParentNode != null)
			{
				Node = ParentNode.GetChildNodes().FindNode(ElementName);
				if (((Node != null) && (!Borland.Vcl.Units.Variants.VarIsNull(Node.GetNodeValue()))))
				{
					Result = (string)Node.GetNodeValue();
				}
			}
			return Result;
		}
		/// <summary>
		/// Copies only the base fields. Source must be backed by a TCyveviaAddress, and subclasses
		/// copy their own fields afterwards.
		/// </summary>
		protected internal void Assign([System.Runtime.InteropServices.In] IxreVo.ICyveviaAddress Source)
		{
			TCyveviaAddress Addr;
			Addr = (TCyveviaAddress)(Source.GetAsObject());
			FFactoryId = Addr.FFactoryId;
			FProviderId = Addr.FProviderId;
			FCaption = Addr.FCaption;
		}
		/// <summary>
		/// Only the factory id comes from the caller. Provider id and caption start as "".
		/// </summary>
		public TCyveviaAddress([System.Runtime.InteropServices.In] string FactoryId)
		{
			FFactoryId = FactoryId;
			FProviderId = "";
			FCaption = "";
		}
		public string GetAsXml()
		{
			string Result;
			Borland.Vcl.TStringStream Stream;
			Borland.Vcl.IXMLDocument Doc;
			// A new document per call, with root "addr" and encoding set to ISO-8859-1 before
			// saving.
			Doc = new Borland.Vcl.TXMLDocument(null);
			Doc.SetOptions(0);
			Doc.SetParseOptions(Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
			Doc.SetActive(true);
			Doc.SetEncoding("ISO-8859-1");
			Doc.SetDocumentElement(Doc.CreateElement("addr", ""));
			SaveToXmlNode(Doc.GetDocumentElement());
			Stream = new Borland.Vcl.TStringStream("");
			// The stream is freed in finally even if SaveToStream throws.
			try
			{
				Doc.SaveToStream(Stream);
				Result = Stream.DataString;
			}
			finally
			{
				Stream.Free();
			}
			return Result;
		}
		public bool Equal([System.Runtime.InteropServices.In] IxreVo.ICyveviaAddress CyveviaAddress)
		{
			return Compare(CyveviaAddress) == 0;
		}
		/// <summary>
		/// Factory ids decide first, and provider ids only on a tie; caption is not compared.
		/// Example: two addresses with factory "NA" and provider ids "A" and "B" tie on the first
		/// step and differ on the second, so Equal returns false.
		/// </summary>
		public virtual int Compare([System.Runtime.InteropServices.In] IxreVo.ICyveviaAddress CyveviaAddress)
		{
			int Result;
			Result = Borland.Vcl.Units.SysUtils.CompareStr(CyveviaAddress.FactoryId, FactoryId);
			if (Result == 0)
			{
				Result = Borland.Vcl.Units.SysUtils.CompareStr(CyveviaAddress.ProviderId, ProviderId);
			}
			return Result;
		}
		public virtual void LoadFromXmlNode(Borland.Vcl.IXMLNode RootElement)
		{
			Borland.Vcl.IXMLNode Node;
			// A missing "pid" or "cp" child leaves the current value, so a freshly constructed
			// object keeps its "" defaults.
			Node = RootElement.GetChildNodes().FindNode("pid");
			if (Node != null)
			{
				FProviderId = Node.GetText();
			}
			Node = RootElement.GetChildNodes().FindNode("cp");
			if (Node != null)
			{
				FCaption = Node.GetText();
			}
		}
		public void SaveToXmlNode(Borland.Vcl.IXMLNode ParentNode)
		{
			JalreRix.TCyveviaAddressFactory Factory;
			// The factory is looked up through the manager's instance, and its SetAddress then
			// calls back into this object's DoSaveToXmlNode.
			Factory = NorvaTor.TCyveviaAddressManager.GetInstance().GetFactory(this);
			Factory.SetAddress(ParentNode, this);
		}
		public virtual void DoSaveToXmlNode(Borland.Vcl.IXMLNode ParentNode)
		{
			// Trim is applied only to the test, and the untrimmed value is what gets written. A
			// value of only spaces is therefore tested as "" through __n5c13c701d68c16d38d30a747.
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(FProviderId), "") != 0)
			{
				ParentNode.AddChild("pid", (-1)).SetText(FProviderId);
			}
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(FCaption), "") != 0)
			{
				ParentNode.AddChild("cp", (-1)).SetText(FCaption);
			}
		}
		/// <summary>
		/// By default no property is supported: Value is set to null and false is returned.
		/// </summary>
		public virtual bool GetPropertyValue(IxreVo.TPropertyId PropertyId, out string Value)
		{
			Value = default(string);
			return false;
		}
		/// <summary>
		/// By default the value is ignored and false is returned.
		/// </summary>
		public virtual bool SetPropertyValue(IxreVo.TPropertyId PropertyId, string Value)
		{
			return false;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public string FactoryId { get
		{
			return FFactoryId;
		} } // get_FactoryId
		[System.Runtime.CompilerServices.SpecialName]
		public string ProviderId { get
		{
			return FProviderId;
		} // get_ProviderId
		set
		{
			FProviderId = value;
		} } // set_ProviderId
		[System.Runtime.CompilerServices.SpecialName]
		public string get_Caption()
		{
			string Result;
			// When __n5c13c701d68c16d38d30a747 of FCaption and "" is 0, the caption falls back to
			// GetAsDebugString. Example: an NA address with text "x" and no caption reads as "NA:
			// x".
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FCaption, "") == 0)
			{
				Result = GetAsDebugString();
			}
			else
			{
				Result = FCaption;
			}
			return Result;
		} // get_Caption
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Caption([System.Runtime.InteropServices.In] string Value)
		{
			FCaption = Value;
		} // set_Caption
		/// <summary>
		/// Free and the class-information members below forward to TObjectHelper with this instance
		/// or Self.
		/// </summary>
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		[TMethod(4u)]
		public static string ClassName(Borland.Delphi.__na21253d601aa31a4612b438b Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[TMethod(4u)]
		public static bool ClassNameIs(Borland.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(Borland.Delphi.__na21253d601aa31a4612b438b Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static System.Type ClassInfo(Borland.Delphi.__na21253d601aa31a4612b438b Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static bool InheritsFrom(Borland.Delphi.__na21253d601aa31a4612b438b Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(Borland.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static string MethodName(Borland.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
