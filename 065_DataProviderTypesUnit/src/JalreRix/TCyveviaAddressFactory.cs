/*
 * Base for factories that create, read and write one kind of address, told apart by a factory id.
 * GetAddress reads an element pair from XML: it checks the "k" child against FactoryId and only
 * then creates an address with NewAddress and loads it from the "d" child. SetAddress writes the
 * same "k" and "d" pair, so what it writes can be read back by a factory with the same id.
 * HandlesAddress matches an existing address to a factory by id alone. Subclasses supply the
 * address object and its editing frame.
 */
using System;
using Borland.Delphi;

namespace JalreRix
{
	[TUnitName("JalreRix")]
	public abstract partial class TCyveviaAddressFactory
	{
		/// <summary>
		/// Fixed at construction. It is written as the "k" text and compared in GetAddress and
		/// HandlesAddress.
		/// </summary>
		internal string FFactoryId;
		internal string FCaption;
		public abstract IxreVo.ICyveviaAddress NewAddress();
		public abstract Borland.Vcl.TFrame GetAddressFrame(System.ComponentModel.Component Owner);
		public abstract System.Windows.Forms.UserControl GetAddressUserControl();
		internal string GetCaption()
		{
			return FCaption;
		}
		public TCyveviaAddressFactory([System.Runtime.InteropServices.In] string FactoryId, [System.Runtime.InteropServices.In] string Caption)
		{
			FFactoryId = FactoryId;
			FCaption = Caption;
		}
		public IxreVo.ICyveviaAddress GetAddress([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode RootElement)
		{
			IxreVo.ICyveviaAddress Result = null;
			Borland.Vcl.IXMLNode Node;
			// Result stays null when "k" is absent or __n5c13c701d68c16d38d30a747 of its text and
			// FactoryId is not 0. A non-null result therefore means this factory claimed the
			// element.
			Node = RootElement.GetChildNodes().FindNode("k");
			if ((Node != null) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Node.GetText(), FactoryId) == 0))
			{
				Node = RootElement.GetChildNodes().FindNode("d");
				Result = NewAddress();
				// A missing "d" child still yields a new address, carrying only the values set by
				// NewAddress.
				if (Node != null)
				{
					Result.LoadFromXmlNode(Node);
				}
			}
			return Result;
		}
		/// <summary>
		/// Writes "k" before "d", the pair GetAddress expects. Address must be backed by a
		/// TCyveviaAddress, because the cast on the next line needs that type.
		/// </summary>
		public void SetAddress([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode RootElement, [System.Runtime.InteropServices.In] IxreVo.ICyveviaAddress Address)
		{
			RootElement.AddChild("k", (-1)).SetText(FactoryId);
			((NorteRen.TCyveviaAddress)(Address.GetAsObject())).DoSaveToXmlNode(RootElement.AddChild("d", (-1)));
		}
		public bool HandlesAddress([System.Runtime.InteropServices.In] IxreVo.ICyveviaAddress BaseAddress)
		{
			// Only factory ids are compared; provider id, caption and subclass fields play no
			// part.
			return Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FactoryId, BaseAddress.FactoryId) == 0;
		}
		[System.ComponentModel.Browsable(false)]
		public string FactoryId
		{
			get
			{
				return FFactoryId;
			}
		} // FactoryId
		[System.ComponentModel.Browsable(false)]
		public string Caption
		{
			get
			{
				return GetCaption();
			}
		} // Caption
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
