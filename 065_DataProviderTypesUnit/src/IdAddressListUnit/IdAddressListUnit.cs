/*
 * Keeps a list of addresses keyed by id strings and loads it from XML. TIdAddress pairs an id with
 * an address, and TIdAddressList stores each pair in a TSortedIdObjectList under its id. That list
 * frees its entries when cleared and hands out the next free id with the prefix AL. LoadFromXml
 * reads the address elements of a named child node and builds each address through the address
 * manager's singleton before adding it.
 */
namespace IdAddressListUnit {
	using System;
	using System.ComponentModel;
	using Borland.Vcl.Units;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Delphi;
	using System.Runtime.InteropServices;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	
	/* Units */
	namespace Units {
		public sealed partial class IdAddressListUnit {
		}
	}
	
	/* Types */
	[TUnitNameAttribute("IdAddressListUnit")]
	public partial class TIdAddress {
		/// <summary>
		/// The key under which TIdAddressList stores this entry; it is set once by the constructor
		/// and exposed read-only.
		/// </summary>
		internal string FId;
		internal IxreVo.ICyveviaAddress FAddress;
		
		public TIdAddress([In] string Id, IxreVo.ICyveviaAddress Address) {
			FId = Id;
			FAddress = Address;
		}
		
		[Browsable(false)]
		public string Id {
			get {
				return FId;
			}
		}
		[Browsable(false)]
		public IxreVo.ICyveviaAddress Address {
			get {
				return FAddress;
			}
		}
		
		/// <summary>
		/// Free and the instance and class-level methods below forward to TObjectHelper, with the
		/// class-level ones taking the metaclass as Self.
		/// </summary>
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() {
			return TObjectHelper.ClassType(this);
		}
		
		[TMethodAttribute(4u)]
		public static string ClassName(TIdAddress.Meta Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(TIdAddress.Meta Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TIdAddress.Meta Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		public static Type ClassInfo(TIdAddress.Meta Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(TIdAddress.Meta Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TIdAddress.Meta Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(TIdAddress.Meta Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Forces the unit class's static constructor to run before this type is used.
		/// </summary>
		static TIdAddress() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdAddressListUnit.Units.IdAddressListUnit).TypeHandle);
		}
	}
	
	[TUnitNameAttribute("IdAddressListUnit")]
	public partial class TIdAddressList : IDisposable {
		/// <summary>
		/// Owns the TIdAddress entries; with the prefix AL its free ids come out as AL0, AL1 and so
		/// on.
		/// </summary>
		internal SortedIdObjectListUnit.TSortedIdObjectList FList;
		protected internal bool Disposed_;
		
		internal int GetCount() {
			return FList.Count;
		}
		
		internal TIdAddress GetItem(int I) {
			// The as cast yields null, rather than throwing, for a stored object that is not a
			// TIdAddress.
			return FList.get_Objects(I) as TIdAddress;
		}
		
		public TIdAddressList() {
			FList = new SortedIdObjectListUnit.TSortedIdObjectList("AL");
		}
		
		/// <summary>
		/// Disposed_ makes repeated calls free the inner list only once.
		/// </summary>
		public virtual void Dispose() {
			if (!Disposed_) {
				FList.Free();
				Disposed_ = true;
			}
		}
		
		public void Add(TIdAddress IdAddress) {
			// The entry's Id becomes its string key, so ids need the prefix-plus-number form that
			// GetFirstFreeId parses with StrToInt.
			FList.AddObject(IdAddress.Id, IdAddress);
		}
		
		public void Clear() {
			// Goes through TSortedIdObjectList.Clear, which frees every stored TIdAddress, so
			// references to them held elsewhere must not be used afterwards.
			FList.Clear();
		}
		
		public string GetFirstFreeId() {
			return FList.GetFirstFreeId();
		}
		
		/// <summary>
		/// Does nothing when ParentNode has no child named ListNodeName; otherwise it appends to
		/// the entries already present without clearing them.
		/// </summary>
		public void LoadFromXml(IXMLNode ParentNode, string ListNodeName) {
			int I, Last;
			IXMLNode Node;
			string Id;
			IxreVo.ICyveviaAddress Address;
			IXMLNode ListNode = ParentNode.GetChildNodes().FindNode(ListNodeName);
			if (ListNode != null) {
				Last = ListNode.GetChildNodes().GetCount() - 1;
				I = 0;
				if (Last >= I) {
					Last++;
					do {
						Node = ListNode.GetChildNodes().GetNode(I);
						// Non-element nodes, and elements not named address, are skipped.
						if (Node.GetNodeType() == TNodeType.ntElement && System.__n5c13c701d68c16d38d30a747(Node.GetLocalName(), "address") == 0) {
							Id = global::System.Convert.ToString(Node.GetAttributeNS("id", ""));
							// Each element is turned into an address by the manager's singleton
							// and keyed by its id attribute, read with an empty namespace.
							Address = NorvaTor.TCyveviaAddressManager.GetInstance().GetAddress(Node);
							Add(new TIdAddress(Id, Address));
						}
						I++;
					} while (I != Last);
				}
			}
		}
		
		[IndexerName("Items")]
		[Browsable(false)]
		public TIdAddress this[int I] {
			get {
				return GetItem(I);
			}
		}
		[Browsable(false)]
		public int Count {
			get {
				return GetCount();
			}
		}
		
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() {
			return TObjectHelper.ClassType(this);
		}
		
		[TMethodAttribute(4u)]
		public static string ClassName(TIdAddressList.Meta Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(TIdAddressList.Meta Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TIdAddressList.Meta Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		public static Type ClassInfo(TIdAddressList.Meta Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(TIdAddressList.Meta Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TIdAddressList.Meta Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(TIdAddressList.Meta Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TIdAddressList() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdAddressListUnit.Units.IdAddressListUnit).TypeHandle);
		}
	}
}
