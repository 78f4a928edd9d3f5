/*
 * A WPF view model for a dialog that lists the documents of an audit as a tree with three roots:
 * physical files from the external document manager, files attached to items of the model tree,
 * and word-processor documents. Selecting a node fills the description, path and financial-year
 * fields and sets which of them are enabled. Edits to the year or description are written back to
 * the underlying document or model, and a year change rebuilds the tree. Show, print and delete
 * act on the selected node, while bulk delete and select-all act on checked nodes. Every delete
 * path ends by calling GenerateTree.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using AttachedFileExtenderUnit;
using AuditStorageUnit;
using AuditWpRoutinesUnit;
using BaseAppStorageUnit;
using Borland.Delphi;
using Borland.Vcl;
using CompDataUnit;
using DocumentGeneratorModelUnit;
using ExternalDocumentUnit;
using HelpSystemUnit;
using CyveviaSystemTypes;
using MvModelUnit;
using MvNavigationTreeUnit;
using MvUtilsUnit;
using WeltaTix.Commands;
using WeltaTix.Properties;
using WeltaTix.ViewModel;
using WordProcessorModelUnit;
using TDateTime = Borland.Delphi.TDateTime;

namespace WeltaTix.Dialogs.AuditDocumentListDlg
{
	public class AuditDocumentListViewModel : ViewModelBase
	{
		#region Fields

		private readonly TBaseAppStorageUnit _appStorageUnit;
		private readonly TItemMd _treeItemMd;
		private string _activeDocumentPath = "";
		private bool _activeDocumentPathEnabled;
		private string _activeDocumentDescription = "";
		private bool _activeDocumentDescriptionEnabled;

		private readonly ObservableCollection<string> _financialYears;
		/// <summary>
		/// Indexes into FinancialYears, where 0 means year-independent and index n means the stored
		/// year n-1; -1 means nothing is shown.
		/// </summary>
		private int _financialYearIndex = -1;
		private bool _financialYearEnabled;
		/// <summary>
		/// Only SelectAll changes this, so checking nodes one by one does not update it.
		/// </summary>
		private bool _allSelected;
		private bool _printbuttonEnabled;

		private readonly ObservableCollection<DocumentListItem> _items;
		/// <summary>
		/// Holds whatever node the view selected; the getters below work out its kind with 'as'
		/// casts.
		/// </summary>
		private object _selectedItem;

		private readonly ICommand _showCommand;
		private readonly ICommand _printCommand;
		private readonly ICommand _deleteCommand;
		private readonly ICommand _closeCommand;
		private readonly ICommand _helpCommand;
		private readonly ICommand _deleteSelectedCommand;
		private readonly ICommand _selectAllCommand;
		
		private bool? _dialogResult;

		#endregion

		public AuditDocumentListViewModel(TBaseAppStorageUnit appStorageUnit, TItemMd treeItemMd)
		{
			_appStorageUnit = appStorageUnit;
			_treeItemMd = treeItemMd;

			// Entry 0 is the year-independent label, so a stored year y ends up at list index y+1
			// and the stored value -1 ends up at index 0.
			_financialYears = new ObservableCollection<string> {Resources.AuditDocumentListWindow_YearIndependent};

			// Each added label is GetWholeFinancialYear(i + 1), the same call used when labelling
			// tree nodes, so the list labels match the tree.
			for (var i = 0; i < TCompData.GetFinancialYearCount(appStorageUnit); i++)
				_financialYears.Add(TCompData.GetWholeFinancialYear(appStorageUnit, i + 1));

			_items = new ObservableCollection<DocumentListItem>();
			_showCommand = new DelegateCommand(ShowDocument, CanShowDocument);
			_printCommand = new DelegateCommand(PrintDocument, CanPrintDocument);
			_deleteCommand = new DelegateCommand(DeleteDocument, CanDeleteDocument);
			_closeCommand = new DelegateCommand(CloseForm, CanCloseForm);
			_helpCommand = new DelegateCommand(ShowHelp, null);
			_deleteSelectedCommand = new DelegateCommand(DeleteAllSelected, CanDeleteSelected);
			_selectAllCommand = new DelegateCommand(SelectAll, CanSelectAll);

			// Filled here so Items already holds the three roots when the view binds to it.
			GenerateTree();
		}

		/// <summary>
		/// Toggles rather than sets. The first call checks every selectable node on the second and
		/// third tiers, and the next call clears them. Root nodes are never touched.
		/// </summary>
		private void SelectAll()
		{
			var value = !_allSelected;
			// ToList is needed because ForEach is defined on List, not on IEnumerable.
			GetAllSecondTierListItems().Where(i => i.IsSelectable).ToList().ForEach(i => i.Selected = value);
			GetAllThirdTierListItems().Where(i => i.IsSelectable).ToList().ForEach(i => i.Selected = value);
			_allSelected = value;
			// Raised on the whole collection so the view re-reads the changed Selected flags.
			NotifyChanged("Items");
		}

		private bool CanSelectAll()
		{
			return GetAllSecondTierListItems().Any(i => i.IsSelectable) ||
			                 GetAllThirdTierListItems().Any(i => i.IsSelectable);
		}

		/// <summary>
		/// Roots are the first tier, so this reaches only grandchildren of the roots and nothing
		/// deeper.
		/// </summary>
		private IEnumerable<DocumentListItem> GetAllThirdTierListItems()
		{
			return GetAllSecondTierListItems().SelectMany(i => i.Items);
		}

		private IEnumerable<DocumentListItem> GetAllSecondTierListItems()
		{
			return Items.SelectMany(i => i.Items);
		}

		/// <summary>
		/// DelegateCommand re-queries CanDeleteSelected only when CanExecuteChanged is raised, so
		/// this must be called after any check-box change.
		/// </summary>
		public void SelectedItemsChanged()
		{
			((DelegateCommand) DeleteSelectedCommand).RaiseCanExecuteChanged();
		}

		private bool CanDeleteSelected()
		{
			// Looks at Selected without the IsSelectable filter that GetItemsToDelete applies.
			return Items.Any(i => i.Items.Any(j => j.Selected || j.Items.Any(item => item.Selected)));
		}

		private void GenerateTree()
		{
			// Rebuilds from scratch with new node objects. _selectedItem is not changed here, so
			// it still points to a node from the previous tree.
			_items.Clear();
			// The same variable is reused for all three roots, which are added in a fixed order:
			// physical files, links and references, then word-processor documents.
			var allPhysFile = new DocumentListItem(this, Resources.AuditDocumentListWindow_PhysicalFiles, false);

			FillTreeWithPhyscialFiles(allPhysFile);
			_items.Add(allPhysFile);
			allPhysFile = new DocumentListItem(this, Resources.AuditDocumentListWindow_LinksAndRef, false);

			FillTreeWithLinkedFiles(_treeItemMd, allPhysFile);
			_items.Add(allPhysFile);
			allPhysFile = new DocumentListItem(this, Resources.AuditDocumentListWindow_WpDocuments, false);

			FillTreeWithWpDocs(_treeItemMd, allPhysFile);
			_items.Add(allPhysFile);
			NotifyChanged("Items");
		}

		private AttachedItem GetMarkedAttachedItem()
		{
			return _selectedItem as AttachedItem;
		}

		private TAttachedFile GetMarkedAttachedFile()
		{
			var markedItem = GetMarkedAttachedItem();
			return markedItem?.AttachedFile;
		}

		private PhysicalFile GetMarkedPhysicalFile()
		{
			return _selectedItem as PhysicalFile;
		}

		/// <summary>
		/// Prefers the attached file's external document, then the physical file's. A
		/// word-processor node yields null, which sends PrintDocument to its other branch.
		/// </summary>
		private TExternalDocument GetMarkedExternalDocument()
		{
			var markedItem = GetMarkedAttachedItem();
			if (markedItem?.AttachedFile != null)
				return markedItem.AttachedFile.GetExternalDocument();
			return GetMarkedPhysicalFile() != null ? GetMarkedPhysicalFile().ExternalDocument : null;
		}

		/// <summary>
		/// Walks the model tree recursively and removes every attachment whose external document is
		/// the same reference as extDocToFind.
		/// </summary>
		private static void DeleteAttachedFiles(TMd treeMd, TExternalDocument extDocToFind)
		{
			if (treeMd == null)
				return;
            var attachedFilesExtender = treeMd.GetAttachedFilesExtender();
			if ((attachedFilesExtender != null) && (attachedFilesExtender.Count > 0))
			{
				// Runs backwards so that Delete(i) shifts only entries already visited. For
				// example, with matches at 0 and 2 of 3, index 2 goes first and index 0 is still
				// valid.
				for (int i = attachedFilesExtender.Count - 1; i >= 0; i--)
					{
						var attFile = attachedFilesExtender[i];
						var attExtDoc = attFile.GetExternalDocument();
						if ((attExtDoc != null) && (extDocToFind == attExtDoc))
							attachedFilesExtender.Delete(i);

					}
			}

			var count = treeMd.ModelCount();
			for (var i = 0; i < count; i++)
			{
				// Children that are not TItemMd become null and stop at the null check on entry.
				var childItemMd = treeMd.GetModel(i) as TItemMd;
				DeleteAttachedFiles(childItemMd, extDocToFind);
			}
		}

		private static bool FindItemInList(DocumentListItem itemList, string caption)
		{
			// Looks only at direct children and compares captions exactly, including case.
			return itemList.Items.Any(t => t.Description.Equals(caption));
		}

		/// <summary>
		/// When a WP-type node is reached, all of its WP siblings are gathered once under a group
		/// node named after the owner's caption. The FindItemInList check keeps a later sibling
		/// from adding the same group again.
		/// </summary>
		private void FillTreeWithWpDocs(TItemMd itemMd, DocumentListItem parentItem)
		{
			// Reset to parentItem after a group is built, so every group hangs directly under the
			// root that was passed in, however deep the node is.
			DocumentListItem item = parentItem;
			if (itemMd is TWpItemMd && ((TWpItemMd) itemMd).WpMdType == TWpMdType.WP)
			{
				if ((parentItem != null) && !FindItemInList(parentItem, itemMd.Owner.Caption))
				{
					var parentAdd = new DocumentListItem(this, itemMd.Owner.Caption, false);

					item.Items.Add(parentAdd);

					item = parentAdd;

					// Iterates the owner's children, which are the node being visited and its
					// siblings.
					for (var i = 0; i < itemMd.Owner.ModelCount(); i++)
					{
						// A direct cast, unlike the 'as' casts elsewhere, so every child of the
						// owner is expected to be a TItemMd.
						var childItmMd = (TItemMd)itemMd.Owner.GetModel(i);
						var witemMd = childItmMd as TWpItemMd;
						if (witemMd!= null)
						{
							var wpItemMd = witemMd;
							if (wpItemMd.WpMdType == TWpMdType.WP)
							{
							    TDocumentGeneratorModel docGen = null;
                                TWordProcessorModel wpModel = null;
	
								wpItemMd.GetModels(out docGen, out wpModel);
								// Only models that return a word-processor model and no document
								// generator are listed.
								if (wpModel != null && docGen == null)
								{
									string tag = itemMd.Owner.GetModel(i).Caption;

									// Same +1 mapping as the year list. For example, GetYearNo 2
									// is labelled GetWholeFinancialYear(3), matching list index 3.
									string sYear = !TWpRoutines.IsConnectedToFinancialYear(wpModel)
										? Resources.AuditDocumentListWindow_YearIndependent
										: TCompData.GetWholeFinancialYear(_appStorageUnit, TWpRoutines.GetYearNo(wpModel)+1);

									TDateTime lupupd;
                                    lupupd = TWpRoutines.GetWpAttribute(wpModel).LastUpdate.DelphiDateFactor;

									// The Delphi date is converted through its OLE Automation
									// value to get a .NET DateTime.
									DateTime dateTime = DateTime.FromOADate(lupupd.ToOADate());

									// Carries WpModel and ModelItem but no AttachedFile. Other
									// methods use that difference to tell word-processor nodes
									// from attached files.
									var wpItem = new AttachedItem(this, tag, sYear, false, dateTime, childItmMd) { WpModel = wpModel };
									item.Items.Add(wpItem);

								}



							}
						}
					}

				    item = parentItem;
				}

			}

			// Children are visited even after a group was built, and they receive parentItem as
			// well.
			int count = itemMd.ModelCount();
			for (var i = 0; i < count; i++)
			{
			    var childItemMd = itemMd.GetModel(i) as TItemMd;
			    FillTreeWithWpDocs(childItemMd, item);
			}
		}

		/// <summary>
		/// Each model item with attachments, or of annotation type, gets a group node named after
		/// its caption under the links root, with one node per attached file.
		/// </summary>
		private void FillTreeWithLinkedFiles(TItemMd itemMd, DocumentListItem parentItem)
		{
			var item = parentItem;

			if (itemMd != null)
			{
                var attachedFilesExtender = itemMd.GetAttachedFilesExtender();
				// Annotation items get a group node even when they have no attached files.
				if ((itemMd.ItemType == TItemType.ANNOT) ||
				    ((attachedFilesExtender != null) && (attachedFilesExtender.Count > 0)))
				{
					var parentAdd = new DocumentListItem(this, itemMd.Caption, false);

					item.Items.Add(parentAdd);

					item = parentAdd;

					for (var i = 0; i < attachedFilesExtender.Count; i++)
					{
						var year = "";
						var attachedFile = attachedFilesExtender[i];

						// Stored year 0 or higher gets a label, -1 gets the year-independent
						// label, and any lower value leaves the year blank.
						if (attachedFile.Year >= 0)
							year = TCompData.GetWholeFinancialYear(_appStorageUnit, attachedFile.Year + 1);
						else if (attachedFile.Year == -1)
							year = Resources.AuditDocumentListWindow_YearIndependent;
						DateTime lastUpdated = (DateTime) attachedFile.LastUpdated();

						// ModelItem is the item that owns the extender, which lets
						// DeleteAllSelected find the extender again later.
						var attachedItem = new AttachedItem(this, attachedFile.Description, year, attachedFile.IsLink,
							lastUpdated, itemMd);

						item.Items.Add(attachedItem);
						attachedItem.AttachedFile = attachedFile;
					}

					item = parentItem;
				}

				for (var i = 0; i < itemMd.ModelCount(); i++)
					FillTreeWithLinkedFiles(itemMd.GetModel(i) as TItemMd, item);
			}
		}

		/// <summary>
		/// Reads the "year" child of the metadata root and returns -1 when it is missing. Text that
		/// is not numeric makes Convert.ToInt32 throw.
		/// </summary>
		private static int GetYear(TExternalDocument externalDocument)
		{
			IXMLNode documentElement = externalDocument.MetaData.GetDocumentElement();
			var year = documentElement.GetChildNodes().GetNode("year");
			return year != null ? Convert.ToInt32(year.GetText()) : -1;
		}

		/// <summary>
		/// Adds one PhysicalFile per managed external document, in manager order, directly under
		/// the given root. The storage unit must be a TAuditStorageUnit for this cast to succeed.
		/// </summary>
		private void FillTreeWithPhyscialFiles(DocumentListItem item)
		{
			TExternalDocumentManager manager = ((TAuditStorageUnit)_appStorageUnit).ExternalDocumentManager;
			for (var j = 0; j < manager.Count; j++)
			{
				TExternalDocument externalDocument = manager[j];
				int year = GetYear(externalDocument);

				// Same mapping as for attached files. Any value below -1 produces an empty year
				// string.
				string yearString = year >= 0? TCompData.GetWholeFinancialYear(_appStorageUnit, year + 1) :
					year == -1? Resources.AuditDocumentListWindow_YearIndependent : "";

				var pFile = new PhysicalFile(this, externalDocument.OriginalFilename, yearString, false,
					(DateTime) externalDocument.LastUpdated, externalDocument);

				item.Items.Add(pFile);
			}
		}

		public ICommand ShowCommand
		{
			get { return _showCommand; }
		}

		public ICommand PrintCommand
		{
			get { return _printCommand; }
		}

		public ICommand DeleteCommand
		{
			get { return _deleteCommand; }
		}

		public ICommand SelectAllCommand
		{
			get { return _selectAllCommand; }
		}

		public ICommand DeleteSelectedCommand
		{
			get { return _deleteSelectedCommand; }
		}

		public ICommand CloseCommand
		{
			get { return _closeCommand; }
		}

		public ICommand HelpCommand
		{
			get { return _helpCommand; }
		}

		public ObservableCollection<string> FinancialYears
		{
			get { return _financialYears; }
		}

		public int FinancialYearIndex
		{
			get { return _financialYearIndex; }
			set
			{
				if (_financialYearIndex == value)
					return;
				_financialYearIndex = value;
				NotifyChanged("FinancialYearIndex");
				// Every change, including those made by the SelectedItem setter, goes through
				// CheckUpdateOfFinancialYearNeeded. A change can therefore write to the model and
				// rebuild the tree.
				CheckUpdateOfFinancialYearNeeded((DocumentListItem)_selectedItem, value);
			}
		}

		public bool FinancialYearEnabled
		{
			get { return _financialYearEnabled; }
			set
			{
				if (_financialYearEnabled == value)
					return;
				_financialYearEnabled = value;
				NotifyChanged("FinancialYearEnabled");
			}
		}

		public bool PrintbuttonEnabled
		{
			get { return _printbuttonEnabled; }
			set
			{
				if (_printbuttonEnabled == value)
					return;
				_printbuttonEnabled = value;
				NotifyChanged("PrintbuttonEnabled");
			}
		}

		/// <summary>
		/// Writes a new list index back to the selected node. Attached files are handled by neither
		/// branch, which matches their year box being disabled.
		/// </summary>
		private void CheckUpdateOfFinancialYearNeeded(DocumentListItem selectedItem, int value)
		{
			if (selectedItem == null)
				return;

			var attItem = GetMarkedAttachedItem();
			var attFile = GetMarkedAttachedFile();

			if (attItem != null && attItem.WpModel != null)
			{
				// Converts the model's year into list terms: year-independent becomes 0, and year
				// number n becomes n+1.
				var oldIndex = TWpRoutines.IsWpYearIndependent(attItem.WpModel) ? 0 : TWpRoutines.GetYearNo(attItem.WpModel) + 1;
				// Failures while writing to the word-processor attribute are swallowed, and the
				// tree is rebuilt only when the year really changed.
				try
				{
					// Index 0 unlinks the document from any year, while index k > 0 stores year
					// k-1. The value -1 writes nothing.
					if (value == 0)
						TWpRoutines.GetWpAttribute(attItem.WpModel).IsConnectedToFinancialYear = false;
					else if (value > 0)
					{
						TWpRoutines.GetWpAttribute(attItem.WpModel).IsConnectedToFinancialYear = true;
						TWpRoutines.GetWpAttribute(attItem.WpModel).FinancialYearIndex = value-1;
					}
				}
				catch { }

				if (oldIndex != value)
					GenerateTree();
			}
			else if (GetMarkedPhysicalFile() != null)
			{
				// For example, choosing index 0 stores -1 (year-independent). The tree is rebuilt
				// only if the stored year differs.
				var oldIndex = TAttachedFile.GetExternalDocumentYear(GetMarkedExternalDocument());
				TAttachedFile.SetExternalDocumentYear(GetMarkedExternalDocument(), value - 1);

				if (oldIndex != value - 1)
					GenerateTree();
			}
		}

		public ObservableCollection<DocumentListItem> Items
		{
			get { return _items; }
		}

		public object SelectedItem
		{
			get { return _selectedItem; }
			set
			{
				// Reference comparison, so reselecting the same node does nothing.
				if (_selectedItem != value)
				{
					_selectedItem = value;
					if (_selectedItem != null)
					{
						var attItem = _selectedItem as AttachedItem;

						// A link shows its full path, while an embedded file shows only its name
						// in parentheses.
						if ((attItem != null) && (attItem.AttachedFile != null))
						{
							if (attItem.AttachedFile.IsLink)
							{
								// File referenced file, show path
								ActiveDocumentPath = ((AttachedItem) _selectedItem).AttachedFile.FilePath;
							}
							else
							{
								// File linked file, hide path
								ActiveDocumentPath = "(" + System.IO.Path.GetFileName(((AttachedItem) _selectedItem).AttachedFile.FilePath) + ")";
							}
						}
						else
						{
							ActiveDocumentPath = "";
						}
						// Goes through the ActiveDocumentDescription setter, which also writes the
						// text into the node and through CheckUpdateOfDescriptionNeeded into the
						// attached file or word-processor title.
						ActiveDocumentDescription = ((DocumentListItem) _selectedItem).Description;
						if (GetMarkedPhysicalFile() != null)
						{
							// Physical files: the year can be edited, but the description and path
							// cannot.
							FinancialYearIndex = TAttachedFile.GetExternalDocumentYear(GetMarkedExternalDocument()) + 1;
							ActiveDocumentPathEnabled = false;
							ActiveDocumentDescriptionEnabled = false;
							FinancialYearEnabled = true;
						}
						else if(GetMarkedAttachedItem()!= null)
						{
						    TAttachedFile attachedFile = GetMarkedAttachedItem().AttachedFile;

						    if (attachedFile != null)
						    {
						        int year = attachedFile.Year;

						        // Attached files show their year read-only and can be printed only
						        // when they are not links.
						        FinancialYearIndex = year + 1;
						        ActiveDocumentPathEnabled = false;
						        ActiveDocumentDescriptionEnabled = true;
						        FinancialYearEnabled = false;

						        // PrintbuttonEnabled is set only in these attached-item branches,
						        // so selecting a physical file or clearing the selection leaves
						        // its last value.
						        if (attachedFile.IsLink)
						            PrintbuttonEnabled = false;
						        else
						            PrintbuttonEnabled = true;
						    }
						    else if(GetMarkedAttachedItem().WpModel != null)
						    {
						        TWordProcessorModel wordProcessorModel = GetMarkedAttachedItem().WpModel;
						        // Word-processor documents allow editing of both description and
						        // year.
						        if(TWpRoutines.IsWpYearIndependent(wordProcessorModel))
						            FinancialYearIndex = 0;
						        else
						            FinancialYearIndex =TWpRoutines.GetYearNo(wordProcessorModel)+1;

						        ActiveDocumentPathEnabled = false;
						        ActiveDocumentDescriptionEnabled = true;
						        FinancialYearEnabled = true;

						        PrintbuttonEnabled = true;
						    }
						   
                            TAttachedFile attFile = GetMarkedAttachedItem().AttachedFile;
                            if (attFile != null)
						        FinancialYearIndex = attFile.Year + 1;
						}
					}
					else
					{
						ActiveDocumentPath = "";
						ActiveDocumentDescription = "";
						// Reaching here means nothing is selected, so
						// CheckUpdateOfFinancialYearNeeded returns at once and nothing is written.
						FinancialYearIndex = -1;
						ActiveDocumentPathEnabled = false;
						ActiveDocumentDescriptionEnabled = false;
						FinancialYearEnabled = false;
					}

				}
			}
		}
		
		public string ActiveDocumentPath
		{
			get { return _activeDocumentPath; }
			set
			{
				if (_activeDocumentPath != value)
				{
					_activeDocumentPath = value;
					NotifyChanged("ActiveDocumentPath");
				}
			}
		}

		public bool ActiveDocumentPathEnabled
		{
			get { return _activeDocumentPathEnabled; }
			set
			{
				if (_activeDocumentPathEnabled != value)
				{
					_activeDocumentPathEnabled = value;
					NotifyChanged("ActiveDocumentPathEnabled");
				}
			}
		}

		/// <summary>
		/// Setting this writes the text straight into the selected item. It assumes SelectedItem is
		/// a DocumentListItem whenever the value changes; with nothing selected only the field changes.
		/// </summary>
		public string ActiveDocumentDescription
		{
			get { return _activeDocumentDescription; }
			set
			{
				if (_activeDocumentDescription != value)
				{
					_activeDocumentDescription = value;
					if (_selectedItem != null)
						((DocumentListItem) _selectedItem).Description = value;
					NotifyChanged("ActiveDocumentDescription");
					CheckUpdateOfDescriptionNeeded((DocumentListItem)_selectedItem, value);
				}
			}
		}

		public bool ActiveDocumentDescriptionEnabled
		{
			get { return _activeDocumentDescriptionEnabled; }
			set
			{
				if (_activeDocumentDescriptionEnabled != value)
				{
					_activeDocumentDescriptionEnabled = value;
					NotifyChanged("ActiveDocumentDescriptionEnabled");
				}
			}
		}

		/// <summary>
		/// Physical files keep their description. For attached files and word-processor models, an
		/// empty entry restores the stored text, and any other text is stored.
		/// </summary>
		private void CheckUpdateOfDescriptionNeeded(DocumentListItem selectedItem, string value)
		{
			if (selectedItem != null)
			{
				var item = selectedItem as PhysicalFile;
				if (item != null)
				{
				}
				else if (selectedItem is AttachedItem)
				{
					var attFile = ((AttachedItem) selectedItem).AttachedFile;
				    var wpModel = ((AttachedItem) selectedItem).WpModel;
				    
				    if (attFile != null)
					{
						// Clearing the text re-enters the setter with the stored description,
						// which differs from "". That call then reaches the else branch and writes
						// the same value back. If the stored text is itself empty, the setter sees
						// no change and stops.
						if (value.Equals(""))
							ActiveDocumentDescription = attFile.Description;
						else
							attFile.Description = value;
					}
				    else if(wpModel != null)
				    {
				        if (value.Equals(""))
                            ActiveDocumentDescription = wpModel.Title;
				        else
				        {
				            wpModel.Title = value;
                        }

				        ((AttachedItem)selectedItem).ModelItem.Caption = wpModel.Title;
				    }
						
				}
			}	
		}

		public bool? DialogResult
		{
			get { return _dialogResult; }
			set
			{
				bool? result = _dialogResult;
				bool? nullable2 = value;

				// Treats two nulls as equal and a null and a value as different, like comparing
				// two nullable values.
				if ((result.GetValueOrDefault() == nullable2.GetValueOrDefault()) && (result.HasValue == nullable2.HasValue))
					return;

				_dialogResult = value;
				NotifyChanged("DialogResult");
			}
		}

		/// <summary>
		/// Checks in order: an attached file is executed, then a physical file is opened, then a
		/// word-processor item is executed.
		/// </summary>
		public void ShowDocument()
		{
			var auditStorageUnit = _appStorageUnit as TAuditStorageUnit;
			var attachedFile = GetMarkedAttachedFile();

			if (attachedFile != null)
				attachedFile.Execute();
			else if (GetMarkedPhysicalFile() != null)
			{
                TItemMd itemMd = TItemMd.FindItemMdWithAttacheFile(GetMarkedPhysicalFile().ExternalDocument.UniqueId, auditStorageUnit);
				// Open(true) is used only when an owning model item is found and the lock on it
				// succeeds; otherwise the document is opened with Open(false).
				if (itemMd != null && auditStorageUnit.UserControlHandler.Lock(itemMd))
				{
                    GetMarkedPhysicalFile().ExternalDocument.Open(true);
				}
				else
				{
                    GetMarkedPhysicalFile().ExternalDocument.Open(false);
				}
            }
			else if ((GetMarkedAttachedItem() != null) && (GetMarkedAttachedItem().WpModel != null) &&
			         (GetMarkedAttachedItem().ModelItem != null))
				GetMarkedAttachedItem().ModelItem.Execute();
		}

		/// <summary>
		/// Always enabled; ShowDocument itself does nothing when no matching node is selected.
		/// </summary>
		public bool CanShowDocument()
		{
			return true;
		}

		/// <summary>
		/// External documents, from attached files or physical files, go to the document manager.
		/// Word-processor models are printed through the reports component with rbPreview.
		/// </summary>
		public void PrintDocument()
		{
			TExternalDocument externalDocument = GetMarkedExternalDocument(); 
			if (externalDocument != null)
			{
				var auditStorageUnit = _appStorageUnit as TAuditStorageUnit;
				if (auditStorageUnit != null)
					auditStorageUnit.ExternalDocumentManager.Print(externalDocument);
			}
			else if (GetMarkedAttachedItem() != null && GetMarkedAttachedItem().WpModel!= null)
				App.auditApp.Reports.Print(_appStorageUnit, GetMarkedAttachedItem().WpModel, TReportBehaviour.rbPreview, 1);
		}

		public bool CanPrintDocument()
		{
			return true;
        }

        /// <summary>
        /// Union removes duplicates, and ToList takes a snapshot, so deleting during a loop over
        /// the result does not modify the enumerated collection.
        /// </summary>
        private IEnumerable<DocumentListItem> GetAllItems()
        {
            return GetAllSecondTierListItems().Where(item => item.IsSelectable).
                Union(GetAllThirdTierListItems().Where(item => item.IsSelectable)).ToList();
        }

	    /// <summary>
	    /// Deletes every selectable physical file whose original file name equals name, first from
	    /// attachments in the model tree and then from the manager. It does not rebuild the tree.
	    /// </summary>
	    public void DeleteAttachedFile(string name)
	    {
            var auditStorageUnit = _appStorageUnit as TAuditStorageUnit;

            foreach (var item in GetAllItems())
            {
                var i = item as PhysicalFile;
                if (i!= null)
                {
                    var externalDocument = i.ExternalDocument;
                    if (externalDocument != null)
                    {
                        if ((_treeItemMd != null) && (i.ExternalDocument.OriginalFilename == name))
                        {
                            DeleteAttachedFiles(_treeItemMd, externalDocument);
                        }
                        if ((auditStorageUnit != null) && (i.ExternalDocument.OriginalFilename == name))
                            DeleteExternalDocument(auditStorageUnit, externalDocument);
                    }
                }
            }
	    }

		private void DeleteAllSelected()
		{
			// Collected before the confirmation and materialised, so deletions made in the loop do
			// not change the set being walked.
			IEnumerable<DocumentListItem> markedForDelete = GetItemsToDelete();
			// Defaults to No, so pressing Enter cancels.
			MessageBoxResult messageBoxResult = MessageBox.Show(Resources.AuditDocumentListWindow_DeleteAllPermanentlyQuestion, Resources.MessageBox_Confimation_Header,
				MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);

			if (messageBoxResult != MessageBoxResult.Yes) return;

			var auditStorageUnit = _appStorageUnit as TAuditStorageUnit;

			foreach (var item in markedForDelete)
			{
				var physicalFile = item as PhysicalFile;

				if (physicalFile != null)
				{
					TExternalDocument physicalFileEtDoc = physicalFile.ExternalDocument; 
					if (physicalFileEtDoc != null)
					{
						if (_treeItemMd != null)
						{
                            DeleteAttachedFiles(_treeItemMd, physicalFileEtDoc);
						}
						if (auditStorageUnit != null) DeleteExternalDocument(auditStorageUnit, physicalFileEtDoc);
					}
				}
				else
				{
					var item1 = item as AttachedItem;
					if (item1 != null)
					{
						var attachedFile = item1.AttachedFile; 
						if (attachedFile != null)
						{
							// The owning model item's extender is searched by reference; an
							// attachment that is no longer there (index -1) is skipped.
							var attachedFilesExtender = item1.ModelItem.GetAttachedFilesExtender();
							if (attachedFilesExtender != null)
							{
								int index = attachedFilesExtender.IndexOf(attachedFile);
								if (index >= 0)
									attachedFilesExtender.Delete(index);
							}
						} 
						// Word-processor nodes have no AttachedFile, so they reach only this step,
						// which deletes the model by its identifier.
						if ((item1.WpModel != null) && (item1.ModelItem != null) && auditStorageUnit != null)
                            DeleteMarkedAttachedItem(auditStorageUnit, item1);
					}
				}
			}
			GenerateTree();
		}

		private IEnumerable<DocumentListItem> GetItemsToDelete()
		{
			return GetAllSecondTierListItems().Where(item => item.IsSelectable && item.Selected).
			       Union(GetAllThirdTierListItems().Where(item => item.IsSelectable && item.Selected)).ToList();
		}

		/// <summary>
		/// The second question for a physical file only controls whether attachments that refer to
		/// it are removed. The file itself is deleted once the first question is answered Yes.
		/// </summary>
		public void DeleteDocument()
		{
			var auditStorageUnit = _appStorageUnit as TAuditStorageUnit;

			MessageBoxResult messageBoxResult;
			if (GetMarkedPhysicalFile() != null)
			{
				messageBoxResult = MessageBox.Show(Resources.AuditDocumentListWindow_DeletePermanentlyQuestion,
					Resources.MessageBox_Confimation_Header,
					MessageBoxButton.YesNo, MessageBoxImage.Question);

				if (messageBoxResult == MessageBoxResult.Yes)
				{
					 TExternalDocument externalDocument = GetMarkedPhysicalFile().ExternalDocument; 
					if (externalDocument!= null)
					{
						messageBoxResult = MessageBox.Show(Resources.AuditDocumentListWindow_DeletePermanentlyAndLinksQuestion,
							Resources.MessageBox_Confimation_Header,
							MessageBoxButton.YesNo, MessageBoxImage.Question);

						if (messageBoxResult == MessageBoxResult.Yes)
                            DeleteAttachedFiles(_treeItemMd, externalDocument);
						if (auditStorageUnit != null) DeleteExternalDocument(auditStorageUnit, externalDocument);
					}
				}
			}
			else if (GetMarkedAttachedFile() != null)
			{
				messageBoxResult = MessageBox.Show(Resources.AuditDocumentListWindow_DeleteLinkQuestion,
					Resources.MessageBox_Confimation_Header,
					MessageBoxButton.YesNo, MessageBoxImage.Question);

				if (messageBoxResult == MessageBoxResult.Yes)
				{
					var attachedFile = GetMarkedAttachedFile();
					DeleteAttachedFile(attachedFile);
				}
			}
			else if ((GetMarkedAttachedItem() != null) && (GetMarkedAttachedItem().WpModel != null) &&
			         (GetMarkedAttachedItem().ModelItem != null))
			{
				messageBoxResult = MessageBox.Show(Resources.AuditDocumentListWindow_DeleteWPDocQuestion,
					Resources.MessageBox_Confimation_Header,
					MessageBoxButton.YesNo, MessageBoxImage.Question);

				if (messageBoxResult == MessageBoxResult.Yes)
				{
					if (auditStorageUnit != null)
					{
						AttachedItem item = GetMarkedAttachedItem();
                        DeleteMarkedAttachedItem(auditStorageUnit, item);
					}
				}
			}
			// Runs even when the user declines or nothing matched.
			GenerateTree();
		}

        private static void DeleteMarkedAttachedItem(TAuditStorageUnit auditStorageUnit, AttachedItem markedAttachedItem)
		{
			auditStorageUnit.WpModelManager.DeleteModel(markedAttachedItem.WpModel.Identifier);
		}

		private static void DeleteAttachedFile(TAttachedFile attachedFile)
		{
			// Removes the file from the collection that owns it, found by its index there.
			attachedFile.Owner.Delete(attachedFile.Owner.IndexOf(attachedFile));
		}

		private static void DeleteExternalDocument(TAuditStorageUnit auditStorageUnit, TExternalDocument extDoc)
		{
			auditStorageUnit.ExternalDocumentManager.Delete(extDoc, true);
		}

		/// <summary>
		/// Always enabled; DeleteDocument checks the selection itself.
		/// </summary>
		public bool CanDeleteDocument()
		{
			return true;
		}

		public void CloseForm()
		{
			DialogResult = true;
		}

		public bool CanCloseForm()
		{
			return true;
		}

		public void ShowHelp()
		{
			THelpSystem.ShowHelp("DocumentList_DLG");
		}
	}
}
