/*
 * Models a navigation tree of query guide items: an abstract base node plus a form node. The base
 * class keeps parent and child links, finds the top storage-unit node, and walks the tree in
 * pre-order forward or backward for next/previous and typed nearest-item searches. It also
 * flattens the tree into lists and recurses Compile and Print into children. The form node takes
 * its name and description from the address and adds optional WP and VLM document children.
 * Building it attaches its case-child forms recursively. Selecting it makes its storage unit and
 * model current, shows the model page and notifies observers.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ContentManagerUnit;
using DelfModelUnit;
using DelfPackageDataUnit;
using IxroRex;
using DelfFormsUnit;
using DelfInterfaceUnit;
using DelfModelManagerUnit;
using PelviZo;
using DelfAddressUnit;

namespace QueryGuideManagerUnit
{
	[TUnitName("QueryGuideManagerUnit")]
	public partial class TQueryGuideDelfItem : TQueryGuideItem
	{
		internal IDelfAddress FDelfAddress;
		internal string FFormName;
		internal string FFormDescription;
		internal bool FHasWpDocument;
		internal bool FHasVlmDocument;
		internal bool FIsModal;
		/// <summary>
		/// -1 means no model has yet been inserted for this form; Select replaces it with the
		/// model's query page.
		/// </summary>
		internal int FCurrentPage;
		
		
		/// <summary>
		/// The child is added without calling Build, unlike children created by Build.
		/// </summary>
		internal void DelfChildFormAdded(IDelfAddress FormAddress)
		{
			TQueryGuideDelfItem Item = new TQueryGuideDelfItem(this, FormAddress);
			FChildItems.Add(Item);
		}
		public TQueryGuideDelfItem(TQueryGuideItem Parent, IDelfAddress DelfAddress) : base(Parent)
		{
			FItemType = TAOItemType.aoitDelf;
			FIsModal = false;
			FDelfAddress = DelfAddress;
			FCurrentPage = -1;
			// The form name is the form id taken from the address's bin path, and the description
			// is looked up by that name.
			FFormName = TDelfForms.GetFormIdFromPath(DelfAddress.BinPath.ToStringPath());
			FFormDescription = TDelfPackageData.GetInstance().GetFormData(FFormName).FormDescription;
			if (!string.IsNullOrEmpty(SysUtils.Trim(TDelfQueryGuide.GetWpTemplateName(DelfAddress))))
			{
				// Any negative WP id is passed on as -1; the same rule applies to the VLM id
				// below. The WP child is added before the VLM child.
				if (TDelfQueryGuide.GetWpId(DelfAddress) < 0)
				{
					FChildItems.Add(new TQueryGuideWPItem(this, DelfAddress, TDelfQueryGuide.GetWpTemplateName(DelfAddress), -1));
				}
				else
				{
					FChildItems.Add(new TQueryGuideWPItem(this, DelfAddress, TDelfQueryGuide.GetWpTemplateName(DelfAddress), TDelfQueryGuide.GetWpId(DelfAddress)));
				}
				FHasWpDocument = true;
			}
			if (!string.IsNullOrEmpty(SysUtils.Trim(TDelfQueryGuide.GetVlmTemplateName(DelfAddress))))
			{
				if (TDelfQueryGuide.GetVlmId(DelfAddress) < 0)
				{
					FChildItems.Add(new TQueryGuideVlmItem(this, DelfAddress, TDelfQueryGuide.GetVlmTemplateName(DelfAddress), -1));
				}
				else
				{
					FChildItems.Add(new TQueryGuideVlmItem(this, DelfAddress, TDelfQueryGuide.GetVlmTemplateName(DelfAddress), TDelfQueryGuide.GetVlmId(DelfAddress)));
				}
				FHasVlmDocument = true;
			}
		}
		
		public override void Select()
		{
			// Modal items ignore selection completely, including the observer notification.
			if (!IsModal)
			{
				TQueryGuideManager Instance;
				Instance = TQueryGuideManager.GetInstance();
				if (!Object.Equals(Instance.FStorageUnitManagerComponent.GetCurrentStorageUnit(false), Root.FStorageUnit))
				{
					Instance.FStorageUnitManagerComponent.SetCurrentStorageUnit(Root.FStorageUnit);
				}
				// Recording this item on the root is what makes IsActive true for it and lets the
				// root's Select return here.
				Root.FActiveSubItem = this;
				if (!Root.Disabled && TQueryGuideManager.GetInstance().DelfModelManagerComponent != null)
				{
					// The first selection inserts the model and sets page 1; the model's own query
					// page then overrides that value if the model is found.
					if (FCurrentPage == -1)
					{
						TQueryGuideManager.GetInstance().DelfModelManagerComponent.GetCurrentModelManager().InsertModel(FormName, Address.Instance);
						FCurrentPage = 1;
					}
					{
						TDelfModel _with1 = TQueryGuideManager.GetInstance().DelfModelManagerComponent.GetCurrentModelManager().FindModel(FormName, Address.Instance);
						if (_with1 != null)
						{
							FCurrentPage = _with1.GetQueryPage();
						}
					}
					// The model is shown by name and page, e.g. form "F1" on query page 3 shows
					// "F1-3".
					TQueryGuideManager.GetInstance().DelfModelManagerComponent.ShowModel(FormName + "-" + SysUtils.IntToStr(FCurrentPage), Address.Instance);
				}
				TQueryGuideManager.GetInstance().UpdateObservers(TAOEventType.evSelect, this);
			}
		}
		
		public override string ToString()
		{
			return FFormName + " " + TContentManager.GetInstance().GetText(FFormName);
		}
		
		public override void Build()
		{
			int i;
			TFormInstanceObjectList Items = TDelfInterface.GetInstance(0).GetAllForms("", Address.Root, false);
			for (i = 0; i <= Items.Count - 1; i++)
			{
				// A form becomes a child only if it is a case child whose case-parent name equals
				// this form name (null compared as "") and whose parent instance equals this
				// item's instance.
				if (TDelfQueryGuide.IsCaseChild(Items[i].DelfAddress) && (TDelfQueryGuide.GetCaseParent(Items[i].DelfAddress) ?? "") == (FFormName ?? "") && TDelfQueryGuide.GetCaseParentInstance(Items[i].DelfAddress) == FDelfAddress.Instance)
				{
					TQueryGuideDelfItem DelfItem = new TQueryGuideDelfItem(this, Items[i].DelfAddress);
					FChildItems.Add(DelfItem);
					DelfItem.Build();
				}
			}
		}
		[Browsable(false)]
		public IDelfAddress Address
		{
			get
			{
				return FDelfAddress;
			}
		}
		[Browsable(false)]
		public string FormName
		{
			get
			{
				return FFormName;
			}
		}
		[Browsable(false)]
		public bool HasWpDocument
		{
			get
			{
				return FHasWpDocument;
			}
		}
		[Browsable(false)]
		public bool HasVlmDocument
		{
			get
			{
				return FHasVlmDocument;
			}
		}
		[Browsable(false)]
		public bool IsModal
		{
			get
			{
				return FIsModal;
			}
		}
		[Browsable(false)]
		public int CurrentPage { get { return FCurrentPage; } set { FCurrentPage = value; } }
	}
	[TUnitName("QueryGuideManagerUnit")]
	public abstract partial class TQueryGuideItem : IDisposable
	{
		/// <summary>
		/// Ordered children; their order defines the pre-order used by NextItem and PrevItem.
		/// </summary>
		internal TObjectList FChildItems;
		internal TQueryGuideItem FParent;
		internal bool fdisabled;
		protected internal TAOItemType FItemType;
		protected internal bool Disposed_;
		
		public abstract void Select();
		public abstract void Build();
		/// <summary>
		/// Climbs to the topmost ancestor; the result is null when that node is not a storage-unit
		/// item.
		/// </summary>
		internal TQueryGuideStorageUnitItem GetRoot()
		{
			TQueryGuideStorageUnitItem Result;
			TQueryGuideItem p;
			if (FParent == null)
			{
				Result = this as TQueryGuideStorageUnitItem;
			}
			else
			{
				p = FParent;
				while (p.FParent != null)
				{
					p = p.FParent;
				}
				Result = p as TQueryGuideStorageUnitItem;
			}
			return Result;
		}
		
		internal TQueryGuideItem GetItem(int Index)
		{
			return FChildItems[Index] as TQueryGuideItem;
		}
		
		internal int GetCount()
		{
			return FChildItems.Count;
		}
		
		
		/// <summary>
		/// True only when the root's storage unit is the current one and this item is the root's
		/// active sub-item.
		/// </summary>
		internal bool GetIsActive()
		{
			bool Result = false;
			if (Object.Equals(Root.FStorageUnit, TQueryGuideManager.GetInstance().FStorageUnitManagerComponent.GetCurrentStorageUnit(false)))
			{
				Result = Object.Equals(Root.FActiveSubItem, this);
			}
			return Result;
		}
		
		/// <summary>
		/// Takes the sibling before Item, or the last child when Item is null or first, then
		/// descends through the last children to a leaf. Callers reach it only when this node has
		/// children.
		/// </summary>
		internal TQueryGuideItem InternalPrevItem(TQueryGuideItem Item)
		{
			TQueryGuideItem Result;
			int i;
			int j;
			if (Item == null)
			{
				j = -1;
			}
			else
			{
				j = FChildItems.IndexOf(Item) - 1;
			}
			if (j > -1)
			{
				i = j;
			}
			else
			{
				i = FChildItems.Count - 1;
			}
			if (((TQueryGuideItem)FChildItems[i]).FChildItems.Count > 0)
			{
				Result = ((TQueryGuideItem)FChildItems[i]).InternalPrevItem(null);
			}
			else
			{
				Result = (TQueryGuideItem)FChildItems[i];
			}
			return Result;
		}
		
		/// <summary>
		/// Returns the sibling after Item, else asks the parent with this node, climbing until a
		/// later sibling is found or the top returns null.
		/// </summary>
		internal TQueryGuideItem InternalNextItem(TQueryGuideItem Item)
		{
			int i;
			TQueryGuideItem Result = null;
			i = FChildItems.IndexOf(Item);
			if (FChildItems.Count > 0 && FChildItems.Count - 1 > i)
			{
				Result = (TQueryGuideItem)FChildItems[i + 1];
			}
			else if (Parent != null)
			{
				Result = Parent.InternalNextItem(this);
			}
			return Result;
		}
		
		public TQueryGuideItem(TQueryGuideItem Parent)
		{
			FChildItems = new TObjectList();
			FParent = Parent;
		}
		
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FChildItems.Free();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// The starting item itself is never returned; the walk steps one item at a time in
		/// pre-order until the type matches or the tree ends.
		/// </summary>
		public TQueryGuideItem FindNearestItem(TAOItemType ItemType, bool FindForward)
		{
			TQueryGuideItem Result;
			TQueryGuideItem Item;
			if (FindForward)
			{
				Item = NextItem();
			}
			else
			{
				Item = PrevItem();
			}
			while (Item != null && Item.FItemType != ItemType)
			{
				if (FindForward)
				{
					Item = Item.NextItem();
				}
				else
				{
					Item = Item.PrevItem();
				}
			}
			if (Item != null && Item.FItemType == ItemType)
			{
				Result = Item;
			}
			else
			{
				Result = null;
			}
			return Result;
		}
		
		/// <summary>
		/// Reverse pre-order: a first child goes back to its parent. E.g. root R with children
		/// A(A1, A2) and B gives B to A2 and A1 to A.
		/// </summary>
		public TQueryGuideItem PrevItem()
		{
			TQueryGuideItem Result = null;
			if (Parent != null)
			{
				if (Parent.FChildItems.IndexOf(this) != 0)
				{
					Result = Parent.InternalPrevItem(this);
				}
				else
				{
					Result = Parent;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Pre-order: a first child, else the next item after this subtree. E.g. A2 asks itself,
		/// finds no children, A reports A2 as last, and R returns B. The last leaf gets null.
		/// </summary>
		public TQueryGuideItem NextItem()
		{
			TQueryGuideItem Result = null;
			if (FChildItems.Count > 0)
			{
				Result = (TQueryGuideItem)FChildItems[0];
			}
			else if (Parent != null)
			{
				Result = InternalNextItem(this);
			}
			return Result;
		}
		
		/// <summary>
		/// Appends this item and then all descendants in pre-order to the caller's list, without
		/// clearing it.
		/// </summary>
		public void GetItems(TObjectList Items)
		{
			int i;
			Items.Add(this);
			for (i = 0; i <= FChildItems.Count - 1; i++)
			{
				((TQueryGuideItem)FChildItems[i]).GetItems(Items);
			}
		}
		
		/// <summary>
		/// Recurses into every child even when this item's type does not match, so matching
		/// descendants of non-matching items are found.
		/// </summary>
		public void GetItems(TObjectList Items, TAOItemType ItemType)
		{
			int i;
			if (this.ItemType == ItemType)
			{
				Items.Add(this);
			}
			for (i = 0; i <= FChildItems.Count - 1; i++)
			{
				((TQueryGuideItem)FChildItems[i]).GetItems(Items, ItemType);
			}
		}
		
		/// <summary>
		/// The base does no work of its own; with Recursive false nothing at all happens at this
		/// level.
		/// </summary>
		public virtual void Compile([In] bool Recursive)
		{
			int i;
			if (Recursive)
			{
				for (i = 0; i <= FChildItems.Count - 1; i++)
				{
					(FChildItems[i] as TQueryGuideItem).Compile(Recursive);
				}
			}
		}
		
		/// <summary>
		/// Always recurses into all children, passing the PDF flag unchanged.
		/// </summary>
		public virtual void Print([In] bool PdfExport)
		{
			int i;
			for (i = 0; i <= FChildItems.Count - 1; i++)
			{
				(FChildItems[i] as TQueryGuideItem).Print(PdfExport);
			}
		}
		
		public override string ToString()
		{
			return "";
		}
		[Browsable(false)]
		public TQueryGuideStorageUnitItem Root
		{
			get
			{
				return GetRoot();
			}
		}
		[Browsable(false)]
		public TQueryGuideItem this[int Index]
		{
			get
			{
				return GetItem(Index);
			}
		}
		[Browsable(false)]
		public int Count
		{
			get
			{
				return GetCount();
			}
		}
		[Browsable(false)]
		public TQueryGuideItem Parent
		{
			get
			{
				return FParent;
			}
		}
		[Browsable(false)]
		public TAOItemType ItemType
		{
			get
			{
				return FItemType;
			}
		}
		[Browsable(false)]
		public bool IsActive
		{
			get
			{
				return GetIsActive();
			}
		}
		[Browsable(false)]
		public bool Disabled { get { return fdisabled; } set { fdisabled = value; } }

		/// <summary>
		/// These members forward Delphi TObject-style calls to TObjectHelper with this item or the
		/// given Self.
		/// </summary>
		public void Free() { TObjectHelper.Free(this); }
		public ComponentDescriptor ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(BaseItemClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(BaseItemClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		public static ComponentDescriptor ClassParent(BaseItemClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static Type ClassInfo(BaseItemClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(BaseItemClass Self, ComponentDescriptor AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static System.Reflection.MemberInfo MethodAddress(BaseItemClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		public static string MethodName(BaseItemClass Self, System.Reflection.MemberInfo ACode)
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
