/*
 * Manages a tree of custom data rows and keeps one shared set of state for all of them: the row
 * attributes in use, their metadata, languages, round rows and the net profit/loss row. When the
 * manager changes, it informs the rows, and it announces each change to registered observers as a
 * TRowManagerCommand through DoNotify. DoNotify stays quiet once destruction starts, except for
 * rmcDestroying. Read loads the whole state from XML: it checks the version, clears the tree,
 * calls the virtual DoRead and then resolves row references by ID. Write goes the other way, and
 * SaveFile and SaveStream call it. Subclasses supply CreateRow and may override the interval and
 * value-column hooks.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace CustomDataRows
{
	public abstract partial class TCustomDataRowManager: RowUnit.TRowManager
	{
		/// <summary>
		/// Registers the new manager in the shared AllRowManagers list before anything else. The
		/// round-row list does not own its rows, and SameRoundRow starts out true.
		/// </summary>
		public TCustomDataRowManager() : base()
		{
			CustomDataRows.Units.CustomDataRows.AllRowManagers.Add(this);
			FEventObserver = new TCDREventObserver();
			FRoundRows = new TObjectList(false);
			FSameRoundRow = true;
			FUsedRowAttributes = new RowAttributeUnit.TRowAttributeList();
			// Hooking the attribute list and the metadata list lets them ask the manager for
			// itself (the racGetRowManager and ramdcGetRowManager commands) and forward attribute
			// changes to observers.
			FUsedRowAttributes.OnNotify += UsedRowAttributeNotify;
			FLanguages = new TStringList();
			FRowAttributesMetaData = new RowAttributeUnit.TRowAttributeMetaDataList();
			FRowAttributesMetaData.OnNotify += RowAttributeMetaDataNotifier;
			FAttributeMenuItems = new AttributeMenuItems.TAttributeMenuItemList();
			FAttributeMenuItems.GetAllRegistredMenuItems();
		}
		
		public override void Destroy()
		{
			object Temp;
			
			// Disposed_ makes a second Destroy call do nothing.
			if (!Disposed_)
			{
				// The visual managers go first (rmcDestroying frees them), so none of them is told of
				// the rows' freeing below; from here on only rmcDestroying reaches the observers.
				FState |= AccountRowManagerTypes.TDataRowManagerStates.drmsDestroying;
				DoNotify(TRowManagerCommand.rmcDestroying, this);
				CustomDataRows.Units.CustomDataRows.AllRowManagers.Remove(this);
				DeleteRoot();
				// Each field goes through the object variable Temp because FreeAndNil needs an
				// untyped ref. After this, every owned field is null, which is why RemoveObserver
				// guards FEventObserver with the null-conditional operator.
				Temp = FAttributeMenuItems;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
				FAttributeMenuItems = Temp as AttributeMenuItems.TAttributeMenuItemList;
				Temp = FRowAttributesMetaData;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
				FRowAttributesMetaData = Temp as RowAttributeUnit.TRowAttributeMetaDataList;
				Temp = FLanguages;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
				FLanguages = Temp as TStringList;
				Temp = FUsedRowAttributes;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
				FUsedRowAttributes = Temp as RowAttributeUnit.TRowAttributeList;
				Temp = FEventObserver;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
				FEventObserver = Temp as TCDREventObserver;
				Temp = FRoundRows;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
				FRoundRows = Temp as TObjectList;
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Returns a snapshot of every live manager. The caller owns the new list, and later
		/// construction or destruction of managers does not change it.
		/// </summary>
		public static TList GetAllDataRowManagers(TCustomDataRowManager.u Self)
		{
			TList Result;
			
			// Copy the list so nobody will mess it up.
			Result = new TList();
			Result.Assign(CustomDataRows.Units.CustomDataRows.AllRowManagers, TListAssignOp.laCopy, null);
			return Result;
		}
		
		/// <summary>
		/// The list fills only through observers that answer rmcGetRowManagers by adding
		/// themselves. With no such observer the list comes back empty.
		/// </summary>
		public TList GetAllVisualRowManagers()
		{
			TList Result;
			
			Result = new TList();
			DoNotify(TRowManagerCommand.rmcGetRowManagers, Result);
			return Result;
		}
		
		/// <summary>
		/// Reading an index past the end grows the list, so new slots hold null. For example,
		/// YearIndex 3 with Count 1 makes Count 4. While UseRoundRow is false the result is always
		/// null, even when a row is stored.
		/// </summary>
		internal TCustomDataRow GetRoundRow([In] int YearIndex)
		{
			TCustomDataRow Result;
			
			if (YearIndex >= FRoundRows.Count)
				FRoundRows.Count = YearIndex+1;
			
			if (FUseRoundRow)
				Result = (TCustomDataRow)FRoundRows[YearIndex];
			else
				Result = null;
			return Result;
		}
		
		/// <summary>
		/// Grows the list like GetRoundRow. It notifies only when the stored reference actually
		/// changes.
		/// </summary>
		internal void SetRoundRow([In] int YearIndex, [In] TCustomDataRow Value)
		{
			if (YearIndex >= FRoundRows.Count)
				FRoundRows.Count = YearIndex+1;
			
			if (!object.Equals(FRoundRows[YearIndex], Value))
			{
				FRoundRows[YearIndex] = Value;
				DoNotify(TRowManagerCommand.rmcRoundRowChanged, null);
			}
		}
		
		internal void SetUseRoundRow([In] bool Value)
		{
			if (FUseRoundRow != Value)
			{
				FUseRoundRow = Value;
				DoNotify(TRowManagerCommand.rmcRoundRowChanged, null);
			}
		}
		
		internal void SetSameRoundRow([In] bool Value)
		{
			int Count;
			int I;
			TList Ref;
			
			if (FSameRoundRow != Value)
			{
				if (Value)
				{
					// If we should have the same round row in all columns we
					// set the round row count to 1. We leave the old round rows
					// as they are since we want to keep the data.
					FRoundRows.Count = 1;
				}
				else
				{
					// If we should have different round rows we set the round
					// row count to equal to the value column count.
					// We also fill the round rows so that they are all the same.
					FRoundRows.Count = ValueColumnCount;
					// Starts at 1 so that slot 0 becomes the value for every column. With
					// ValueColumnCount 3, [A] becomes [A,A,A].
					for (I = 1, Ref = FRoundRows, Count = Ref.Count - 1; I <= Count; I++)
						FRoundRows[I] = FRoundRows[0];
				}
				
				FSameRoundRow = Value;
				DoNotify(TRowManagerCommand.rmcRoundRowChanged, null);
			}
		}
		
		/// <summary>
		/// Observers receive the new row, or null, as the notification data.
		/// </summary>
		internal void SetYearNetProfitLossRow([In] TCustomDataRow Value)
		{
			if (!object.Equals(FYearNetProfitLossRow, Value))
			{
				FYearNetProfitLossRow = Value;
				DoNotify(TRowManagerCommand.rmcYearNetProfitLossRowChanged, FYearNetProfitLossRow);
			}
		}
		
		internal bool GetNotifyOn()
		{
			return FNotifyOnCounter == 0;
		}
		
		/// <summary>
		/// Works as a nesting counter. Each false increments it, and each true decrements it but
		/// never below 0. Two offs followed by one on leave the counter at 1, so NotifyOn still
		/// reads false.
		/// </summary>
		internal void SetNotifyOn([In] bool Value)
		{
			if (Value)
				FNotifyOnCounter = Borland.Vcl.Units.Math.MaxIntValue(new int[] {FNotifyOnCounter-1, 0});
			else
				FNotifyOnCounter++;
		}
		
		/// <summary>
		/// Always returns 0. It answers only racGetRowManager and ignores every other command.
		/// </summary>
		internal int UsedRowAttributeNotify([In] RowAttributeUnit.IRowAttribute Sender, RowAttributeUnit.TRowAttributeCommand Command, ref object Data)
		{
			int Result;
			
			Result = 0;
			if (Command == RowAttributeUnit.TRowAttributeCommand.racGetRowManager)
				Data = this;
			return Result;
		}
		
		/// <summary>
		/// Always returns 0. Commands without a case here are ignored.
		/// </summary>
		internal int RowAttributeMetaDataNotifier([In] RowAttributeUnit.IRowAttributeMetaData Sender, RowAttributeUnit.TRowAttributeMetaDataCommand Command, ref object Data)
		{
			int Result;
			
			Result = 0;
			switch (Command)
			{
				case RowAttributeUnit.TRowAttributeMetaDataCommand.ramdcAttributeChanged:
					DoNotify(TRowManagerCommand.rmcRowAttributeChanged, null);
					break;
				case RowAttributeUnit.TRowAttributeMetaDataCommand.ramdcGetRowManager:
					Data = this;
					break;
				case RowAttributeUnit.TRowAttributeMetaDataCommand.ramdcUpdateColumns:
					// Currently used for the tax manager because there we
					// introduce differences between metadata.
					DoNotify(TRowManagerCommand.rmcUpdateMetadataColumns, null);
					break;
			}
			return Result;
		}
		
		internal void SetUseYearNetProfitLossRow([In] bool Value)
		{
			if (FUseYearNetProfitLossRow != Value)
			{
				FUseYearNetProfitLossRow = Value;
				// Switching off while a row is set clears the row through the property setter,
				// which sends the notification. Every other change notifies directly, so observers
				// see exactly one rmcYearNetProfitLossRowChanged.
				if ((!FUseYearNetProfitLossRow) && (FYearNetProfitLossRow != null))
					YearNetProfitLossRow = null;
				else
					DoNotify(TRowManagerCommand.rmcYearNetProfitLossRowChanged, FYearNetProfitLossRow);
			}
		}
		
		/// <summary>
		/// Notifies even when the value is unchanged.
		/// </summary>
		internal void SetChanged([In] bool Value)
		{
			FChanged = Value;
			DoNotify(TRowManagerCommand.rmcDataChanged, this);
		}
		
		/// <summary>
		/// Checks each used attribute against every row in tree order. It sends one
		/// rmcRowAttributeChanged per attribute for which at least one row reported a change.
		/// </summary>
		internal void ValidateRowAttributes()
		{
			int I;
			int Count;
			RowUnit.TRow Row;
			bool AnyChanged;
			RowAttributeUnit.TRowAttributeOptions Options;
			RowAttributeUnit.IRowAttribute aRowAttribute;
			
			for (I = 0, Count = FUsedRowAttributes.Count - 1; I <= Count; I++)
			{
				aRowAttribute = FUsedRowAttributes[I];
				Options = aRowAttribute.GetOptions();
				AnyChanged = false;
				for (Row = GetNextRow(null); Row != null; Row = GetNextRow(Row))
					AnyChanged = ((TCustomDataRow)Row).ValidateRowAttribute(aRowAttribute, Options) | AnyChanged;
				if (AnyChanged)
					DoNotify(TRowManagerCommand.rmcRowAttributeChanged, this);
			}
		}
		
		internal int GetRoundRowCount()
		{
			return FRoundRows.Count;
		}
		
		public void AddObserver(TRowManagerNotification aNotifier)
		{
			FEventObserver.Add(aNotifier);
		}
		
		public void RemoveObserver(TRowManagerNotification aNotifier)
		{
			FEventObserver?.Remove(aNotifier); // a manager already freed keeps no observers
		}
		
		/// <summary>
		/// Once the base class has handled the change, this keeps round-row slots and row observers
		/// in step. Deletions that happen while the manager is destroying are skipped entirely.
		/// </summary>
		protected internal override void RowChanged(RowUnit.TRowCommand Command, RowUnit.TRow aRow)
		{
			int I;
			int Count;
			bool Changed;
			
			base.RowChanged(Command, aRow);
			if ((Command != RowUnit.TRowCommand.rcDelete) || !((State & AccountRowManagerTypes.TDataRowManagerStates.drmsDestroying) != 0))
			{
				if (Command == RowUnit.TRowCommand.rcDelete)
				{
					Changed = false;
					// The same row can fill several slots, for instance after
					// SetSameRoundRow(false) copied slot 0. Every matching slot is cleared, and
					// only one notification is sent.
					for (I = 0, Count = RoundRowCount - 1; I <= Count; I++)
					{
						if (object.Equals(FRoundRows[I], aRow))
						{
							FRoundRows[I] = null;
							Changed = true;
						}
					}
					if (Changed)
						DoNotify(TRowManagerCommand.rmcRoundRowChanged, null);
				}
				
				if (aRow is TCustomDataRow)
				{
					if (Command == RowUnit.TRowCommand.rcDelete)
						((TCustomDataRow)aRow).NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccRemoved, aRow);
					else if (Command == RowUnit.TRowCommand.rcAdd)
					{
						if (aRow.Parent != null)
							((TCustomDataRow)aRow.Parent).NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChildAdded, aRow);
					}
				}
			}
		}
		
		/// <summary>
		/// BeginUpdate and EndUpdate only broadcast commands; any nesting or deferral is up to the
		/// observers. DeleteRow, MoveRow, Read and NewFinancialYear bracket their work with this
		/// pair.
		/// </summary>
		public virtual void BeginUpdate()
		{
			DoNotify(TRowManagerCommand.rmcBeginUpdate, null);
		}
		
		public virtual void EndUpdate()
		{
			DoNotify(TRowManagerCommand.rmcEndUpdate, null);
		}
		
		/// <summary>
		/// Nesting counter. rmcDoRebuild fires only when the last StartRebuilds brings the count
		/// back to 0, and StartRebuilds calls without a matching stop are ignored.
		/// </summary>
		public void StopRebuilds()
		{
			FRebuildsCount ++;
		}
		
		public void StartRebuilds()
		{
			if (FRebuildsCount > 0)
			{
				FRebuildsCount --;
				if (FRebuildsCount == 0)
					DoNotify(TRowManagerCommand.rmcDoRebuild, null);
			}
		}
		
		public bool OkToRebuild()
		{
			return FRebuildsCount == 0;
		}
		
		/// <summary>
		/// Returns null when aCurrentRow refuses the addition. AllowToAddRow can also set Handled,
		/// and the new row's IsSubRow is taken from it. With no current row, the new row is
		/// appended under Root.
		/// </summary>
		public TCustomDataRow AddRow(TCustomDataRow aCurrentRow, AccountRowManagerTypes.TRowZone aZone, bool UseSubRows, [In] [Optional] AccountRowManagerXml.IXMLDataRowType DefaultData)
		{
			TCustomDataRow Result;
			bool Handled = false;
			
			if ((aCurrentRow != null) && !aCurrentRow.AllowToAddRow(aZone, ref Handled, UseSubRows))
				return null;
			else
			{
				Result = CreateRow();
				if (Result != null)
				{
					if (DefaultData != null)
					{
						string OldID = Result.ID;
						// DoRead overwrites the freshly generated ID, so the old ID is put back to
						// keep IDs unique. In this branch the used attributes are not added,
						// because the row takes its attributes from DefaultData instead.
						Result.DoRead(DefaultData);
						Result.FId = OldID;
					}
					else
					AddUsedAttributes(Result);
					Result.IsSubRow = Handled;
					if (aCurrentRow == null)
						Root.AddChild(Result);
					else
					switch (aZone)
					{
						case AccountRowManagerTypes.TRowZone.rzBefore:
							aCurrentRow.InsertBefore(Result);
							break;
						case AccountRowManagerTypes.TRowZone.rzAfter:
							aCurrentRow.InsertAfter(Result);
							break;
						case AccountRowManagerTypes.TRowZone.rzAsChild:
							aCurrentRow.AddChild(Result);
							break;
					}
				}
				return Result;
			}
		}
		
		public void DeleteRow(TCustomDataRow aRow)
		{
			BeginUpdate();
			try
			{
				aRow.Delete();
			}
			finally
			{
				EndUpdate();
			}
		}
		
		/// <summary>
		/// Linear search in GetNextRow order with ordinal, case-sensitive comparison. When no row
		/// matches, the loop runs out and returns null.
		/// </summary>
		public TCustomDataRow FindRow(string aId)
		{
			TCustomDataRow Result;
			
			for (Result = (TCustomDataRow)GetNextRow(null); Result != null; Result = (TCustomDataRow)GetNextRow(Result))
			{
				if (String.CompareOrdinal(Result.ID, aId) == 0)
					break;
			}
			return Result;
		}
		
		/// <summary>
		/// Results follow tree order, not the order of aIds. Each row appears at most once even if
		/// its ID is listed twice. The list does not own the rows.
		/// </summary>
		public TObjectList FindRows(TStrings aIds)
		{
			TCustomDataRow Row;
			TObjectList Result;
			
			Result = new TObjectList(false);
			for (Row = (TCustomDataRow)GetNextRow(null); Row != null; Row = (TCustomDataRow)GetNextRow(Row))
			{
				if (aIds.IndexOf(Row.ID) != -1)
					Result.Add(Row);
			}
			return Result;
		}
		
		/// <summary>
		/// Appends one caption per matching row, in tree order. Freeing Rows releases only the
		/// list, because FindRows made it non-owning.
		/// </summary>
		public void GetRowCaptions(TStrings aIds, string aLanguage, TStrings CaptionList)
		{
			int I;
			int Count;
			TObjectList Rows;
			
			Rows = FindRows(aIds);
			for (I = 0, Count = Rows.Count - 1; I <= Count; I++)
			{
				CaptionList.Add(((TCustomDataRow)Rows[I])[aLanguage]);
			}
			Rows.Free();
		}
		
		public void MoveRow(TCustomDataRow aSourceRow, TCustomDataRow aDestRow, RowUnit.TRMAttachMode aAttachMode)
		{
			BeginUpdate();
			try
			{
				// After the move, observers are told about both the removal and the addition under
				// the moved row's new parent.
				aSourceRow.MoveTo(aDestRow, aAttachMode);
				aSourceRow.NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccRemoved, aSourceRow);
				if (aSourceRow.Parent != null)
					((TCustomDataRow)aSourceRow.Parent).NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChildAdded, aSourceRow);
			}
			finally
			{
				EndUpdate();
			}
		}
		
		/// <summary>
		/// An attribute whose ID is already in use is silently ignored. Otherwise the options must
		/// include raoAllRows or raoShowInColumns, or an exception is thrown. The manager stores
		/// its own copy of the attribute, with kind rakUnknown.
		/// </summary>
		public void AddRowAttribute(RowAttributeUnit.IRowAttribute aRowAttribute)
		{
			RowAttributeUnit.TRowAttributeOptions Options;
			RowUnit.TRow Row;
			
			if (FUsedRowAttributes.ContainsId(aRowAttribute.GetId()) == null)
			{
				Options = aRowAttribute.GetOptions();
				if ((Options & RowAttributeUnit.TRowAttributeOptions.raoAllRows) != 0
						|| (Options & RowAttributeUnit.TRowAttributeOptions.raoShowInColumns) != 0)
				{
					FUsedRowAttributes.Add(RowAttributeUnit.Units.RowAttributeUnit.CreateAttrCopy(aRowAttribute, AccountRowManagerTypes.TRowAttributeKind.rakUnknown));
					
					{
						RowAttributeUnit.IRowAttributeMetaData aRowAttributeMetaData = FRowAttributesMetaData[aRowAttribute.GetId()];
						// Metadata that already exists under this ID is kept, for example metadata
						// loaded by DoRead.
						if (aRowAttributeMetaData == null)
						{
							RowAttributeUnit.IRowAttributeMetaData NewMetaData = aRowAttribute.NewMetaData();
							if (NewMetaData != null)
								FRowAttributesMetaData.AddMetaData(NewMetaData);
						}
					}
					
					
					// Only raoAllRows attributes are pushed onto the existing rows. An attribute
					// with only raoShowInColumns is merely registered, and later rows receive it
					// through AddUsedAttributes.
					if ((Options & RowAttributeUnit.TRowAttributeOptions.raoAllRows) != 0)
					{
						for (Row = GetNextRow(null); Row != null; Row = GetNextRow(Row))
						{
							((TCustomDataRow)Row).AddRowAttribute(aRowAttribute, Options);
							
						}
					}
					
					DoNotify(TRowManagerCommand.rmcRowAttributeAdded, this);
				}
				else
				{
					throw new Exception("TCustomDataRowManager.AddRowAttribute called with an RowAttribute without raoAllRows or raoShowInColumns in options");
				}
			}
		}
		
		/// <summary>
		/// Clears the ID from every row and from the metadata even when it is not in the used list.
		/// </summary>
		public void DeleteRowAttribute(string aId)
		{
			TCustomDataRow row;
			SimpleObjects.TStringObject Data;
			RowAttributeUnit.IRowAttribute aRowAttribute;
			
			// Delete it from all rows.
			for (row = (TCustomDataRow)GetNextRow(null); row != null; row = (TCustomDataRow)GetNextRow(row))
				row.DeleteRowAttribute(aId);
			aRowAttribute = FUsedRowAttributes.ContainsId(aId);
			if (aRowAttribute != null)
				FUsedRowAttributes.Remove(aRowAttribute);
			FRowAttributesMetaData.DeleteMetaData(aId);
			// The TStringObject is freed right after DoNotify, so observers must copy the ID
			// rather than keep the object.
			Data = new SimpleObjects.TStringObject(aRowAttribute != null ? aRowAttribute.GetId() : aId);
			DoNotify(TRowManagerCommand.rmcRowAttributeDeleted, Data);
			Data.Free();
		}
		
		/// <summary>
		/// Gives a row every used attribute together with that attribute's own options. AddRow
		/// calls this for rows created without default data.
		/// </summary>
		public void AddUsedAttributes(TCustomDataRow aRow)
		{
			int I;
			int Last;
			RowAttributeUnit.IRowAttribute aRowAttribute;
			
			for (I = 0, Last = UsedRowAttributes.Count - 1; I <= Last; I++)
			{
				aRowAttribute = UsedRowAttributes[I];
				aRow.AddRowAttribute(aRowAttribute, aRowAttribute.GetOptions());
			}
		}
		
		public void DoSummationNotification(object Data)
		{
			DoNotify(TRowManagerCommand.rmcSummation, Data);
		}
		
		/// <summary>
		/// With no StartRow, iteration starts at Root and covers the whole tree.
		/// </summary>
		public void IterateAttributes([In] string aId, [In] RowAttributeUnit.TIterateAttributeCallback Proc, [In] object Data, [Optional] [DefaultParameterValue(null)] TCustomDataRow StartRow)
		{
			if (StartRow == null)
				StartRow = (TCustomDataRow)(Root);
			DoIterateAttributes(aId, Proc, Data, StartRow);
		}
		
		public void AddLanguage([In] string aLanguage)
		{
			TCustomDataRow Row;
			
			if (FLanguages.IndexOf(aLanguage) == -1)
			{
				FLanguages.Add(aLanguage);
				for (Row = (TCustomDataRow)GetNextRow(null); Row != null; Row = (TCustomDataRow)GetNextRow(Row))
				{
					Row.AddLanguage(aLanguage);
				}
			}
		}
		
		public void DeleteLanguage([In] string aLanguage)
		{
			TCustomDataRow Row;
			
			if (FLanguages.IndexOf(aLanguage) != -1)
			{
				FLanguages.Delete(FLanguages.IndexOf(aLanguage));
				for (Row = (TCustomDataRow)GetNextRow(null); Row != null; Row = (TCustomDataRow)GetNextRow(Row))
				{
					Row.DeleteLanguage(aLanguage);
				}
			}
		}
		
		/// <summary>
		/// Visits rows depth first, each row before its children, and stops everywhere as soon as a
		/// callback pass returns false. If the first child returns false, its siblings and their
		/// subtrees are never visited, and false comes back to the caller.
		/// </summary>
		internal bool DoIterateAttributes([In] string aId, [In] RowAttributeUnit.TIterateAttributeCallback Proc, [In] object Data, TCustomDataRow StartRow)
		{
			bool Result;
			int I;
			
			Result = StartRow.IterateAttributes(aId, Proc, Data);
			for (I = 0; (Result && (I < StartRow.ChildCount)); I++)
			{
				Result = DoIterateAttributes(aId, Proc, Data, (TCustomDataRow)(StartRow.get_Children(I)));
			}
			return Result;
		}
		
		protected internal void DoNotify(TRowManagerCommand Command, object Data)
		{
			if ((State & AccountRowManagerTypes.TDataRowManagerStates.drmsDestroying) == 0 || Command == TRowManagerCommand.rmcDestroying)
				FEventObserver.DoEvent(new object[] {Command, Data});
		}
		
		
		/// <summary>
		/// The used attributes are cleared before reading so that attributes from a previous
		/// template do not survive. The languages are read from a comma-separated list.
		/// </summary>
		protected internal virtual void DoRead(AccountRowManagerXml.IXMLDataRowManagerType XMLDataRowManager)
		{
			FUsedRowAttributes.Clear();
			FCaption = XMLDataRowManager.Caption;
			FKind = XMLDataRowManager.AccountRowManagerKind;
			FLanguages.CommaText = XMLDataRowManager.Languages;
			FRowAttributesMetaData.Read(XMLDataRowManager.AttributesMetaData);
			FUsedRowAttributes.Read(XMLDataRowManager.UsedRowAttribute);
			FAttributeMenuItems.Read(XMLDataRowManager.AttributeMenuItems);
			FUseRoundRow = XMLDataRowManager.UseRoundRow;
			FDefaultSettingsXml = XMLDataRowManager.DefaultVisualSettings.GetXML();
		}
		
		/// <summary>
		/// Kind receives the class-level RM kind, and AccountRowManagerKind receives the manager's
		/// own Kind.
		/// </summary>
		protected internal virtual void DoWrite(AccountRowManagerXml.IXMLDataRowManagerType XMLDataRowManager)
		{
			IXMLDocument TempDoc;
			IDOMNode IDOM;
			
			XMLDataRowManager.Caption = FCaption;
			XMLDataRowManager.Kind = (TObjectHelper.ClassType(this) as TCustomDataRowManager.u).GetRMKind();
			XMLDataRowManager.AccountRowManagerKind = Kind;
			FUsedRowAttributes.Write(XMLDataRowManager.UsedRowAttribute, State, true);
			XMLDataRowManager.Languages = FLanguages.CommaText;
			FRowAttributesMetaData.Write(XMLDataRowManager.AttributesMetaData);
			FAttributeMenuItems.Write(XMLDataRowManager.AttributeMenuItems);
			XMLDataRowManager.UseRoundRow = FUseRoundRow;
			// The default-settings XML is parsed into a temporary document and deep-copied into
			// the target with importNode, because the DOM does not let a node from another
			// document be appended directly.
			TempDoc = new TXMLDocument(null);
			TempDoc.GetXML().Text = DefaultSettingsXml;
			TempDoc.SetActive(true);
			IDOM = XMLDataRowManager.GetOwnerDocument().GetDOMDocument().importNode(TempDoc.GetDocumentElement().GetDOMNode(), true);
			XMLDataRowManager.GetChildNodes().Add(((IXMLNodeAccess)XMLDataRowManager).CreateChildNode(IDOM));
			TempDoc = null;
		}
		
		
		/// <summary>
		/// Base hooks. A null result and an empty restore mean that KeepIntervals has no effect
		/// unless a subclass overrides both.
		/// </summary>
		protected internal virtual TObjectList SaveIntervals()
		{
			return null;
		}
		
		protected internal virtual void RestoreIntervals(TObjectList List)
		{
		}
		
		// Called when a new row i added.
		protected internal abstract TCustomDataRow CreateRow();
		
		protected internal virtual int GetValueColumnCount()
		{
			return FValueColumnCount;
		}
		
		protected internal virtual void SetValueColumnCount([In] int Value)
		{
			FValueColumnCount = Value;
		}
		
		public void SelectYearNetProfitLossRow([In] string Value)
		{
			YearNetProfitLossRow = FindRow(Value);
		}
		
		/// <summary>
		/// KeepIntervals carries intervals across the reload through SaveIntervals and
		/// RestoreIntervals.
		/// </summary>
		public void LoadFile(string FileName, [Optional] [DefaultParameterValue(false)] bool KeepIntervals)
		{
			Read(AccountRowManagerXml.Units.AccountRowManagerXml.LoadDataRowManager(FileName), KeepIntervals);
		}
		
		public void LoadStream(TStream Stream, [Optional] [DefaultParameterValue(false)] bool KeepIntervals)
		{
			Read(AccountRowManagerXml.Units.AccountRowManagerXml.LoadDataRowManager(Stream), KeepIntervals);
		}
		
		/// <summary>
		/// Replaces the entire manager state with the XML contents. rmcReinitialize is sent only
		/// after EndUpdate, and only if no exception occurred.
		/// </summary>
		public void Read(AccountRowManagerXml.IXMLDataRowManagerType XMLDataRowManager, bool KeepIntervals)
		{
			TObjectList Intervals;
			TStringList RoundRow;
			int I;
			int Count;
			
			Intervals = null;
			BeginUpdate();
			try
			{
				// Accepts versions from "1.3" to "1.7" by ordinal string comparison. For example,
				// "1.5" passes, while "1.8" and "1.2" throw before anything is changed.
				if ((String.CompareOrdinal(XMLDataRowManager.XmlVersion, "1.7") > 0))
					throw new Exception(AccountRowManagerStrings.Units.AccountRowManagerStrings.NewerVersionTemplateError);
				if ((String.CompareOrdinal(XMLDataRowManager.XmlVersion, "1.3") < 0))
					throw new Exception(AccountRowManagerStrings.Units.AccountRowManagerStrings.ToOldVersionTemplateError);
		
				// Intervals have to be captured before DeleteRoot discards the rows that hold
				// them.
				if (KeepIntervals)
					Intervals = SaveIntervals();
				DoNotify(TRowManagerCommand.rmcBeforeRead, this);
				DeleteRoot();
				DoRead(XMLDataRowManager);
				// Round rows and the net profit/loss row are stored by row ID, so they can be
				// resolved only after DoRead has rebuilt the rows.
				FSameRoundRow = XMLDataRowManager.SameRoundRow;
				if (FSameRoundRow)
				{
					SelectRoundRow(0, XMLDataRowManager.RoundRow);
				}
				else
				{
					RoundRow = new TStringList();
					try
					{
						// StrictDelimiter splits only on commas, which keeps empty entries in
						// their positions. "A,,B" yields three entries, with an empty one for
						// column 1.
						RoundRow.StrictDelimiter = true;
						RoundRow.CommaText = XMLDataRowManager.RoundRow;
						for (I = 0, Count = RoundRow.Count - 1; I <= Count; I++)
							SelectRoundRow(I, RoundRow[I]);
					}
					finally
					{
						RoundRow.Free() ;
					}
				}
				FUseYearNetProfitLossRow = XMLDataRowManager.UseYearNetProfitLossRow;
				SelectYearNetProfitLossRow(XMLDataRowManager.YearNetProfitLossRow);
				ValidateRowAttributes();
				if (KeepIntervals)
					RestoreIntervals(Intervals);
			}
			finally
			{
				Intervals.Free();
				EndUpdate();
			}
			DoNotify(TRowManagerCommand.rmcReinitialize, this);
		}
		
		/// <summary>
		/// Writes version "1.7", the highest version Read accepts. UseIndent switches
		/// auto-indentation on and whitespace preservation off, or the reverse.
		/// </summary>
		public AccountRowManagerXml.IXMLDataRowManagerType Write([Optional] [DefaultParameterValue(false)] bool UseIndent)
		{
			AccountRowManagerXml.IXMLDataRowManagerType Result;
			int I;
			int Count;
			TStringList RoundRow;
			int JTo;
			TCustomDataRow Row;
		
			Result = AccountRowManagerXml.Units.AccountRowManagerXml.NewDataRowManager();
			if (UseIndent)
			{
				Result.GetOwnerDocument().SetOptions(Result.GetOwnerDocument().GetOptions() | TXMLDocOptions.doNodeAutoIndent);
				Result.GetOwnerDocument().SetParseOptions(Result.GetOwnerDocument().GetParseOptions() & ~TParseOptions.poPreserveWhiteSpace);
				((IDOMParseOptions)Result.GetOwnerDocument().GetDOMDocument()).preserveWhiteSpace = false;
			}
			else
			{
				Result.GetOwnerDocument().SetOptions(Result.GetOwnerDocument().GetOptions() & ~TXMLDocOptions.doNodeAutoIndent);
				Result.GetOwnerDocument().SetParseOptions(Result.GetOwnerDocument().GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
				((IDOMParseOptions)Result.GetOwnerDocument().GetDOMDocument()).preserveWhiteSpace = true;
			}
			Result.XmlVersion = "1.7";
			// Normally only Root needs to be saved, but if the rows
			// are updated without notification they might not be connected.
			for (I = 0, Count = Root.ChildCount-1; I <= Count; I++) {
				Row = (TCustomDataRow)Root.get_Children(I);
				Row.Write(Result.DataRows.Add(), State);
			}
			Result.SameRoundRow = SameRoundRow;
			// In same-round-row mode only slot 0 is saved, and an empty string means no round row.
			if (SameRoundRow)
			{
				if ((FRoundRows.Count > 0) && (FRoundRows[0] != null))
					Result.RoundRow = ((TCustomDataRow)(FRoundRows[0])).ID;
				else
				Result.RoundRow = "";
			}
			else
			{
				RoundRow = new TStringList();
				try
				{
					RoundRow.StrictDelimiter = true;
					for (I = 0, JTo = FRoundRows.Count-1; I <= JTo; I++)
					{
						// Null slots are written as empty entries so that column positions
						// survive. Rows A, null, B become "A,,B", which Read splits back the same
						// way.
						if (FRoundRows[I] != null)
							RoundRow.Add(((TCustomDataRow)(FRoundRows[I])).ID);
						else
						RoundRow.Add("");
					}
					Result.RoundRow = RoundRow.CommaText;
				}
				finally
				{
					RoundRow.Free() ;
				}
			}
			Result.UseYearNetProfitLossRow = FUseYearNetProfitLossRow;
			if (FUseYearNetProfitLossRow && (YearNetProfitLossRow != null))
				Result.YearNetProfitLossRow = YearNetProfitLossRow.ID;
			else
				Result.YearNetProfitLossRow = "";
			// The subclass hook DoWrite runs last, after all row and round-row data are in place.
			DoWrite(Result);
			return Result;
		}
		
		public void SaveFile(string FileName, bool UseIndent)
		{
			AccountRowManagerXml.IXMLDataRowManagerType Doc;
			
			Doc = Write(UseIndent);
			Doc.GetOwnerDocument().SaveToFile(FileName);
		}
		
		/// <summary>
		/// Stream output is always written without indentation.
		/// </summary>
		public void SaveStream(TStream Stream)
		{
			AccountRowManagerXml.IXMLDataRowManagerType Doc;
			
			Doc = Write(false);
			Doc.GetOwnerDocument().SaveToStream(Stream);
		}
		
		/// <summary>
		/// Moves the metadata, the round rows and every row into the next financial year. Root
		/// observers then get ccChildAdded so that views refresh.
		/// </summary>
		public void NewFinancialYear()
		{
			int I;
			TCustomDataRow Row;
			
			BeginUpdate();
			try
			{
				RowAttributesMetaData.NewFinancialYear();
				if (!SameRoundRow)
				{
					// Move the round rows one year
					for (I = FRoundRows.Count - 2; I >= 0; I--)
						FRoundRows[I+1] = FRoundRows[I];
				}
				
				// For all rows add NewFinancialYear.
				for (Row = (TCustomDataRow)GetNextRow(null); Row != null; Row = (TCustomDataRow)GetNextRow(Row))
				{
					Row.NewFinancialYear();
				}
				((TCustomDataRow)(Root)).NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChildAdded, Root);
				
			}
			finally
			{
				EndUpdate();
			}
		}

		public string Caption
		{
			get { return FCaption; }
			set { FCaption = value; }
		}
		
		public AccountRowManagerTypes.TARMKind Kind
		{
			get { return FKind; }
			set { FKind = value; }
		}
		
		/// <summary>
		/// The constructor hooks the notifier on the original list only. A list assigned here is
		/// used as it is.
		/// </summary>
		public RowAttributeUnit.TRowAttributeList UsedRowAttributes
		{
			get { return FUsedRowAttributes; }
			set { FUsedRowAttributes = value; }
		}
		
		public TStringList Languages
		{
			get { return FLanguages; }
		}
		
		public RowAttributeUnit.TRowAttributeMetaDataList RowAttributesMetaData
		{
			get { return FRowAttributesMetaData; }
		}
		
		public AttributeMenuItems.TAttributeMenuItemList AttributeMenuItems
		{
			get { return FAttributeMenuItems; }
		}
		
		public string DefaultSettingsXml
		{
			get { return FDefaultSettingsXml; }
			set { FDefaultSettingsXml = value; }
		}

		
		/// <summary>
		/// Reading can grow the round-row list, as in GetRoundRow. While UseRoundRow is false the
		/// getter returns null.
		/// </summary>
		[IndexerName("RoundRow")]
		public TCustomDataRow this[[In] int YearIndex]
		{
			get { return GetRoundRow(YearIndex); }
			[param: In] set { SetRoundRow(YearIndex, value); }
		}
		
		public int RoundRowCount {
			get { return GetRoundRowCount(); }
		}
		
		public bool UseRoundRow
		{
			get { return FUseRoundRow; }
			[param: In] set { SetUseRoundRow(value); }
		}
		
		/// <summary>
		/// Setting this resizes the round-row list. True shrinks it to one slot, and false spreads
		/// slot 0 over ValueColumnCount slots.
		/// </summary>
		public bool SameRoundRow
		{
			get { return FSameRoundRow; }
			[param: In] set { SetSameRoundRow(value); }
		}
		
		public TCustomDataRow YearNetProfitLossRow
		{
			get { return FYearNetProfitLossRow; }
			[param: In] set { SetYearNetProfitLossRow(value); }
		}
		
		public bool UseYearNetProfitLossRow
		{
			get { return FUseYearNetProfitLossRow; }
			[param: In] set { SetUseYearNetProfitLossRow(value); }
		}
		
		/// <summary>
		/// NotifyOn is true only when every off has been matched by an on.
		/// </summary>
		public bool NotifyOn
		{
			get { return GetNotifyOn(); }
			[param: In] set { SetNotifyOn(value); }
		}
		
		public int ValueColumnCount
		{
			get { return GetValueColumnCount(); }
			[param: In] set { SetValueColumnCount(value); }
		}
		
		public bool Changed
		{
			get { return FChanged; }
			[param: In] set { SetChanged(value); }
		}
		
		public AccountRowManagerTypes.TDataRowManagerStates State
		{
			get { return FState; }
		}
		
		public bool ExtendedEdit
		{
			get { return FExtendedEdit; }
			set { FExtendedEdit = value; }
		}
		
		/// <summary>
		/// Holds the registered TRowManagerNotification handlers, which DoNotify calls with a
		/// Command and Data pair. It is null once the manager is destroyed.
		/// </summary>
		internal TCDREventObserver FEventObserver = null;
		internal int FNotifyOnCounter = 0;
		internal int FRebuildsCount = 0;
		/// <summary>
		/// Holds one round row per value column, or a single slot when FSameRoundRow is true. Slots
		/// may be null, and the list never frees the rows.
		/// </summary>
		internal TObjectList FRoundRows = null;
		internal bool FUseRoundRow = false;
		internal bool FSameRoundRow = false;
		internal TCustomDataRow FYearNetProfitLossRow = null;
		internal bool FUseYearNetProfitLossRow = false;
		internal RowAttributeUnit.TRowAttributeList FUsedRowAttributes = null;
		internal TStringList FLanguages = null;
		internal RowAttributeUnit.TRowAttributeMetaDataList FRowAttributesMetaData = null;
		internal string FDefaultSettingsXml = null;
		internal AttributeMenuItems.TAttributeMenuItemList FAttributeMenuItems = null;
		internal string FCaption = null;
		internal AccountRowManagerTypes.TARMKind FKind = 0;
		internal bool FChanged = false;
		internal bool FExtendedEdit = false;
		internal int FValueColumnCount = 0;
		/// <summary>
		/// drmsDestroying in this set silences DoNotify and RowChanged during teardown.
		/// </summary>
		protected internal AccountRowManagerTypes.TDataRowManagerStates FState = 0;
		
		/// <summary>
		/// Turns typed row-manager notification handlers into the base observer's TMethod entries.
		/// Remove must receive the same handler that was added.
		/// </summary>
		internal class TCDREventObserver : EventObserverUnit.TEventObserver
		{
			public void Add([In] TRowManagerNotification aNotifier)
			{
				Add_((TMethod)aNotifier);
			}
			
			public void Remove([In] TRowManagerNotification aNotifier)
			{
				Remove_((TMethod)aNotifier);
			}
		}
	}
}
