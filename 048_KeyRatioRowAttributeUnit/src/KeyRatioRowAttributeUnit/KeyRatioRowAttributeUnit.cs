/*
 * Supplies a "key ratio" row attribute for a template row manager. A single constructor object
 * owns an edit action. Its update handler enables the action only when the row manager holds
 * metadata under the key ratio identifier. Its execute handler opens a dialog on that metadata's
 * item list and parent flag, then rebuilds the term lists if the dialog reports a change. The
 * metadata keeps an ordered list of TKeyRatioItem entries with unique terms, rebuilds two caption
 * lists after every insert or delete, and writes itself and its items to XML. Each item reads and
 * writes its term, caption, sign flag and optional comma-separated exclusion list.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;


namespace KeyRatioRowAttributeUnit {
using EditKeyRatioAttributeFormUnit;
using AccountRowManagerXml;

	internal partial class TKeyRatioRowAttributeConstructor : RowAttributeFactoryUnit.IRowAttributeConstructor, System.IDisposable
	{
		/// <summary>
		/// Set by the constructor to the newest instance and set to null in Dispose, so GetInstance
		/// returns null before any construction and after disposal.
		/// </summary>
		internal static TKeyRatioRowAttributeConstructor FInstance;
		internal Borland.Vcl.TAction FEditKeyRatioAction;
		/// <summary>
		/// Must be assigned before the action runs; EditKeyRatioUpdate keeps the action disabled
		/// while it is null.
		/// </summary>
		internal CustomTemplateRows.TCustomTemplateDataRowManager FTemplateRowManager;
		protected internal bool Disposed_;
		
		internal void EditKeyRatioExecute(Object Sender)
		{
		TKeyRatioRowAttributeMetaData KeyRatioAttribute;
		bool Change;

		// Precondition: a metadata entry exists under this identifier, which is exactly what
		// EditKeyRatioUpdate checks before enabling the action.
		KeyRatioAttribute = (TKeyRatioRowAttributeMetaData)(FTemplateRowManager.RowAttributesMetaData["{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}"].GetInstance());
		// The dialog gets the metadata's own item list and, by ref, its parent flag, so it can
		// change both directly; the return value says whether anything changed.
		Change = TEditKeyRatioAttributeForm.ShowDlg(TEditKeyRatioAttributeForm.EditFormFactory.ap, FTemplateRowManager, KeyRatioAttribute.FKeyRatioItems, ref KeyRatioAttribute.FUseParentSetting);
		// The term lists are derived from the items and the flag, so they are rebuilt only when
		// the dialog reports a change.
		if (Change)
			KeyRatioAttribute.UpdateTermList();
		}
	
		internal void EditKeyRatioUpdate(Object Sender)
		{
		// The && short-circuit keeps the indexer from being read while no row manager is assigned.
		FEditKeyRatioAction.Enabled = FTemplateRowManager != null && FTemplateRowManager.RowAttributesMetaData["{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}"] != null;
		}
	
		/// <summary>
		/// The action is created without an owner, so Dispose frees it explicitly.
		/// </summary>
		public TKeyRatioRowAttributeConstructor()
		{
			FEditKeyRatioAction = new Borland.Vcl.TAction(null);
			FEditKeyRatioAction.Caption = "Edit Key ratio";
			FEditKeyRatioAction.OnExecute = EditKeyRatioExecute;
			FEditKeyRatioAction.OnUpdate = EditKeyRatioUpdate;
			FInstance = this;
		}
	
		public virtual void Dispose()
		{
			// The Disposed_ guard makes a second Dispose call a no-op instead of freeing the
			// action twice.
			if (!Disposed_)
			{
				FEditKeyRatioAction.Free();
				FInstance = null;
				Disposed_ = true;
			}
		}
	
		[Borland.Delphi.TMethod(4u)]
		public static TKeyRatioRowAttributeConstructor GetInstance(ConstructorFactory Self)
		{
		// Self is not used; the result is whatever instance the constructor last stored.
		return FInstance;
		}
	
		public RowAttributeUnit.IRowAttribute  CreateRowAttribute(string aId, AccountRowManagerTypes.TRowAttributeKind aKind)
		{
		RowAttributeUnit.IRowAttribute result;
		// Only the key ratio identifier is handled; any other id gives null.
		if (aId == "{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}")
		 result = new TKeyRatioRowAttribute(aKind, "", true);
		else
		 result = null;
		return result;
		}

		// From TObject
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: Borland.Delphi.TAliasType(typeof(ClassReference))]
		public ClassReference ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static string ClassName(ConstructorFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(ConstructorFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(ClassReference))]
		public static ClassReference ClassParent(ConstructorFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static Type ClassInfo(ConstructorFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static bool InheritsFrom(ConstructorFactory Self, ClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ConstructorFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static string MethodName(ConstructorFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}


	public partial class TKeyRatioRowAttributeMetaData : RowAttributeUnit.TCustomRowAttributeMetaData, System.IDisposable
	{
		internal bool FUseParentSetting;
		internal Borland.Vcl.TObjectList FKeyRatioItems;
		internal Borland.Vcl.TStringList FTermList;
		internal Borland.Vcl.TStringList FTermSumList;
		protected internal bool Disposed_;
		
		/// <summary>
		/// Rebuilds both lists from scratch. Example: captions "A" and "B" with FUseParentSetting
		/// true give FTermList "", "*", "A", "B" and FTermSumList "", "A", "B"; with the flag false
		/// both lists are "", "A", "B".
		/// </summary>
		internal void UpdateTermList()
		{
		int lNr;

		FTermList.Clear();
		FTermList.Add("");

		if (FUseParentSetting)
			FTermList.Add("*");

		for (lNr = 0; lNr <= FKeyRatioItems.Count - 1; lNr++)
			FTermList.Add(((TKeyRatioItem)(FKeyRatioItems[lNr])).Caption);

		FTermSumList.Assign(FTermList);

		// IndexOf returns the first "*", which is the one added above, since it precedes every
		// caption.
		if (FUseParentSetting)
			FTermSumList.Delete(FTermSumList.IndexOf("*"));
		}
	
		internal TKeyRatioItem GetKeyRatioItems(int Index)
		{
		TKeyRatioItem result;
		// An out-of-range index gives null instead of an exception; the indexer below relies on
		// this.
		if (Index < FKeyRatioItems.Count && Index >= 0)
		 result = ((TKeyRatioItem)(FKeyRatioItems[Index]));
		else
		 result = null;
		return result;
		}
	
		internal int GetKeyRatioItemsCount()
		{
		return FKeyRatioItems.Count;
		}
	
		public TKeyRatioRowAttributeMetaData() : base("{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}")
		{
			// New metadata defaults to using the parent setting and starts with no items and empty
			// term lists.
			FUseParentSetting = true;
			FKeyRatioItems = new Borland.Vcl.TObjectList();
			FTermList = new Borland.Vcl.TStringList();
			FTermSumList = new Borland.Vcl.TStringList();
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FTermSumList.Free();
				FTermList.Free();
				FKeyRatioItems.Free();
				Disposed_ = true;
			}
		}
	
		/// <summary>
		/// With AutoCreate true a missing entry is created and registered in the row manager, so
		/// later lookups find the same object; with AutoCreate false a missing entry gives null.
		/// </summary>
		public static TKeyRatioRowAttributeMetaData  GetInstance(CustomDataRows.TCustomDataRowManager RowManager, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool AutoCreate)
		{
		RowAttributeUnit.IRowAttributeMetaData Result;
		TKeyRatioRowAttributeMetaData result;
		Result = RowManager.RowAttributesMetaData["{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}"];
		if (Result == null && AutoCreate)
		{
			Result = new TKeyRatioRowAttributeMetaData();
			RowManager.RowAttributesMetaData.AddMetaData(Result);
		}
		if (Result != null)
		 result = ((TKeyRatioRowAttributeMetaData)(Result.GetInstance()));
		else
		 result = null;
		return result;
		}
	
		public void AddKeyRatioItem(TKeyRatioItem aItem)
		{
			// Appending is an insert at position Count, so it gets the same duplicate check and
			// term list rebuild.
			InsertKeyRatioItem(aItem, FKeyRatioItems.Count);
		}
	
		public void InsertKeyRatioItem(TKeyRatioItem aItem, int Index)
		{
			// The check runs before the insert, so a rejected item leaves the list and the term
			// lists unchanged.
			if (GetKeyRatioItem(aItem.FTerm) != null)
				throw new System.Exception("TKeyRatioRowAttributeMetaData.AddKeyRatioItem: Adding duplicate items.");
			FKeyRatioItems.Insert(Index, aItem);
			UpdateTermList();
		}
	
		public void DeleteKeyRatioItem(int Index)
		{
			FKeyRatioItems.Delete(Index);
			// Deleting changes the captions, so the term lists are rebuilt here too.
			UpdateTermList();
		}
	
		public override void WriteData(IXMLAttributeMetaData XMLAttributeMetaData)
		{
		Borland.Vcl.IXMLNode KeyRatios;
		int lNr;

		// The base data is written first; the "key-ratios" child follows it under the same node.
		base.WriteData(XMLAttributeMetaData);

		KeyRatios = XMLAttributeMetaData.AddChild("key-ratios", -1);
		// The flag is stored as the character '1' or '0' in the UseParent attribute.
		if (FUseParentSetting)
			KeyRatios.SetAttribute("UseParent", '1');
		else
			KeyRatios.SetAttribute("UseParent", '0');

		// Items are written as "kr" children in list order, so their order in the XML matches
		// their indices.
		for (lNr = 0; lNr <= FKeyRatioItems.Count - 1; lNr++)
			((TKeyRatioItem)(FKeyRatioItems[lNr])).Write(KeyRatios);
		}
	
		/// <summary>
		/// Read-only: items are changed only through the add, insert and delete methods, which keep
		/// the term lists current.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("KeyRatioItems")]
		[System.ComponentModel.Browsable(false)]
		public TKeyRatioItem this[int Index] 
		{
			get
			{
				return GetKeyRatioItems(Index);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int KeyRatioItemsCount
		{
			get
			{
				return GetKeyRatioItemsCount();
			}
		}
	}

	
	public partial class TKeyRatioItem : System.IDisposable
	{
		internal string FTerm;
		internal string FCaption;
		internal bool FChangeSign;
		internal Borland.Vcl.TStringList FExcludedKinds;
		protected internal bool Disposed_;
		
		internal void Read(Borland.Vcl.IXMLNode Node)
		{
			// Term, caption and change-sign are read unconditionally, while the exclusion node is
			// looked up with FindNode and checked for null, since Write leaves it out when the
			// list is empty.
			FTerm = Node.GetChildNodes().GetNode("term").GetText();
			FCaption = Node.GetChildNodes().GetNode("caption").GetText();
			// Only the exact text "true" sets the flag; any other text, including "True", reads as
			// false.
			FChangeSign = Node.GetChildNodes().GetNode("change-sign").GetText() == "true";
			Borland.Vcl.IXMLNode LNode = Node.GetChildNodes().FindNode("exclusion");
			if (LNode != null)
				ExcludedKinds.CommaText = LNode.GetText();
		}
		
		internal void Write( Borland.Vcl.IXMLNode ParentNode)
		{
		Borland.Vcl.IXMLNode LNode = ParentNode.AddChild("kr", -1);
		LNode.AddChild("term", -1).SetNodeValue(FTerm);
		LNode.AddChild("caption", -1).SetNodeValue(FCaption);
		string lValue;
		if (FChangeSign)
			lValue = "true";
		else
			lValue = "false";
		LNode.AddChild("change-sign", -1).SetNodeValue(lValue);
		// The node is written only for a non-empty list, so an empty list and a null list produce
		// the same XML.
		if (FExcludedKinds != null && FExcludedKinds.Count > 0)
			LNode.AddChild("exclusion", -1).SetNodeValue(FExcludedKinds.CommaText);
		}
		
		internal Borland.Vcl.TStringList GetExcludeKinds()
		{
		Borland.Vcl.TStringList result;
		// The list is created lazily, so reading ExcludedKinds never returns null, while
		// FExcludedKinds stays null until it is first needed.
		if (FExcludedKinds == null)
			FExcludedKinds = new Borland.Vcl.TStringList();
		result = FExcludedKinds;
		return result;
		}
	
		internal void SetExcludeKinds([In] Borland.Vcl.TStringList Value)
		{
			if (FExcludedKinds == null)
				FExcludedKinds = new Borland.Vcl.TStringList();
			// Assign copies the strings into this item's own list, so the caller keeps ownership
			// of Value.
			FExcludedKinds.Assign(Value);
		}
	
		internal bool Excluded([In] string aKind)
		{
		bool result;
		// A null list means nothing is excluded; otherwise aKind is excluded when it appears in
		// the list.
		if (FExcludedKinds != null)
		 result = !(FExcludedKinds.IndexOf(aKind) == -1);
		else
		 result = false;
		return result;
		}
	
		public TKeyRatioItem(string aTerm, string aCaption, bool aChangeSign)
		{
			FTerm = aTerm;
			FCaption = aCaption;
			FChangeSign = aChangeSign;
		}
		
		public TKeyRatioItem(Borland.Vcl.IXMLNode Node)
		{
			Read(Node);
		}

		public TKeyRatioItem()
		{
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// FreeAndNil takes an untyped reference, so the field goes through an object local
				// and the result, now null, is cast back into the field.
				object lList = FExcludedKinds;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref lList);
				FExcludedKinds = lList as Borland.Vcl.TStringList;
				Disposed_ = true;
			}
		}
	
		public TKeyRatioItem CreateCopy()
		{
		TKeyRatioItem result;
		result = new TKeyRatioItem(FTerm, FCaption, FChangeSign);
		// The exclusion list is copied only when the source has one, so a copy of an item with no
		// list also keeps its field null.
		if (FExcludedKinds != null)
			result.ExcludedKinds.Assign(FExcludedKinds);
			
		return result;
		}
	
		[System.ComponentModel.Browsable(false)]
		public string Term 
		{ 
			get
			{
				return FTerm;
			}
			set
			{
				FTerm = value;
			} 
		}
		
		[System.ComponentModel.Browsable(false)]
		public string Caption 
		{ 
			get
			{
				return FCaption;
			}
			set
			{
				FCaption = value;
			} 
		}

		[System.ComponentModel.Browsable(false)]
		public bool ChangeSign 
		{ 
			get
			{
				return FChangeSign;
			}
			set
			{
				FChangeSign = value;
			} 
		}

		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TStringList ExcludedKinds 
		{ 
			get
			{
				return GetExcludeKinds();
			}
			[param: In]
			set
			{
				SetExcludeKinds(value);
			} 
		}

		// From TObject
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: Borland.Delphi.TAliasType(typeof(ClassReference))]
		public ClassReference ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static string ClassName(ItemFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(ItemFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(ClassReference))]
		public static ClassReference ClassParent(ItemFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static Type ClassInfo(ItemFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static bool InheritsFrom(ItemFactory Self, ClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ItemFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static string MethodName(ItemFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

}
