/*
 * Builds and drives the top node of a navigation tree for one storage unit, whose direct children
 * are top-level form items and whose deeper levels hold case-child forms. Build fills the tree
 * from every Delf model manager of the storage unit. DelfFormAdded grows the same tree one form at
 * a time. Case-child addresses that arrive before any top-level form item exists are parked in a
 * cache, then attached when the next top-level form is added. Select makes this storage unit
 * current, forwards selection to the remembered active sub-item and then notifies observers.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ContentManagerUnit;
using DelfModelUnit;
using DelfInterfaceUnit;
using IxroRex;
using DelfAddressUnit;
using DelfModelManagerUnit;
using PelviZo;

namespace QueryGuideManagerUnit
{
	[TUnitName("QueryGuideManagerUnit")]
	public partial class TQueryGuideStorageUnitItem : TQueryGuideItem
	{
		/// <summary>
		/// Target that Select forwards to; set to the first top-level form item by Build or
		/// DelfFormAdded, and overwritten by TQueryGuideDelfItem.Select.
		/// </summary>
		internal TQueryGuideItem FActiveSubItem;
		internal TMEPStorageUnit FStorageUnit;
		internal string FDocumentCode;
		/// <summary>
		/// Case-child form addresses that found no parent item yet; emptied once the next top-level
		/// form is added.
		/// </summary>
		internal TInterfaceList FDelfChildFormCache;
		
		internal void DelfFormAdded(IDelfAddress FormAddress)
		{
			int i;
			TQueryGuideDelfItem DelfItem;
			if (TDelfQueryGuide.IsCaseChild(FormAddress))
			{
				DelfItem = FindMainDelfItem();
				// The handler is asked only when a main item exists; it may swap DelfItem through
				// the ref argument, and a null result sends the address to the cache.
				if (TQueryGuideManager.GetInstance().get_OnGetCaseParent() != null && DelfItem != null)
				{
					TQueryGuideManager.GetInstance().get_OnGetCaseParent()(TQueryGuideManager.GetInstance(), FormAddress, ref DelfItem);
				}
				if (DelfItem != null)
				{
					DelfItem.DelfChildFormAdded(FormAddress);
				}
				else
				{
					FDelfChildFormCache.Add(FormAddress);
				}
			}
			else
			{
				DelfItem = new TQueryGuideDelfItem(this, FormAddress);
				FChildItems.Add(DelfItem);
				// The first top-level form fixes the document code and becomes active; later ones
				// are flagged modal, which makes their Select do nothing.
				if (string.IsNullOrEmpty(DocumentCode))
				{
					FDocumentCode = DelfItem.FFormName;
					FActiveSubItem = DelfItem;
				}
				else
				{
					DelfItem.FIsModal = true;
				}
				// DelfItem is carried across iterations, so a parent chosen by the handler for one
				// cached address becomes the starting candidate for the next one.
				for (i = 0; i <= FDelfChildFormCache.Count - 1; i++)
				{
					if (TQueryGuideManager.GetInstance().get_OnGetCaseParent() != null && DelfItem != null)
					{
						TQueryGuideDelfItem CaseParent = DelfItem;
						TQueryGuideManager.GetInstance().get_OnGetCaseParent()(TQueryGuideManager.GetInstance(), (IDelfAddress)FDelfChildFormCache[i], ref CaseParent);
						if (CaseParent != null)
						{
							DelfItem = CaseParent;
						}
					}
					DelfItem.DelfChildFormAdded((IDelfAddress)FDelfChildFormCache[i]);
				}
				FDelfChildFormCache.Clear();
			}
		}
		
		/// <summary>
		/// Returns the first direct child that is a form item, or null when there is none.
		/// </summary>
		internal TQueryGuideDelfItem FindMainDelfItem()
		{
			int i;
			TQueryGuideDelfItem Result = null;
			for (i = 0; i <= Count - 1; i++)
			{
				if (this[i] is TQueryGuideDelfItem)
				{
					Result = this[i] as TQueryGuideDelfItem;
					break;
				}
			}
			return Result;
		}
		
		public TQueryGuideStorageUnitItem(TQueryGuideItem Parent, TMEPStorageUnit StorageUnit) : base(Parent)
		{
			FStorageUnit = StorageUnit;
			FItemType = TAOItemType.aoitStorageUnit;
			FDocumentCode = DocumentCode;
			FDelfChildFormCache = new TInterfaceList();
		}
		
		public override void Dispose()
		{
			if (!Disposed_)
			{
				FDelfChildFormCache.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		
		public override void Select()
		{
			TQueryGuideManager Instance;
			Instance = TQueryGuideManager.GetInstance();
			// Switching only on a mismatch avoids resetting the storage unit manager when this
			// unit is already current.
			if (!Object.Equals(FStorageUnit, Instance.FStorageUnitManagerComponent.GetCurrentStorageUnit(false)))
			{
				Instance.FStorageUnitManagerComponent.SetCurrentStorageUnit(FStorageUnit);
			}
			if (FActiveSubItem != null)
			{
				FActiveSubItem.Select();
			}
			TQueryGuideManager.GetInstance().UpdateObservers(TAOEventType.evSelect, this);
		}
		
		public override string ToString()
		{
			string Result;
			// Unsaved units show the untitled text plus the unit Id; saved ones show only the file
			// name, e.g. a path ending in a.mep gives "..\a.mep".
			if (string.IsNullOrEmpty(FStorageUnit.FileStorage.FileName))
			{
				Result = Borland.Delphi.Units.System.LoadResourceString(typeof(QueryGuideManagerUnit.Units.QueryGuideManagerUnit), "QueryGuideManagerUnit:cUntitled") + SysUtils.IntToStr(FStorageUnit.Id);
			}
			else
			{
				Result = "..\\" + SysUtils.ExtractFileName(FStorageUnit.FileStorage.FileName);
			}
			return Result;
		}
		
		public override void Build()
		{
			int i;
			int j;
			TFormInstanceObjectList Items;
			TQueryGuideDelfItem QueryGuideItem;
			// Only Delf model managers contribute; each non-case-child form becomes a direct
			// child, whose own Build adds its case children.
			for (i = 0; i <= FStorageUnit.ModelManagersCount - 1; i++)
			{
				if (FStorageUnit.get_ModelManagers(i) is TDelfModelManager)
				{
					TDelfModelManager ModelManager = FStorageUnit.get_ModelManagers(i) as TDelfModelManager;
					Items = TDelfInterface.GetInstance(0).GetAllForms("", ModelManager.RootId, false);
					for (j = 0; j <= Items.Count - 1; j++)
					{
						if (!TDelfQueryGuide.IsCaseChild(Items[j].DelfAddress))
						{
							QueryGuideItem = new TQueryGuideDelfItem(this, Items[j].DelfAddress);
							// The first form found becomes the active item, and its name becomes
							// the document code unless one is already set.
							if (FActiveSubItem == null)
							{
								FActiveSubItem = QueryGuideItem;
							}
							if (string.IsNullOrEmpty(FDocumentCode))
							{
								FDocumentCode = QueryGuideItem.FFormName;
							}
							FChildItems.Add(QueryGuideItem);
							QueryGuideItem.Build();
						}
					}
				}
			}
		}
		[Browsable(false)]
		public TQueryGuideItem ActiveSubItem { get { return FActiveSubItem; } set { FActiveSubItem = value; } }
		[Browsable(false)]
		public string DocumentCode
		{
			get
			{
				return FDocumentCode;
			}
		}
		[Browsable(false)]
		public TMEPStorageUnit StorageUnit
		{
			get
			{
				return FStorageUnit;
			}
		}
	}
}
