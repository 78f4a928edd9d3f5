/*
 * Models one row in a tree of data rows, each with per-language captions and up to three attribute
 * lists: one for the row, an optional one for its sum line and an optional one for its total-sum
 * line. The sum lists exist only while HasSum or HasTotalSum is true. They are rebuilt from the
 * row manager's used attributes whenever a flag changes or a row is read. Changes are reported to
 * registered observers through NotifyObservers, which goes quiet once SetDestroying has marked the
 * row, except for ccRemoved. Rows read and write themselves and their children recursively through
 * XML data-row bindings, and RowToXml and CreateRowFromXml carry a single row in a document whose
 * root is "datarow".
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountRowManagerTypes;
using RowAttributeUnit;
using AccountRowManagerXml;
using CustomDataRows.Units;

namespace CustomDataRows
{
	[TUnitName("CustomDataRows")]
	public partial class TCustomDataRow : RowUnit.TRow
	{
		/// <summary>
		/// Set to a fresh GUID in braces format by the constructor; replaced by the stored id when
		/// read from XML, and used as the base for SumId and TotalSumId.
		/// </summary>
		internal string FId;
		/// <summary>
		/// Captions stored as name=value pairs keyed by language, saved to and loaded from XML as
		/// CommaText.
		/// </summary>
		internal Borland.Vcl.TStringList FCaption;
		internal RowAttributeUnit.TRowAttributeList FRowAttributes;
		/// <summary>
		/// Null until InitSumAttributes runs with FHasSum true, so every use outside the setters
		/// checks for null first; FTotalSumRowAttributes follows the same rule with FHasTotalSum.
		/// </summary>
		internal RowAttributeUnit.TRowAttributeList FSumRowAttributes;
		internal RowAttributeUnit.TRowAttributeList FTotalSumRowAttributes;
		/// <summary>
		/// Freed only after base.Destroy, so the list still exists for any NotifyObservers call
		/// made during that teardown.
		/// </summary>
		internal AccountRowManagerTypes.TChangedObserverList FChangedObservers;
		internal bool FHasSum;
		internal bool FHasTotalSum;
		internal Borland.Vcl.TStringList FTotalSumCaption;
		internal Borland.Vcl.TStringList FSumCaption;
		internal bool FIsSubRow;
		/// <summary>
		/// Set once by SetDestroying and never cleared; while true, NotifyObservers drops every
		/// command except ccRemoved.
		/// </summary>
		internal bool FDestroying;
		
		/// <summary>
		/// OnNotify handler attached to each attribute list this row owns, letting an attribute ask
		/// for its row manager or its row; a value change is passed on to observers as
		/// ccChildAdded. Other commands leave Data untouched, and the result is always 0.
		/// </summary>
		internal int RowAttributeNotify([In] RowAttributeUnit.IRowAttribute Sender, RowAttributeUnit.TRowAttributeCommand Command, ref object Data)
		{
			int Result = 0;
			switch (Command)
			{
				case RowAttributeUnit.TRowAttributeCommand.racGetRowManager:
					Data = RowManager;
					break;
				case RowAttributeUnit.TRowAttributeCommand.racGetDataRow:
					Data = this;
					break;
				case RowAttributeUnit.TRowAttributeCommand.racValueChanged:
					NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChildAdded, this);
					break;
			}
			return Result;
		}
		
		/// <summary>
		/// Always frees the existing sum list, so even when the flag stays true the old sum
		/// attributes are discarded and rebuilt from the manager's defaults; with FHasSum false the
		/// field ends up null.
		/// </summary>
		internal void InitSumAttributes()
		{
			object __temp__object13 = FSumRowAttributes;
			SysUtils.FreeAndNil(ref __temp__object13);FSumRowAttributes = __temp__object13 as RowAttributeUnit.TRowAttributeList;
			if (FHasSum)
			{
				FSumRowAttributes = new RowAttributeUnit.TRowAttributeList();
				InitSumAttributeList(FSumRowAttributes);
			}
		}
		
		internal void InitTotalSumAttributes()
		{
			object __temp__object14 = FTotalSumRowAttributes;
			SysUtils.FreeAndNil(ref __temp__object14);FTotalSumRowAttributes = __temp__object14 as RowAttributeUnit.TRowAttributeList;
			if (FHasTotalSum)
			{
				FTotalSumRowAttributes = new RowAttributeUnit.TRowAttributeList();
				InitSumAttributeList(FTotalSumRowAttributes);
			}
		}
		
		/// <summary>
		/// Fills List with rakSum copies of the manager's used attributes that carry both
		/// raoAllRows and raoSum; an attribute with only one of the two flags is skipped. Then
		/// hooks the list to RowAttributeNotify. The cast requires RowManager to be a
		/// TCustomDataRowManager.
		/// </summary>
		internal void InitSumAttributeList(RowAttributeUnit.TRowAttributeList List)
		{
			RowAttributeUnit.TRowAttributeList UsedRowAttributes = ((TCustomDataRowManager)RowManager).UsedRowAttributes;
			for (int I = 0, stop = UsedRowAttributes.Count - 1; I <= stop; I++)
			{
				if (((UsedRowAttributes[I].GetOptions() & RowAttributeUnit.TRowAttributeOptions.raoAllRows)) != 0 && ((UsedRowAttributes[I].GetOptions() & RowAttributeUnit.TRowAttributeOptions.raoSum)) != 0)
					List.Add(RowAttributeUnit.Units.RowAttributeUnit.CreateAttrCopy(UsedRowAttributes[I], AccountRowManagerTypes.TRowAttributeKind.rakSum));
			}
			List.OnNotify += RowAttributeNotify;
		}
		
		/// <summary>
		/// Does nothing when the value is unchanged. Turning it on creates a fresh default list,
		/// turning it off frees the list and leaves null; both cases notify ccChildAdded.
		/// </summary>
		internal void SetHasSum([In] bool Value)
		{
			if (FHasSum != Value)
			{
				FHasSum = Value;
				InitSumAttributes();
				NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChildAdded, this);
			}
		}
		
		internal void SetHasTotalSum([In] bool Value)
		{
			if (FHasTotalSum != Value)
			{
				FHasTotalSum = Value;
				InitTotalSumAttributes();
				NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChildAdded, this);
			}
		}
		
		/// <summary>
		/// Returns the value stored under the language name, as TStrings.Values does.
		/// </summary>
		internal string GetCaption([In] string Language)
		{
			return FCaption.get_Values(Language);
		}
		
		/// <summary>
		/// Notifies ccChanged only when the stored text actually differs, so setting the same
		/// caption again is silent.
		/// </summary>
		internal void SetCaption([In] string Language, [In] string Value)
		{
			if (FCaption.get_Values(Language) != Value)
			{
				FCaption.set_Values(Language, Value);
				NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChanged, this);
			}
		}
		
		internal string GetSumCaption([In] string Language)
		{
			return FSumCaption.get_Values(Language);
		}
		
		internal void SetSumCaption([In] string Language, [In] string Value)
		{
			if (FSumCaption.get_Values(Language) != Value)
			{
				FSumCaption.set_Values(Language, Value);
				NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChanged, this);
			}
		}
		
		internal string GetTotalSumCaption([In] string Language)
		{
			return FTotalSumCaption.get_Values(Language);
		}
		
		internal void SetTotalSumCaption([In] string Language, [In] string Value)
		{
			if (FTotalSumCaption.get_Values(Language) != Value)
			{
				FTotalSumCaption.set_Values(Language, Value);
				NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChanged, this);
			}
		}
		
		/// <summary>
		/// Equal is checked first so that assigning an identical list raises no notification;
		/// Assign copies all four attribute kinds.
		/// </summary>
		internal void SetRowAttributes([In] RowAttributeUnit.TRowAttributeList Value)
		{
			if (!FRowAttributes.Equal(Value))
			{
				FRowAttributes.Assign(Value, AccountRowManagerTypes.TRowAttributeKinds.rakRow | AccountRowManagerTypes.TRowAttributeKinds.rakInterval | AccountRowManagerTypes.TRowAttributeKinds.rakAccount | AccountRowManagerTypes.TRowAttributeKinds.rakSum);
				NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChildAdded, this);
			}
		}
		
		/// <summary>
		/// Example: an FId of "{1A2B…}" gives "SUM{1A2B…}"; GetTotalSumId uses the prefix
		/// "TOTALSUM" the same way.
		/// </summary>
		internal string GetSumId()
		{
			return "SUM" + FId;
		}
		
		internal void SetSumRowAttributes([In] RowAttributeUnit.TRowAttributeList Value)
		{
			if (!FSumRowAttributes.Equal(Value))
			{
				FSumRowAttributes.Assign(Value, AccountRowManagerTypes.TRowAttributeKinds.rakRow | AccountRowManagerTypes.TRowAttributeKinds.rakInterval | AccountRowManagerTypes.TRowAttributeKinds.rakAccount | AccountRowManagerTypes.TRowAttributeKinds.rakSum);
				NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChildAdded, this);
			}
		}
		
		internal string GetTotalSumId()
		{
			return "TOTALSUM" + FId;
		}
		
		internal void SetTotalSumRowAttributes([In] RowAttributeUnit.TRowAttributeList Value)
		{
			if (!FTotalSumRowAttributes.Equal(Value))
			{
				FTotalSumRowAttributes.Assign(Value, AccountRowManagerTypes.TRowAttributeKinds.rakRow | AccountRowManagerTypes.TRowAttributeKinds.rakInterval | AccountRowManagerTypes.TRowAttributeKinds.rakAccount | AccountRowManagerTypes.TRowAttributeKinds.rakSum);
				NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChildAdded, this);
			}
		}
		
		/// <summary>
		/// The guard makes repeated calls harmless. Each row sets its flag, marks its children
		/// recursively, then reports rmcRowDestroying, so the manager hears about the deepest rows
		/// before their parents.
		/// </summary>
		protected internal void SetDestroying()
		{
			if (!FDestroying)
			{
				FDestroying = true;
				for (int I = 0, stop = ChildCount - 1; I <= stop; I++)
				{
					((TCustomDataRow)get_Children(I)).SetDestroying();
				}
				((TCustomDataRowManager)RowManager).DoNotify(TRowManagerCommand.rmcRowDestroying, this);
			}
		}
		
		/// <summary>
		/// Flags are assigned to fields directly rather than through SetHasSum, so loading sends no
		/// notifications. Each sum list is rebuilt from defaults before its stored attributes are
		/// read into it, and sum captions and attributes are read only when the matching flag is
		/// set.
		/// </summary>
		protected internal virtual void DoRead(IXMLDataRowType XMLDataRow)
		{
			FId = XMLDataRow.Id;
			FCaption.CommaText = XMLDataRow.Caption;
			FIsSubRow = XMLDataRow.IsSubRow;
			FRowAttributes.Read(XMLDataRow.RowAttributes);
			FHasSum = XMLDataRow.HasSum;
			InitSumAttributes();
			if (FHasSum)
			{
				FSumCaption.CommaText = XMLDataRow.SumCaption;
				FSumRowAttributes.Read(XMLDataRow.SumRowAttributes);
			}
			FHasTotalSum = XMLDataRow.HasTotalSum;
			InitTotalSumAttributes();
			if (FHasTotalSum)
			{
				FTotalSumCaption.CommaText = XMLDataRow.TotalSumCaption;
				FTotalSumRowAttributes.Read(XMLDataRow.TotalSumRowAttributes);
			}
		}
		
		/// <summary>
		/// Mirrors DoRead: sum captions and sum attributes are written only when their flag is
		/// true, and IsSubRow is written last.
		/// </summary>
		protected internal virtual void DoWrite(IXMLDataRowType XMLDataRow, [In] AccountRowManagerTypes.TDataRowManagerStates State)
		{
			XMLDataRow.Id = FId;
			XMLDataRow.Caption = FCaption.CommaText;
			FRowAttributes.Write(XMLDataRow.RowAttributes, State, false);
			XMLDataRow.HasSum = FHasSum;
			if (FHasSum)
			{
				XMLDataRow.SumCaption = FSumCaption.CommaText;
				FSumRowAttributes.Write(XMLDataRow.SumRowAttributes, State, false);
			}
			XMLDataRow.HasTotalSum = FHasTotalSum;
			if (FHasTotalSum)
			{
				XMLDataRow.TotalSumCaption = FTotalSumCaption.CommaText;
				FTotalSumRowAttributes.Write(XMLDataRow.TotalSumRowAttributes, State, false);
			}
			XMLDataRow.IsSubRow = FIsSubRow;
		}
		
		/// <summary>
		/// Removes the entry named after the language carried in _Self; when IndexOfName finds none
		/// (-1), the strings are left as they are.
		/// </summary>
		private static void DeleteLanguageInStrings([In] ref _LocalClasses1 _Self, [In] Borland.Vcl.TStrings Strings)
		{
			int I = Strings.IndexOfName(_Self.aLanguage);
			if (I != -1)
				Strings.Delete(I);
		}
		
		/// <summary>
		/// Empty hook for subclasses; the base row stores nothing per language until a caption is
		/// set.
		/// </summary>
		protected internal virtual void AddLanguage([In] string aLanguage)
		{
		}
		
		/// <summary>
		/// Drops the language from the caption, total-sum caption and sum caption lists in turn.
		/// </summary>
		protected internal virtual void DeleteLanguage([In] string aLanguage)
		{
			_LocalClasses1 _Self = new _LocalClasses1();
			_Self.aLanguage = aLanguage;
			DeleteLanguageInStrings(ref _Self, FCaption);
			DeleteLanguageInStrings(ref _Self, FTotalSumCaption);
			DeleteLanguageInStrings(ref _Self, FSumCaption);
		}
		
		/// <summary>
		/// Forwards to each attribute list that exists; the sum lists may be null when their flags
		/// are off.
		/// </summary>
		protected internal virtual void NewFinancialYear()
		{
			FRowAttributes.NewFinancialYear();
			if (FSumRowAttributes != null)
				FSumRowAttributes.NewFinancialYear();
			if (FTotalSumRowAttributes != null)
				FTotalSumRowAttributes.NewFinancialYear();
		}
		
		/// <summary>
		/// Empty hook; AllowToAddRow calls it on a row that is about to receive its first child.
		/// </summary>
		protected internal virtual void ClearIntervals()
		{
		}
		
		/// <summary>
		/// Only the row attribute list is created and hooked here; the sum lists wait for their
		/// flags.
		/// </summary>
		public TCustomDataRow(RowUnit.TRowManager aRowManager) : base(aRowManager)
		{
			FCaption = new Borland.Vcl.TStringList();
			FId = System.Guid.NewGuid().ToString("B");
			FRowAttributes = new RowAttributeUnit.TRowAttributeList();
			FRowAttributes.OnNotify += RowAttributeNotify;
			FChangedObservers = new AccountRowManagerTypes.TChangedObserverList();
			FTotalSumCaption = new Borland.Vcl.TStringList();
			FSumCaption = new Borland.Vcl.TStringList();
		}
		
		/// <summary>
		/// Disposed_ keeps a second call from freeing anything twice. SetDestroying runs first so
		/// that changes during teardown reach no observer except through ccRemoved.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				SetDestroying();
				object __temp__object15 = FSumCaption;
				SysUtils.FreeAndNil(ref __temp__object15);FSumCaption = __temp__object15 as Borland.Vcl.TStringList;
				object __temp__object16 = FTotalSumCaption;
				SysUtils.FreeAndNil(ref __temp__object16);FTotalSumCaption = __temp__object16 as Borland.Vcl.TStringList;
				object __temp__object17 = FTotalSumRowAttributes;
				SysUtils.FreeAndNil(ref __temp__object17);FTotalSumRowAttributes = __temp__object17 as RowAttributeUnit.TRowAttributeList;
				object __temp__object18 = FSumRowAttributes;
				SysUtils.FreeAndNil(ref __temp__object18);FSumRowAttributes = __temp__object18 as RowAttributeUnit.TRowAttributeList;
				object __temp__object19 = FRowAttributes;
				SysUtils.FreeAndNil(ref __temp__object19);FRowAttributes = __temp__object19 as RowAttributeUnit.TRowAttributeList;
				object __temp__object20 = FCaption;
				SysUtils.FreeAndNil(ref __temp__object20);FCaption = __temp__object20 as Borland.Vcl.TStringList;
				base.Destroy();
				object __temp__object21 = FChangedObservers;
				SysUtils.FreeAndNil(ref __temp__object21);FChangedObservers = __temp__object21 as AccountRowManagerTypes.TChangedObserverList;
				Disposed_ = true;
			}
		}
		
		public void AddObserver([In] AccountRowManagerTypes.TChangedNotification Observer)
		{
			FChangedObservers.AddObserver(Observer);
		}
		
		public void RemoveObserver([In] AccountRowManagerTypes.TChangedNotification Observer)
		{
			FChangedObservers.RemoveObserver(Observer);
		}
		
		/// <summary>
		/// While the row is destroying, only ccRemoved gets through; the third argument passed to
		/// the list is always null.
		/// </summary>
		public void NotifyObservers([In] AccountRowManagerTypes.TChangedCommand Command, [In] object Sender)
		{
			if ((!Destroying || Command == AccountRowManagerTypes.TChangedCommand.ccRemoved))
				FChangedObservers.NotifyObservers(Command, Sender, null);
		}
		
		/// <summary>
		/// Creates one row of aClass per XML child and attaches it to aParent before it reads, so a
		/// child is already in the tree when it loads its own data and its children. An empty
		/// collection adds nothing.
		/// </summary>
		[TMethod(0x4)]
		public static void ReadChildren(CustomDataRows.TCustomDataRow.TCustomDataRowClass Self, RowUnit.TRowManager aOwner, CustomDataRows.TCustomDataRow aParent, CustomDataRows.TCustomDataRow.TCustomDataRowClass aClass, AccountRowManagerXml.IXMLDataRowsType aRows)
		{
			for (int I = 0, stop = aRows.GetCount() - 1; I <= stop; I++)
			{
				CustomDataRows.TCustomDataRow ChildRow = aClass.Create(aOwner) as CustomDataRows.TCustomDataRow;
				aParent.AddChild(ChildRow);
				ChildRow.Read(aRows[I], aClass);
			}
		}
		
		/// <summary>
		/// Loads this row's own fields first, then builds its children; every descendant is created
		/// as aClass.
		/// </summary>
		public void Read(IXMLDataRowType XMLDataRow, CustomDataRows.TCustomDataRow.TCustomDataRowClass aClass)
		{
			DoRead(XMLDataRow);
			ReadChildren(TCustomDataRowClass.Instance, RowManager, this, aClass, XMLDataRow.DataRows);
		}
		
		/// <summary>
		/// Each child writes into a new element appended to DataRows, so the XML keeps the children
		/// in their current order.
		/// </summary>
		public void Write(IXMLDataRowType XMLDataRow, [In] AccountRowManagerTypes.TDataRowManagerStates State)
		{
			DoWrite(XMLDataRow, State);
			for (int I = 0, stop = ChildCount - 1; I <= stop; I++)
			{
				((TCustomDataRow)get_Children(I)).Write(XMLDataRow.DataRows.Add(), State);
			}
		}
		
		/// <summary>
		/// Chooses the row that would become a parent: a zone below rzAsChild checks this row's
		/// Parent (a sibling insert), and rzAsChild checks this row itself. With any other zone, or
		/// with no parent, nothing is checked and the result is true. A sub row can never take
		/// children. When the parent has no children yet, the user picks the layout if UseSubRows
		/// is true, otherwise the owner becomes a header; cancelling refuses the insert. Example:
		/// adding a child to a leaf with UseSubRows false gives croOwnerAsHeader, clears the leaf's
		/// intervals and sets AsSubRow false. When children already exist, AsSubRow simply follows
		/// whether the first child is a sub row.
		/// </summary>
		public bool AllowToAddRow(AccountRowManagerTypes.TRowZone aZone, ref bool AsSubRow, bool UseSubRows)
		{
			bool Result = true;
			CustomDataRows.TCustomDataRow CheckRow = null;
			if (aZone < AccountRowManagerTypes.TRowZone.rzAsChild)
				CheckRow = (CustomDataRows.TCustomDataRow)Parent;
			else if (aZone == AccountRowManagerTypes.TRowZone.rzAsChild)
				CheckRow = this;
			if (CheckRow != null)
			{
				if (aZone == AccountRowManagerTypes.TRowZone.rzAsChild && CheckRow.IsSubRow)
					Result = false;
				else
				{
					if (!CheckRow.HasChildren())
					{
						ChildRowOptionFormUnit.TChildRowOptionForm.TChildRowOption ChildRowOption;
						if (UseSubRows)
							ChildRowOption = ChildRowOptionFormUnit.TChildRowOptionForm.Execute(ChildRowOptionFormUnit.TChildRowOptionForm.DefaultOptions);
						else
							ChildRowOption = ChildRowOptionFormUnit.TChildRowOptionForm.TChildRowOption.croOwnerAsHeader;
						if (ChildRowOption != ChildRowOptionFormUnit.TChildRowOptionForm.TChildRowOption.croCancel)
						{
							Result = true;
							CheckRow.ClearIntervals();
							AsSubRow = ChildRowOption == ChildRowOptionFormUnit.TChildRowOptionForm.TChildRowOption.croAddAsSubRow;
						}
						else
							Result = false;
					}
					else if (CheckRow.HasSubRows())
						AsSubRow = true;
					else
						AsSubRow = false;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// raoRow adds a rakRow copy to the row list, and raoSum adds a separate rakSum copy to
		/// each sum list that exists. No notification is sent.
		/// </summary>
		public virtual void AddRowAttribute(RowAttributeUnit.IRowAttribute aRowAttribute, RowAttributeUnit.TRowAttributeOptions Options)
		{
			if ((Options & RowAttributeUnit.TRowAttributeOptions.raoRow) != 0)
				FRowAttributes.Add(RowAttributeUnit.Units.RowAttributeUnit.CreateAttrCopy(aRowAttribute, AccountRowManagerTypes.TRowAttributeKind.rakRow));
			if ((Options & RowAttributeUnit.TRowAttributeOptions.raoSum) != 0)
			{
				if (FSumRowAttributes != null)
					FSumRowAttributes.Add(RowAttributeUnit.Units.RowAttributeUnit.CreateAttrCopy(aRowAttribute, AccountRowManagerTypes.TRowAttributeKind.rakSum));
				if (FTotalSumRowAttributes != null)
					FTotalSumRowAttributes.Add(RowAttributeUnit.Units.RowAttributeUnit.CreateAttrCopy(aRowAttribute, AccountRowManagerTypes.TRowAttributeKind.rakSum));
			}
		}
		
		/// <summary>
		/// Removes the id from every list that currently exists.
		/// </summary>
		public virtual void DeleteRowAttribute(string aRowAttributeId)
		{
			FRowAttributes.Delete(aRowAttributeId);
			if (FSumRowAttributes != null)
				FSumRowAttributes.Delete(aRowAttributeId);
			if (FTotalSumRowAttributes != null)
				FTotalSumRowAttributes.Delete(aRowAttributeId);
		}
		
		/// <summary>
		/// The result is the OR of all three lists' answers. Each list call sits to the left of the
		/// ||, so every existing sum list is validated even when Result is already true.
		/// </summary>
		public virtual bool ValidateRowAttribute([In] RowAttributeUnit.IRowAttribute aRowAttribute, [In] RowAttributeUnit.TRowAttributeOptions Options)
		{
			bool Result = FRowAttributes.ValidateRowAttribute(aRowAttribute, (Options & RowAttributeUnit.TRowAttributeOptions.raoRow) != 0, AccountRowManagerTypes.TRowAttributeKind.rakRow);
			if (FSumRowAttributes != null)
				Result = FSumRowAttributes.ValidateRowAttribute(aRowAttribute, (Options & RowAttributeUnit.TRowAttributeOptions.raoSum) != 0, AccountRowManagerTypes.TRowAttributeKind.rakSum) || Result;
			if (FTotalSumRowAttributes != null)
				Result = FTotalSumRowAttributes.ValidateRowAttribute(aRowAttribute, (Options & RowAttributeUnit.TRowAttributeOptions.raoSum) != 0, AccountRowManagerTypes.TRowAttributeKind.rakSum) || Result;
			return Result;
		}
		
		/// <summary>
		/// Walks the row, sum and total-sum lists in that order and stops at the first false
		/// result.
		/// </summary>
		public virtual bool IterateAttributes([In] string aId, [In] RowAttributeUnit.TIterateAttributeCallback Proc, [In] object Data)
		{
			bool Result = FRowAttributes.IterateAttributes(this, aId, Proc, Data);
			if (Result && FSumRowAttributes != null)
				Result = FSumRowAttributes.IterateAttributes(this, aId, Proc, Data);
			if (Result && FTotalSumRowAttributes != null)
				Result = FTotalSumRowAttributes.IterateAttributes(this, aId, Proc, Data);
			return Result;
		}
		
		/// <summary>
		/// A leaf row allows accounts; a row with children allows them only when its first child is
		/// a sub row.
		/// </summary>
		public bool AccountsAllowed()
		{
			bool Result;
			if (HasChildren())
				Result = HasSubRows();
			else
				Result = true;
			return Result;
		}
		
		public bool HasSubRows()
		{
			return FirstSubRow() != null;
		}
		
		/// <summary>
		/// Only child 0 is inspected, so a sub row at any other position still gives null.
		/// </summary>
		public CustomDataRows.TCustomDataRow FirstSubRow()
		{
			CustomDataRows.TCustomDataRow Result;
			if (HasChildren())
			{
				Result = (CustomDataRows.TCustomDataRow)get_Children(0);
				if (!Result.IsSubRow)
					Result = null;
			}
			else
				Result = null;
			return Result;
		}
		
		/// <summary>
		/// Always writes with the drmsSaveAsTemplate state; descendants are included only when the
		/// flag in _Self is set, each under a new DataRows element.
		/// </summary>
		private static void AddRow([In] ref _LocalClasses2 _Self, TCustomDataRow aRow, IXMLDataRowType aXmlRow)
		{
			aRow.DoWrite(aXmlRow, AccountRowManagerTypes.TDataRowManagerStates.drmsSaveAsTemplate);
			if (_Self.aIncludeChildren)
				for (int I = 0, stop = aRow.ChildCount - 1; I <= stop; I++)
				{
					AddRow(ref _Self, (TCustomDataRow)(aRow.get_Children(I)), aXmlRow.DataRows.Add());
				}
		}
		
		/// <summary>
		/// Builds an in-memory document with a "datarow" root, binds it to the data-row type,
		/// writes this row into it and returns the saved text; the stream is freed even if saving
		/// throws.
		/// </summary>
		public string RowToXml(bool aIncludeChildren)
		{
			_LocalClasses2 _Self = new _LocalClasses2();
			_Self.aIncludeChildren = aIncludeChildren;
			Borland.Vcl.IXMLDocument XmlDoc = new Borland.Vcl.TXMLDocument(null);
			XmlDoc.SetActive(true);
			XmlDoc.AddChild("datarow");
			IXMLDataRowType XMLDataRow = (IXMLDataRowType)(XmlDoc.GetDocBinding("datarow", typeof(AccountRowManagerXml.TXMLDataRowType), ""));
			AddRow(ref _Self, this, XMLDataRow);
			TStringStream DataStream = new TStringStream("");
			try
			{
				XmlDoc.SaveToStream(DataStream);
				return DataStream.DataString;
			}
			finally
			{
				DataStream.Free();
			}
		}
		
		/// <summary>
		/// Parses the text with the encoding left for the loader to detect and returns the binding
		/// for its "datarow" root; the stream is freed once loading has finished.
		/// </summary>
		public static AccountRowManagerXml.IXMLDataRowType CreateRowFromXml([In] string XmlDoc)
		{
			TStringStream DataStream = new TStringStream(XmlDoc);
			try
			{
				Borland.Vcl.IXMLDocument DataDoc = new TXMLDocument(null);
				DataDoc.LoadFromStream(DataStream, Borland.Vcl.TXMLEncodingType.xetUnknown);
				return (AccountRowManagerXml.IXMLDataRowType)(DataDoc.GetDocBinding("datarow", typeof(AccountRowManagerXml.TXMLDataRowType), ""));
			}
			finally
			{
				DataStream.Free();
			}
		}
		
		/// <summary>
		/// Setting ID assigns the field directly and sends no notification; SumId and TotalSumId
		/// change with it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string ID
		{
			get
			{
				return FId;
			}
			set
			{
				FId = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public string SumId
		{
			get
			{
				return GetSumId();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public string TotalSumId
		{
			get
			{
				return GetTotalSumId();
			}
		}
		/// <summary>
		/// Per-language caption indexer, exposed under the name Caption; it reads and writes
		/// through GetCaption and SetCaption.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Caption")]
		[System.ComponentModel.Browsable(false)]
		public string this[[In] string Language]
		{
			get
			{
				return GetCaption(Language);
			}
			[param: In]
			set
			{
				SetCaption(Language, value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool HasSum
		{
			get
			{
				return FHasSum;
			}
			[param: In]
			set
			{
				SetHasSum(value);
			}
		}
		/// <summary>
		/// Indexed accessor pair for the sum caption of one language; get_TotalSumCaption and
		/// set_TotalSumCaption below follow the same pattern.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string get_SumCaption([In] string Language)
		{
			return GetSumCaption(Language);
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_SumCaption([In] string Language, [In] string Value)
		{
			SetSumCaption(Language, Value);
		}
		/// <summary>
		/// Can be null while HasSum is false; the getter returns the live list, not a copy.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public RowAttributeUnit.TRowAttributeList SumRowAttributes
		{
			get
			{
				return FSumRowAttributes;
			}
			[param: In]
			set
			{
				SetSumRowAttributes(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool HasTotalSum
		{
			get
			{
				return FHasTotalSum;
			}
			[param: In]
			set
			{
				SetHasTotalSum(value);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public string get_TotalSumCaption([In] string Language)
		{
			return GetTotalSumCaption(Language);
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_TotalSumCaption([In] string Language, [In] string Value)
		{
			SetTotalSumCaption(Language, Value);
		}
		[System.ComponentModel.Browsable(false)]
		public RowAttributeUnit.TRowAttributeList TotalSumRowAttributes
		{
			get
			{
				return FTotalSumRowAttributes;
			}
			[param: In]
			set
			{
				SetTotalSumRowAttributes(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public RowAttributeUnit.TRowAttributeList RowAttributes
		{
			get
			{
				return FRowAttributes;
			}
			[param: In]
			set
			{
				SetRowAttributes(value);
			}
		}
		/// <summary>
		/// Assigned without notification; AllowToAddRow, FirstSubRow and DoWrite read it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool IsSubRow
		{
			get
			{
				return FIsSubRow;
			}
			set
			{
				FIsSubRow = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool Destroying
		{
			get
			{
				return FDestroying;
			}
		}
		
		/// <summary>
		/// Forces the static constructor of the CustomDataRows unit class to run before this type
		/// is used.
		/// </summary>
		static TCustomDataRow()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
		}

        /// <summary>
        /// Carries the language into the static DeleteLanguageInStrings helper.
        /// </summary>
        public struct _LocalClasses1
        {
            public string aLanguage;
        }

        /// <summary>
        /// Carries the include-children flag through the recursive AddRow calls.
        /// </summary>
        public struct _LocalClasses2
        {
            public bool aIncludeChildren;
        }
	}
}
