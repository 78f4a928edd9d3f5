/*
 * Shows a post, its audit steps and the selection queries attached to them, and lets the user
 * attach, create, edit and remove queries. Init stores the storage unit, the post and the mode,
 * then builds the tree and the query list, which both read the storage unit's shared query
 * collection. FActiveQuery is the shared state: tree and list clicks set it,
 * UpdateQueryGridWithActiveQuery shows it in the eight-column detail grid, and the edit button
 * opens a dialog on it. In template mode list queries are attached by reference and template
 * queries can be created and deleted; in normal mode copies are attached. Idle events keep button
 * states current, and in template mode Done must run to write connections back and save the list.
 */
namespace AuditStepSelectionQueriesFrameUnit
{
	[Borland.Delphi.TUnitNameAttribute("AuditStepSelectionQueriesFrameUnit")]
	public partial class TAuditStepSelectionQueriesFrame : Borland.Vcl.TFrame
	{
		public Borland.Vcl.TPanel TopPanel;
		public Borland.Vcl.TPanel Panel1;
		public Borland.Vcl.TTreeView AuditStepTreeView;
		public Borland.Vcl.TPanel Panel3;
		public Borland.Vcl.TPanel Panel4;
		public Borland.Vcl.TSpeedButton AddToTreeSpeedButton;
		public Borland.Vcl.TSplitter Splitter1;
		public Borland.Vcl.TPanel BottomPanel;
		public Borland.Vcl.TPageControl BottomPageControl;
		public Borland.Vcl.TTabSheet AuditStepTabSheet;
		public Borland.Vcl.TLabel AuditStepCaptionLabel;
		public Borland.Vcl.TMemo AuditStepDescriptionMemo;
		public Borland.Vcl.TTabSheet QueryTabSheet;
		public Borland.Vcl.TStringGrid QueryStringGrid;
		public Borland.Vcl.TLabel LabelAuditStepTreeLabel;
		public Borland.Vcl.TLabel AllSelectionQueriesLabel;
		public Borland.Vcl.TDrawGrid AllSelectionQueriesDrawGrid;
		public Borland.Vcl.TButton EditQueryButton;
		public Borland.Vcl.TSpeedButton NewUserQuerySpeedButton;
		public Borland.Vcl.TSpeedButton NewTemplateQuerySpeedButton;
		public Borland.Vcl.TSpeedButton DeleteTemplateQuerySpeedButton;
		public Borland.Vcl.TSpeedButton DeleteUserQuerySpeedButton;
		public Borland.Vcl.TImageList TreeImageList;
		public Borland.Vcl.TSpeedButton AddAllQueriesToItsDefaultStepsSpeedButton;
		/// <summary>
		/// Created with no owner in the constructor, so Destroy frees it explicitly.
		/// </summary>
		internal CSharpApplicationEventsUnit.TCSharpApplicationEvents ApplicationEvents;
		internal const byte cVertMargin = 8 /*UInt8*/;
		internal const byte cVertOffsetCaptionDescription = 4 /*UInt8*/;
		internal const byte cBottomMargin = 8 /*UInt8*/;
		internal const byte cLeftMargin = 8 /*UInt8*/;
		internal const byte cRightMargin = 8 /*UInt8*/;
		/// <summary>
		/// Set by Init and cast to TAuditStorageUnit almost everywhere, so Init must receive that
		/// type or the casts throw.
		/// </summary>
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		/// <summary>
		/// Identifies the post whose model and steps the tree shows; passed to FindAuditPostModel
		/// and the connection handlers.
		/// </summary>
		internal string FPost;
		/// <summary>
		/// Chooses between editing the shared template list (true) and attaching copies to one post
		/// (false); fixed after Init.
		/// </summary>
		internal bool FTemplateMode;
		/// <summary>
		/// Query shown in the detail grid and edited by EditQueryButtonClick; null while a post or
		/// step is selected.
		/// </summary>
		internal GarvoLia.TAptaSelectionQuery FActiveQuery;
		/// <summary>
		/// Routes on the type of the node's Data: a step shows its header and text, a post hides
		/// both, and a query becomes active and shows the query page; the root node has null Data,
		/// so only UpdateVisual runs for it.
		/// </summary>
		public void AuditStepTreeViewChange(object Sender, Borland.Vcl.TTreeNode Node)
		{
			object Data = (Node != null) ? Node.Data : null;
			if (Data != null)
			{
				if (Data is MvAuditStepModelsUnit.TStepMd)
				{
					// Clearing the active query disables the edit button and lets the grid refresh
					// below blank row 1.
					FActiveQuery = null;
					BottomPageControl.ActivePage = AuditStepTabSheet;
					AuditStepCaptionLabel.Caption = ((MvAuditStepModelsUnit.TStepMd)Data).Header;
					AuditStepDescriptionMemo.Text = ((MvAuditStepModelsUnit.TStepMd)Data).Text;
					AuditStepCaptionLabel.Visible = true;
					AuditStepDescriptionMemo.Visible = true;
				}
				else  if (Data is MvAuditStepModelsUnit.TPostMd)
				{
					FActiveQuery = null;
					BottomPageControl.ActivePage = AuditStepTabSheet;
					AuditStepCaptionLabel.Visible = false;
					AuditStepDescriptionMemo.Visible = false;
				}
				else  if (Data is GarvoLia.TAptaSelectionQuery)
				{
					FActiveQuery = (GarvoLia.TAptaSelectionQuery)Data;
					BottomPageControl.ActivePage = QueryTabSheet;
				}
				// Runs for any non-null Data, so choosing a step or post empties the detail grid
				// through the null branch.
				UpdateQueryGridWithActiveQuery();
			}
			UpdateVisual();
		}
		public void AllSelectionQueriesListBoxClick(object Sender)
		{
			BottomPageControl.ActivePage = QueryTabSheet;
		}
		/// <summary>
		/// Paints one cell of the single-column query list: the selected row gets the active color,
		/// otherwise (ARow-1)%2 alternates, e.g. row 2 gives 1 (odd color) while rows 1 and 3 give
		/// 0 (even color).
		/// </summary>
		public void AllSelectionQueriesDrawGridDrawCell(object Sender, int ACol, int ARow, Borland.Vcl.TRect Rect, Borland.Vcl.TGridDrawState State)
		{
			// A canvas bound to the grid is created per paint and freed at the end.
			Borland.Vcl.TControlCanvas Canvas = new Borland.Vcl.TControlCanvas();
			Canvas.Control = AllSelectionQueriesDrawGrid;
			if (AllSelectionQueriesDrawGrid.Row == ARow)
				Canvas.Brush.Color = ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
			else 
				if ((ARow-1)%2 == 1)
					Canvas.Brush.Color = ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
				else 
					Canvas.Brush.Color = ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
			Canvas.FillRect(Rect);
			// Limits the text area to column 0 and insets it by 8 on the left, right and top; e.g.
			// Left 0 and width 300 gives text from x=8 to x=292.
			Rect.Right = Rect.Left+AllSelectionQueriesDrawGrid.get_ColWidths(0);
			Rect.Left = Rect.Left+8;
			Rect.Right = Rect.Right-8;
			Rect.Top = Rect.Top+8;
			Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
			// Rows beyond the collection, such as the single placeholder row of an empty list, get
			// only a background.
			if (ARow < Queries().Count)
			{
				int Correction;
				string Caption = ReAptaSelectionTypeUnit.TAptaSelectionQueriesHandler.GetSelectionQueryCaption(ReAptaSelectionTypeUnit.TAptaSelectionQueriesHandler.MetaTAptaSelectionQueriesHandler.Instance, FAppStorageUnit, Queries()[ARow]);
				// Measured bold caption height plus 4 of spacing; the description is then drawn
				// that far lower.
				Correction = AllSelectionQueriesDrawGrid_DrawText(this, Canvas, Caption, true)+4;
				AllSelectionQueriesDrawGrid_DrawSmallText(Canvas, Rect, Caption);
				Rect.Top = Rect.Top+Correction;
				Canvas.Font.Style = default(Borland.Vcl.TFontStyles);
				// Total height the row needs: 8 + (caption+4) + description + 8, e.g. caption 16
				// and description 32 give 68, the same sum UpdateRowCountAndHeightsOfQueryList
				// uses to set row heights.
				Correction = 8+Correction+AllSelectionQueriesDrawGrid_DrawText(this, Canvas, Queries()[ARow].Description, false)+8;
				// A mismatch only writes both numbers to the debug output; the row is not resized
				// here.
				if (Correction > AllSelectionQueriesDrawGrid.get_RowHeights(ARow))
				{
					string S = Borland.Vcl.Units.SysUtils.IntToStr(Correction)+" <> "+Borland.Vcl.Units.SysUtils.IntToStr(AllSelectionQueriesDrawGrid.get_RowHeights(ARow));
					Borland.Vcl.Units.Windows.OutputDebugString(S);
				}
				AllSelectionQueriesDrawGrid_DrawSmallText(Canvas, Rect, Queries()[ARow].Description);
			}
			Canvas.Free();
		}
		public void AllSelectionQueriesDrawGridSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
		{
		}
		/// <summary>
		/// Only template mode makes the clicked list entry the active query; in normal mode the
		/// list just supplies queries for AddToTreeSpeedButtonClick.
		/// </summary>
		public void AllSelectionQueriesDrawGridClick(object Sender)
		{
			if (FTemplateMode && AllSelectionQueriesDrawGrid.Row < Queries().Count)
			{
				FActiveQuery = Queries()[AllSelectionQueriesDrawGrid.Row];
				BottomPageControl.ActivePage = QueryTabSheet;
				UpdateQueryGridWithActiveQuery();
			}
			UpdateVisual();
		}
		/// <summary>
		/// Paints the detail grid: row 0 is bold with the fixed color, other rows use the list's
		/// active and alternating colors.
		/// </summary>
		public void QueryStringGridDrawCell(object Sender, int ACol, int ARow, Borland.Vcl.TRect Rect, Borland.Vcl.TGridDrawState State)
		{
			Borland.Vcl.TControlCanvas Canvas = new Borland.Vcl.TControlCanvas();
			Canvas.Control = QueryStringGrid;
			if (ARow == 0)
			{
				Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
				Canvas.Brush.Color = ColorStyleUnit.TColorStyle.GetEndlessFixedColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
			}
			else 
				if (QueryStringGrid.Row == ARow)
				Canvas.Brush.Color = ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
			else 
				if ((ARow-1)%2 == 1)
				Canvas.Brush.Color = ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
			else 
				Canvas.Brush.Color = ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
			Canvas.FillRect(Rect);
			Rect.Left = Rect.Left+2;
			// Column 0 of the data row stacks the active query's bold caption above the cell text
			// (the description), shifting the rectangle down by the measured caption height, the
			// stacking UpdateQueryGridRowHeights also sizes for.
			if (ACol == 0 && ARow > 0)
			{
				Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
				int Correction;
				string S = ((FActiveQuery != null)?FActiveQuery.Caption:"");
				Correction = QueryStringGrid_DrawText(this, Canvas, ACol, S);
				QueryStringGrid_DrawSmallText(Canvas, ACol, ARow, Rect, S);
				Rect.Top = Rect.Top+Correction;
				Canvas.Font.Style = default(Borland.Vcl.TFontStyles);
				QueryStringGrid_DrawSmallText(Canvas, ACol, ARow, Rect, QueryStringGrid.get_Cells(ACol, ARow));
			}
			else 
				QueryStringGrid_DrawSmallText(Canvas, ACol, ARow, Rect, QueryStringGrid.get_Cells(ACol, ARow));
			Canvas.Free();
		}
		/// <summary>
		/// Appends the list's selected query to the selected post or step model: the same object in
		/// template mode, so later edits reach every node, a Duplicate(true) copy in normal mode.
		/// UpdateVisual enables this only when a list row and a post or step node exist.
		/// </summary>
		public void AddToTreeSpeedButtonClick(object Sender)
		{
			if (AuditStepTreeView.Selected != null && AuditStepTreeView.Selected.Data != null)
				if (AuditStepTreeView.Selected.Data is MvAuditStepModelsUnit.TPostMd)
				{
					MvAuditStepModelsUnit.TPostMd Md = (MvAuditStepModelsUnit.TPostMd)AuditStepTreeView.Selected.Data;
					if (FTemplateMode)
						Md.SelectionQueries.Add(Queries()[AllSelectionQueriesDrawGrid.Row]);
					else 
						Md.SelectionQueries.Add(Queries()[AllSelectionQueriesDrawGrid.Row].Duplicate(true));
					// The children are rebuilt from the model so node order matches
					// SelectionQueries order, which DeleteUserQuerySpeedButtonClick relies on when
					// deleting by node Index.
					AuditStepTreeView.Selected.DeleteChildren();
					AddPostConnectedQueries(AuditStepTreeView.Selected, Md);
					AuditStepTreeView.Selected.Expand(true);
				}
			else 
				  if (AuditStepTreeView.Selected.Data is MvAuditStepModelsUnit.TStepMd)
				{
					MvAuditStepModelsUnit.TStepMd Md = (MvAuditStepModelsUnit.TStepMd)AuditStepTreeView.Selected.Data;
					if (FTemplateMode)
						Md.SelectionQueries.Add(Queries()[AllSelectionQueriesDrawGrid.Row]);
					else 
						Md.SelectionQueries.Add(Queries()[AllSelectionQueriesDrawGrid.Row].Duplicate(true));
					AuditStepTreeView.Selected.DeleteChildren();
					AddAuditStepConnectedQueries(AuditStepTreeView.Selected, Md);
					AuditStepTreeView.Selected.Expand(true);
				}
		}
		/// <summary>
		/// Normal mode only: appends an empty query to the selected step or post model and rebuilds
		/// that node's children from the model.
		/// </summary>
		public void NewUserQuerySpeedButtonClick(object Sender)
		{
			if (!FTemplateMode && AuditStepTreeView.Selected != null && AuditStepTreeView.Selected.Data != null)
				if (AuditStepTreeView.Selected.Data is MvAuditStepModelsUnit.TStepMd)
				{
					MvAuditStepModelsUnit.TStepMd Md = (MvAuditStepModelsUnit.TStepMd)AuditStepTreeView.Selected.Data;
					AuditStepTreeView.Selected.DeleteChildren();
					Md.SelectionQueries.Add(new GarvoLia.TAptaSelectionQuery());
					AddAuditStepConnectedQueries(AuditStepTreeView.Selected, Md);
					AuditStepTreeView.Selected.Expand(true);
					// Selecting the new last child fires the tree's change handler, making the new
					// query active; the post branch below leaves the post selected.
					AuditStepTreeView.Selected = AuditStepTreeView.Selected.GetLastChild();
				}
			else 
				  if (AuditStepTreeView.Selected.Data is MvAuditStepModelsUnit.TPostMd)
				{
					MvAuditStepModelsUnit.TPostMd Md = (MvAuditStepModelsUnit.TPostMd)AuditStepTreeView.Selected.Data;
					AuditStepTreeView.Selected.DeleteChildren();
					Md.SelectionQueries.Add(new GarvoLia.TAptaSelectionQuery());
					AddPostConnectedQueries(AuditStepTreeView.Selected, Md);
					AuditStepTreeView.Selected.Expand(true);
				}
		}
		/// <summary>
		/// The dialog gets the query manager, the active query, the current chart-of-accounts flag
		/// and the mode; after a true result template mode re-measures list rows and renames every
		/// tree node holding this object, while normal mode renames only the selected node, which
		/// in that mode is where the active query came from.
		/// </summary>
		public void EditQueryButtonClick(object Sender)
		{
			bool NewChartOfAccountsType;
			NewChartOfAccountsType = ((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).TaQueryManager.NewChartOfAccountsTypeActive();
			if (FActiveQuery != null)
			{
				if (AptaSelectionQueryFormUnit.TAptaSelectionQueryForm.ShowDlg(((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).TaQueryManager, FActiveQuery, NewChartOfAccountsType, FTemplateMode))
				{
					if (FTemplateMode)
					{
						UpdateRowCountAndHeightsOfQueryList();
						UpdateAllTreeItemsConnectedToQuery(FActiveQuery);
					}
					else 
						AuditStepTreeView.Selected.Text = ReAptaSelectionTypeUnit.TAptaSelectionQueriesHandler.GetSelectionQueryCaption(ReAptaSelectionTypeUnit.TAptaSelectionQueriesHandler.MetaTAptaSelectionQueriesHandler.Instance, FAppStorageUnit, FActiveQuery);
					UpdateQueryGridWithActiveQuery();
				}
				// Repaints whatever the dialog returned.
				QueryStringGrid.Invalidate();
			}
		}
		/// <summary>
		/// Removes the selected query node and its model entry; the parent's list index equals the
		/// node Index because children are built in list order, and only post and step parents are
		/// handled.
		/// </summary>
		public void DeleteUserQuerySpeedButtonClick(object Sender)
		{
			if (AuditStepTreeView.Selected != null && AuditStepTreeView.Selected.Data != null && AuditStepTreeView.Selected.Data is GarvoLia.TAptaSelectionQuery)
			{
				object Parent;
				Parent = AuditStepTreeView.Selected.Parent.Data;
				if (Parent is MvAuditStepModelsUnit.TPostMd)
					((MvAuditStepModelsUnit.TPostMd)Parent).SelectionQueries.Delete(AuditStepTreeView.Selected.Index);
				else 
					 if (Parent is MvAuditStepModelsUnit.TStepMd)
					((MvAuditStepModelsUnit.TStepMd)Parent).SelectionQueries.Delete(AuditStepTreeView.Selected.Index);
				AuditStepTreeView.Selected.Data = null;
				AuditStepTreeView.Selected.Delete();
			}
		}
		/// <summary>
		/// Template mode: appends an empty query to the shared list, selects its new last row,
		/// shows it and opens the editor at once; the query stays in the list if the dialog returns
		/// false.
		/// </summary>
		public void NewTemplateQuerySpeedButtonClick(object Sender)
		{
			if (FTemplateMode)
			{
				FActiveQuery = new GarvoLia.TAptaSelectionQuery();
				Queries().Add(FActiveQuery);
				UpdateRowCountAndHeightsOfQueryList();
				AllSelectionQueriesDrawGrid.Row = Queries().Count-1;
				UpdateQueryGridWithActiveQuery();
				EditQueryButtonClick(null);
			}
		}
		/// <summary>
		/// Template mode: after a yes answer, removes the list's selected query, its connections
		/// and its row, then picks a neighbor; e.g. with 3 queries and row 2 removed, 2 &gt;= 2
		/// clamps to row 1, while removing the only query leaves -1 and FActiveQuery null.
		/// </summary>
		public void DeleteTemplateQuerySpeedButtonClick(object Sender)
		{
			if (FTemplateMode)
			{
				int ActiveRow;
				ActiveRow = AllSelectionQueriesDrawGrid.Row;
				if (ActiveRow >= 0 && Queries().Count > 0)
				{
					GarvoLia.TAptaSelectionQuery Query;
					Query = Queries()[ActiveRow];
					if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(8000, AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_AskRemoveSelectionQueryFromTemplate, CYVEVIAMessagesUnit.TAskMsgBtn.amYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.amrYes)
					{
						FActiveQuery = null;
						MvAuditStepModelsUnit.TAuditStepHandler.RemoveSelectionQuery(FAppStorageUnit, Query);
						// InitQueryList below resets RowCount to max(1, Count), so an emptied list
						// keeps one placeholder row.
						AllSelectionQueriesDrawGrid.RowCount = AllSelectionQueriesDrawGrid.RowCount-1;
						Queries().Delete(ActiveRow);
						if (ActiveRow >= Queries().Count)
							ActiveRow = Queries().Count-1;
						if (ActiveRow >= 0)
						{
							FActiveQuery = Queries()[ActiveRow];
							AllSelectionQueriesDrawGrid.Row = ActiveRow;
						}
						// Rebuilt because removed connections may have dropped nodes from posts
						// and steps.
						InitTreeNodes();
						InitQueryList();
						UpdateQueryGridWithActiveQuery();
						AllSelectionQueriesDrawGrid.Invalidate();
					}
				}
			}
		}
		/// <summary>
		/// List row i always shows element i of this collection, so grid rows index it directly.
		/// </summary>
		public GarvoLia.TAptaSelectionQueries Queries()
		{
			return ((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).AptaSelectionQueriesHandler.Queries;
		}
		/// <summary>
		/// Refreshes button states on every idle cycle, which covers changes made outside this
		/// class's handlers.
		/// </summary>
		public void ApplicationEvents1Idle(object Sender, ref bool Done)
		{
			UpdateVisual();
		}
		/// <summary>
		/// Writes a fixed string to the debug output only.
		/// </summary>
		public void AllSelectionQueriesDrawGridRowMoved(object Sender, int FromIndex, int ToIndex)
		{
			string S = "moved";
			Borland.Vcl.Units.Windows.OutputDebugString(S);
		}
		/// <summary>
		/// Writes a fixed string to the debug output only.
		/// </summary>
		public void AllSelectionQueriesDrawGridTopLeftChanged(object Sender)
		{
			string S = "top changed";
			Borland.Vcl.Units.Windows.OutputDebugString(S);
		}
		public void QueryStringGridClick(object Sender)
		{
			UpdateVisual();
		}
		public void BottomPageControlChange(object Sender)
		{
			UpdateVisual();
		}
		/// <summary>
		/// Normal mode: inserts the template connections for this post and duplicates the list's
		/// selected query; unlike the all-queries handler, the tree is not rebuilt here.
		/// </summary>
		public void AddQueryToItsDefaultStepsSpeedButtonClick(object Sender)
		{
			if (!FTemplateMode && AllSelectionQueriesDrawGrid.Row >= 0)
			{
				MvAuditStepModelsUnit.TAuditStepHandler.InsertTemplateConnections(FAppStorageUnit, FPost, FTemplateMode);
				Queries()[AllSelectionQueriesDrawGrid.Row].Duplicate(true);
			}
		}
		/// <summary>
		/// Normal mode: inserts the template connections for this post, then rebuilds the tree so
		/// the new attachments appear.
		/// </summary>
		public void AddAllQueriesToItsDefaultStepsSpeedButtonClick(object Sender)
		{
			if (!FTemplateMode)
			{
				MvAuditStepModelsUnit.TAuditStepHandler.InsertTemplateConnections(FAppStorageUnit, FPost, FTemplateMode);
				InitTreeNodes();
			}
		}
		/// <summary>
		/// Rebuilds the whole tree: a root with the post's display name and no Data, a post node
		/// carrying the post model with its queries, then one node per step of the post's step
		/// list, each with its queries; steps are siblings of the post node under the root.
		/// </summary>
		internal void InitTreeNodes()
		{
			AuditStepTreeView.Items.Clear();
			Borland.Vcl.TTreeNode Node, PostNode, StepNode;
			MvAuditStepModelsUnit.TStepMd Md;
			int I;
			Node = AuditStepTreeView.Items.AddObjectFirst(null, CompDataUnit.TAccountConnections.GetVisualPostAndName(FAppStorageUnit, FPost), null);
			Node.ImageIndex = 6;
			Node.SelectedIndex = Node.ImageIndex;
			MvAuditStepModelsUnit.TPostMd PostMd;
			MvModelUnit.TMd PostStepListMd;
			PostMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostModel(FAppStorageUnit, FPost, 1);
			PostNode = AuditStepTreeView.Items.AddChildObject(Node, string.Format(AuditAppRes.Properties.Resources.ReAptaSelectionType_QueryTreesPostConnectionString, PostMd.Id), PostMd);
			PostNode.ImageIndex = 6;
			PostNode.SelectedIndex = PostNode.ImageIndex;
			AddPostConnectedQueries(PostNode, PostMd);
			PostStepListMd = PostMd.FindStepListMd();
			// Step models are read by position from the post's step list; ModelCount 0 leaves only
			// the post node under the root.
			for (I = 0; I <= PostStepListMd.ModelCount()-1; I++)
			{
				Md = (MvAuditStepModelsUnit.TStepMd)(System.Object)PostStepListMd.GetModel(I);
				StepNode = AuditStepTreeView.Items.AddChildObject(Node, Md.Header, Md);
				StepNode.ImageIndex = StepMdImageIndex(this, Md);
				StepNode.SelectedIndex = StepNode.ImageIndex;
				AddAuditStepConnectedQueries(StepNode, Md);
			}
			AuditStepTreeView.FullExpand();
		}
		/// <summary>
		/// The list needs only row count and height setup; painting happens in the draw-cell
		/// handler.
		/// </summary>
		internal void InitQueryList()
		{
			UpdateRowCountAndHeightsOfQueryList();
		}
		/// <summary>
		/// Adds one child per query in list order; node Data holds the query object itself, which
		/// the change, delete and rename code read back.
		/// </summary>
		internal void AddPostConnectedQueries(Borland.Vcl.TTreeNode PostNode, MvAuditStepModelsUnit.TPostMd PostMd)
		{
			int Q;
			Borland.Vcl.TTreeNode Node;
			GarvoLia.TAptaSelectionQuery SelectionQuery;
			for (Q = 0; Q <= PostMd.SelectionQueries.Count-1; Q++)
			{
				SelectionQuery = PostMd.SelectionQueries[Q];
				string Caption;
				Caption = ReAptaSelectionTypeUnit.TAptaSelectionQueriesHandler.GetSelectionQueryCaption(ReAptaSelectionTypeUnit.TAptaSelectionQueriesHandler.MetaTAptaSelectionQueriesHandler.Instance, FAppStorageUnit, SelectionQuery);
				Node = AuditStepTreeView.Items.AddChildObject(PostNode, Caption, SelectionQuery);
				Node.ImageIndex = 5;
				Node.SelectedIndex = Node.ImageIndex;
			}
		}
		/// <summary>
		/// Same as AddPostConnectedQueries, for a step model's queries.
		/// </summary>
		internal void AddAuditStepConnectedQueries(Borland.Vcl.TTreeNode StepNode, MvAuditStepModelsUnit.TStepMd StepMd)
		{
			int Q;
			Borland.Vcl.TTreeNode Node;
			GarvoLia.TAptaSelectionQuery SelectionQuery;
			for (Q = 0; Q <= StepMd.SelectionQueries.Count-1; Q++)
			{
				SelectionQuery = StepMd.SelectionQueries[Q];
				string Caption;
				Caption = ReAptaSelectionTypeUnit.TAptaSelectionQueriesHandler.GetSelectionQueryCaption(ReAptaSelectionTypeUnit.TAptaSelectionQueriesHandler.MetaTAptaSelectionQueriesHandler.Instance, FAppStorageUnit, SelectionQuery);
				Node = AuditStepTreeView.Items.AddChildObject(StepNode, Caption, SelectionQuery);
				Node.ImageIndex = 5;
				Node.SelectedIndex = Node.ImageIndex;
			}
		}
		/// <summary>
		/// Sets the list to max(1, Count) rows, e.g. 0 queries give 1 row at the default height,
		/// and sizes each real row as 8 + bold caption + 4 + description + 8, measured at the
		/// column width less 16, matching the layout in AllSelectionQueriesDrawGridDrawCell.
		/// </summary>
		internal void UpdateRowCountAndHeightsOfQueryList()
		{
			int RowIndex;
			uint Format = 16+512+1024+2048;
			Borland.Vcl.TControlCanvas Canvas = new Borland.Vcl.TControlCanvas();
			Canvas.Control = AllSelectionQueriesDrawGrid;
			AllSelectionQueriesDrawGrid.RowCount = Borland.Vcl.Units.Math.Max(1, Queries().Count);
			for (RowIndex = 0; RowIndex <= AllSelectionQueriesDrawGrid.RowCount-1; RowIndex++)
			{
				if (RowIndex < Queries().Count)
				{
					string Caption;
					Caption = ReAptaSelectionTypeUnit.TAptaSelectionQueriesHandler.GetSelectionQueryCaption(ReAptaSelectionTypeUnit.TAptaSelectionQueriesHandler.MetaTAptaSelectionQueriesHandler.Instance, FAppStorageUnit, Queries()[RowIndex]);
					AllSelectionQueriesDrawGrid.set_RowHeights(RowIndex, 8+AllSelectionQueriesDrawGrid_GetTextHeight(this, Canvas, Format, Caption, true)+4+AllSelectionQueriesDrawGrid_GetTextHeight(this, Canvas, Format, Queries()[RowIndex].Description, false)+8);
				}
				else 
					AllSelectionQueriesDrawGrid.set_RowHeights(RowIndex, AllSelectionQueriesDrawGrid.DefaultRowHeight);
			}
			Canvas.Free();
			// Repaints so new heights take effect.
			AllSelectionQueriesDrawGrid.Invalidate();
		}
		/// <summary>
		/// Each row's height is the largest measured height over all columns, starting from 18: the
		/// header uses bold cell text, column 0 of the data row adds the bold caption to the cell
		/// text, and other columns use cell text alone.
		/// </summary>
		internal void UpdateQueryGridRowHeights()
		{
			int Row, Col, RowHeight;
			uint Format = 16+512+1024+2048;
			Borland.Vcl.TControlCanvas Canvas = new Borland.Vcl.TControlCanvas();
			Canvas.Control = QueryStringGrid;
			for (Row = 0; Row <= QueryStringGrid.RowCount-1; Row++)
			{
				RowHeight = 18;
				for (Col = 0; Col <= QueryStringGrid.ColCount-1; Col++)
				{
					if (Row == 0)
						RowHeight = (int)System.Math.Round((double)Borland.Vcl.Units.Math.Max(RowHeight, QueryStringGrid_GetTextHeight(this, Canvas, Col, Format, QueryStringGrid.get_Cells(Col, Row), true)));
					else 
						 if (FActiveQuery != null)
							if (Col == 0)
								RowHeight = (int)System.Math.Round((double)Borland.Vcl.Units.Math.Max(RowHeight, QueryStringGrid_GetTextHeight(this, Canvas, Col, Format, FActiveQuery.Caption, true)+QueryStringGrid_GetTextHeight(this, Canvas, Col, Format, QueryStringGrid.get_Cells(Col, Row), false)));
							else 
								RowHeight = (int)System.Math.Round((double)Borland.Vcl.Units.Math.Max(RowHeight, QueryStringGrid_GetTextHeight(this, Canvas, Col, Format, QueryStringGrid.get_Cells(Col, Row), false)));
						else 
							RowHeight = 24;
				}
				QueryStringGrid.set_RowHeights(Row, RowHeight);
			}
			Canvas.Free();
		}
		/// <summary>
		/// Fills data row 1 in the column order set by InitSelectionQueryGridCaptions, rendering
		/// expressions through the query manager as ITaNotifyApp; without an active query it resets
		/// to two rows and blanks row 1. Row heights are recomputed last because every cell text
		/// may have changed.
		/// </summary>
		internal void UpdateQueryGridWithActiveQuery()
		{
			TaStatementUnit.ITaNotifyApp TaNotifyApp = ((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).TaQueryManager;
			if (FActiveQuery != null)
			{
				QueryStringGrid.set_Cells(0, 1, FActiveQuery.Description);
				QueryStringGrid.set_Cells(1, 1, FActiveQuery.JournalIdExpression.AsShortText(false, TaNotifyApp));
				QueryStringGrid.set_Cells(2, 1, FActiveQuery.JournalEntryIdExpression.AsShortText(false, TaNotifyApp));
				QueryStringGrid.set_Cells(3, 1, GetDateColumnStr(MetaTAuditStepSelectionQueriesFrame.Instance, TaNotifyApp, FActiveQuery));
				QueryStringGrid.set_Cells(4, 1, GetTextColumnStr(MetaTAuditStepSelectionQueriesFrame.Instance, TaNotifyApp, FActiveQuery));
				QueryStringGrid.set_Cells(5, 1, GetAccountsColumnStr(this));
				QueryStringGrid.set_Cells(6, 1, GetAmountColumnStr(MetaTAuditStepSelectionQueriesFrame.Instance, TaNotifyApp, FActiveQuery.LedgerEntryAmountExpression));
				QueryStringGrid.set_Cells(7, 1, getMusColumnStr(this, TaNotifyApp));
			}
			else 
			{
				QueryStringGrid.RowCount = 2;
				for (int Col = 0; Col <= QueryStringGrid.ColCount-1; Col++)
					QueryStringGrid.set_Cells(Col, 1, "");
			}
			UpdateQueryGridRowHeights();
		}
		/// <summary>
		/// Visits every node of the flat Items list, which includes nested nodes, and the helper
		/// also descends into children; renaming is the same on each visit.
		/// </summary>
		internal void UpdateAllTreeItemsConnectedToQuery(GarvoLia.TAptaSelectionQuery Query)
		{
			int T;
			for (T = 0; T <= AuditStepTreeView.Items.Count-1; T++)
				UpdateTreeItemsConnectedToQuery(this, Query, AuditStepTreeView.Items[T]);
		}
		/// <summary>
		/// Enables each button only when its handler has the selection it reads, e.g. AddToTree
		/// needs a list row, a non-empty list and a post or step node.
		/// </summary>
		internal void UpdateVisual()
		{
			NewUserQuerySpeedButton.Enabled = !FTemplateMode && AuditStepTreeView.Selected != null && AuditStepTreeView.Selected.Data != null && (AuditStepTreeView.Selected.Data is MvAuditStepModelsUnit.TStepMd || AuditStepTreeView.Selected.Data is MvAuditStepModelsUnit.TPostMd);
			DeleteUserQuerySpeedButton.Enabled = AuditStepTreeView.Selected != null && AuditStepTreeView.Selected.Data != null && AuditStepTreeView.Selected.Data is GarvoLia.TAptaSelectionQuery;
			// Template buttons are touched only while visible; Init sets their visibility from the
			// mode before its first UpdateVisual.
			if (NewTemplateQuerySpeedButton.Visible)
				NewTemplateQuerySpeedButton.Enabled = true;
			if (DeleteTemplateQuerySpeedButton.Visible)
				DeleteTemplateQuerySpeedButton.Enabled = AllSelectionQueriesDrawGrid.Row >= 0 && Queries().Count > 0;
			AddToTreeSpeedButton.Enabled = AllSelectionQueriesDrawGrid.Row >= 0 && Queries().Count > 0 && AuditStepTreeView.Selected != null && AuditStepTreeView.Selected.Data != null && (AuditStepTreeView.Selected.Data is MvAuditStepModelsUnit.TStepMd || AuditStepTreeView.Selected.Data is MvAuditStepModelsUnit.TPostMd);
			EditQueryButton.Enabled = FActiveQuery != null;
			AddAllQueriesToItsDefaultStepsSpeedButton.Visible = !FTemplateMode;
		}
		/// <summary>
		/// In template mode, template states and connections for all posts are prepared first so
		/// the tree shows them. The grid captions and list column width are set before the tree and
		/// list are built because row heights are measured at those widths; both page tabs are
		/// hidden so only code switches pages.
		/// </summary>
		public void Init(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post, [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool TemplateMode)
		{
			if (TemplateMode)
			{
				MvAuditStepModelsUnit.TAuditStepHandler.ActivateTemplateModeOnSelectionQueries(AppStorageUnit);
				MvAuditStepModelsUnit.TAuditStepHandler.InsertTemplateConnectionsForAllPosts(AppStorageUnit, TemplateMode);
			}
			FActiveQuery = null;
			FAppStorageUnit = AppStorageUnit;
			FPost = Post;
			FTemplateMode = TemplateMode;
			BottomPageControl.ActivePage = AuditStepTabSheet;
			AuditStepTabSheet.TabVisible = false;
			QueryTabSheet.TabVisible = false;
			InitSelectionQueryGridCaptions(MetaTAuditStepSelectionQueriesFrame.Instance, QueryStringGrid);
			AllSelectionQueriesDrawGrid.set_ColWidths(0, AllSelectionQueriesDrawGrid.ClientWidth-Borland.Vcl.Units.Windows.GetSystemMetrics(2));
			InitTreeNodes();
			InitQueryList();
			NewUserQuerySpeedButton.Visible = !FTemplateMode;
			DeleteUserQuerySpeedButton.Visible = true;
			NewTemplateQuerySpeedButton.Visible = FTemplateMode;
			DeleteTemplateQuerySpeedButton.Visible = FTemplateMode;
			// Centers the add button beside the tree, e.g. Top 10, Height 300 and button Height 24
			// give 10+138 = 148, with the all-queries button right below at 172.
			AddToTreeSpeedButton.Top = AuditStepTreeView.Top+(AuditStepTreeView.Height-AddToTreeSpeedButton.Height)/2;
			AddAllQueriesToItsDefaultStepsSpeedButton.Top = AddToTreeSpeedButton.Top+AddToTreeSpeedButton.Height;
			UpdateVisual();
		}
		/// <summary>
		/// The idle subscription drives UpdateVisual for the frame's lifetime.
		/// </summary>
		public TAuditStepSelectionQueriesFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			ApplicationEvents = new CSharpApplicationEventsUnit.TCSharpApplicationEvents(null);
			ApplicationEvents.OnIdle += new Borland.Vcl.TIdleEvent(this.ApplicationEvents1Idle);
		}
		/// <summary>
		/// Guarded by Disposed_, so a second call does nothing; OnChange is detached first so
		/// freeing child controls cannot run UpdateVisual on controls already being freed.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				BottomPageControl.OnChange = null;
				object TmpX1;
				TmpX1 = ApplicationEvents;
				// FreeAndNil takes an object by ref, so a temporary is used and its null result
				// copied back.
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TmpX1);
				ApplicationEvents = TmpX1 as CSharpApplicationEventsUnit.TCSharpApplicationEvents;
				base.Destroy();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Mirrors Init's template steps: writes connections back for all posts, returns queries to
		/// normal mode and saves the shared list to SelectionQueries.xml in the templates path; it
		/// does nothing in normal mode.
		/// </summary>
		public void Done()
		{
			if (FTemplateMode)
			{
				MvAuditStepModelsUnit.TAuditStepHandler.UpdateTemplateConnectionsForAllPosts(FAppStorageUnit);
				MvAuditStepModelsUnit.TAuditStepHandler.ActivateNormalModeOnSelectionQueries(FAppStorageUnit);
				((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).AptaSelectionQueriesHandler.SaveToFile(RePaths.Units.RePaths.GetTemplatesPath(true)+"SelectionQueries.xml");
			}
		}
		/// <summary>
		/// One header row and one data row, eight fixed-width columns;
		/// UpdateQueryGridWithActiveQuery fills them by index, and QueryStringGrid_DrawSmallText
		/// treats columns 6 and 7 differently.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static void InitSelectionQueryGridCaptions(MetaTAuditStepSelectionQueriesFrame Self, Borland.Vcl.TStringGrid Grid)
		{
			Grid.RowCount = 2;
			Grid.ColCount = 8;
			Grid.set_Cells(0, 0, AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_QueryColumnCaption);
			Grid.set_Cells(1, 0, AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_JournalIdColumnCaption);
			Grid.set_Cells(2, 0, AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_JournalEntryIdColumnCaption);
			Grid.set_Cells(3, 0, AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_DateColumnCaption);
			Grid.set_Cells(4, 0, AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_TextColumnCaption);
			Grid.set_Cells(5, 0, AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_AccountsColumnCaption);
			Grid.set_Cells(6, 0, AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_AmountColumnCaption);
			Grid.set_Cells(7, 0, AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_MusColumnCaption);
			Grid.set_ColWidths(0, 200);
			Grid.set_ColWidths(1, 40);
			Grid.set_ColWidths(2, 60);
			Grid.set_ColWidths(3, 160);
			Grid.set_ColWidths(4, 100);
			Grid.set_ColWidths(5, 100);
			Grid.set_ColWidths(6, 60);
			Grid.set_ColWidths(7, 60);
		}
		/// <summary>
		/// Two lines joined by CRLF: the journal entry date expression and the ledger entry date
		/// expression, each inserted into its resource format.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static string GetDateColumnStr(MetaTAuditStepSelectionQueriesFrame Self, TaStatementUnit.ITaNotifyApp TaNotifyApp, GarvoLia.TAptaSelectionQuery Query)
		{
			string Result;
			Result = string.Format(AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_JournalEntryEntryDateString, Query.JournalEntryDateExpression.AsShortText(false, TaNotifyApp))+"\r\n"+string.Format(AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_LedgerEntryDateString, Query.LedgerEntryDateExpression.AsShortText(false, TaNotifyApp));
			return Result;
		}
		/// <summary>
		/// Same two-line layout for the text expressions, formatted with the same two resource
		/// strings as the date column.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static string GetTextColumnStr(MetaTAuditStepSelectionQueriesFrame Self, TaStatementUnit.ITaNotifyApp TaNotifyApp, GarvoLia.TAptaSelectionQuery Query)
		{
			return string.Format(AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_JournalEntryEntryDateString, Query.JournalEntryTextExpression.AsShortText(false, TaNotifyApp))+"\r\n"+string.Format(AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_LedgerEntryDateString, Query.LedgerEntryTextExpression.AsShortText(false, TaNotifyApp));
		}
		/// <summary>
		/// Empty when the expression holds nothing; otherwise the format is chosen by the
		/// debit/credit choice and gets the formatted value as {0} and, if Amount1 is a field, its
		/// caption as {1}. A choice outside the three cases leaves an empty format, so the result
		/// stays empty.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static string GetAmountColumnStr(MetaTAuditStepSelectionQueriesFrame Self, TaStatementUnit.ITaNotifyApp TaNotifyApp, AmountExpressionUnit.TLedgerEntryAmountExpression Expression)
		{
			string Result;
			double AValue;
			string EntryFormatStr = "";
			string Formula;
			Result = "";
			if (Expression.ContainsSomething())
			{
				if(Expression.Amount1.IsField())
					Formula = Expression.Amount1.AmmountAddress.Caption;
				else
					Formula = "";
				switch((int)Expression.AmountDebitCreditChoice)
				{
					case (int)TaExpressionUnit.TAmountDebitCreditChoice.Both:
					{
						EntryFormatStr = AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_BothAmountString;
					}
					break;
					case (int)TaExpressionUnit.TAmountDebitCreditChoice.Debit:
					{
						EntryFormatStr = AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_DebitAmountString;
					}
					break;
					case (int)TaExpressionUnit.TAmountDebitCreditChoice.Credit:
					{
						EntryFormatStr = AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_CreditAmountString;
					}
					break;
				}
				AValue = (double)Expression.Amount1.AmmountToUseInQuestion(TaNotifyApp.GetDataProvider());
				string TmpStr109 = CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber(AValue, !Expression.Amount1.IsNothing, 0, 2, true, false);
				Result = string.Format(EntryFormatStr, TmpStr109, Formula);
			}
			return Result;
		}
		/// <summary>
		/// Image index for a step node: 3 when the step lacks needed data, otherwise off gives 0,
		/// template gives 1 or 2, forced-to-workpaper gives 4, any other stage 0.
		/// </summary>
		private static int StepMdImageIndex(TAuditStepSelectionQueriesFrame Self, MvAuditStepModelsUnit.TStepMd Step)
		{
			int Result;
			if (Step.HasAllDataThatAreNeeded())
				switch((int)Step.Active)
				{
					case (int)MvAuditStepModelsUnit.TActiveStages.asOff:
					{
						Result = 0;
					}
					break;
					case (int)MvAuditStepModelsUnit.TActiveStages.asTemplate:
					{
						// Adds 1 when the post model's KeepAuditStepFilter keeps the step, e.g.
						// kept gives 2, not kept gives 1.
						Result = 1+(MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostModel(Self.FAppStorageUnit, Self.FPost, 1).KeepAuditStepFilter(Step) ? 1 : 0);
					}
					break;
					case (int)MvAuditStepModelsUnit.TActiveStages.asForcedToWorkpaper:
					{
						Result = 4;
					}
					break;
					default:
					{
						Result = 0;
					}
					break;
				}
			else 
				Result = 3;
			return Result;
		}
		/// <summary>
		/// Paints S in Rect with the canvas's current font; data cells of columns 6 and 7 get an
		/// extra flag value of 2.
		/// </summary>
		private static void QueryStringGrid_DrawSmallText(Borland.Vcl.TControlCanvas Canvas, int ACol, int ARow, Borland.Vcl.TRect Rect, string S)
		{
			uint Flags;
			if (ACol >= 6 && ACol < 8 && ARow != 0)
				Flags = 16+512+2048+2;
			else 
				Flags = 16+512+2048;
			Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, S, -1, ref Rect, Flags);
		}
		/// <summary>
		/// Returns the height DrawText reports for S in a zero-height rectangle as wide as the
		/// column, using the canvas's current font style, which the caller sets.
		/// </summary>
		private static int QueryStringGrid_DrawText(TAuditStepSelectionQueriesFrame Self, Borland.Vcl.TControlCanvas Canvas, int ACol, string S)
		{
			int Result;
			uint Flags;
			Borland.Vcl.TRect Rect;
			int ColWidth;
			ColWidth = Self.QueryStringGrid.get_ColWidths(ACol);
			Flags = 16+512+1024+2048;
			Rect = Borland.Vcl.Units.Types.Rect(0, 0, ColWidth, 0);
			Result = Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, S, -1, ref Rect, Flags);
			return Result;
		}
		/// <summary>
		/// Paints S in Rect; the caller has already applied the insets and font style.
		/// </summary>
		private static void AllSelectionQueriesDrawGrid_DrawSmallText(Borland.Vcl.TControlCanvas Canvas, Borland.Vcl.TRect Rect, string S)
		{
			Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, S, -1, ref Rect, 16+512+2048);
		}
		/// <summary>
		/// Returns the height DrawText reports for S at the list column width less both 8 insets,
		/// e.g. 300 gives 284; bold is applied only for the call and the previous style restored.
		/// </summary>
		private static int AllSelectionQueriesDrawGrid_DrawText(TAuditStepSelectionQueriesFrame Self, Borland.Vcl.TControlCanvas Canvas, string S, bool UseBold)
		{
			Borland.Vcl.TFontStyles PrevFontStyle = default(Borland.Vcl.TFontStyles);
			if (UseBold)
			{
				PrevFontStyle = Canvas.Font.Style;
				Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
			}
			int Result;
			Borland.Vcl.TRect Rect;
			int ColWidth;
			ColWidth = Self.AllSelectionQueriesDrawGrid.get_ColWidths(0)-8-8;
			Rect = Borland.Vcl.Units.Types.Rect(0, 0, ColWidth, 0);
			Result = Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, S, -1, ref Rect, 16+512+1024+2048);
			if (UseBold)
				Canvas.Font.Style = PrevFontStyle;
			return Result;
		}
		/// <summary>
		/// Renames this node when its Data equals Query, then recurses into every child.
		/// </summary>
		private static void UpdateTreeItemsConnectedToQuery(TAuditStepSelectionQueriesFrame Self, GarvoLia.TAptaSelectionQuery Query, Borland.Vcl.TTreeNode TreeNode)
		{
			int T;
			if (TreeNode.Data is GarvoLia.TAptaSelectionQuery)
			{
				GarvoLia.TAptaSelectionQuery QueryInNode;
				QueryInNode = (GarvoLia.TAptaSelectionQuery)TreeNode.Data;
				if (object.Equals(QueryInNode, Query))
					TreeNode.Text = ReAptaSelectionTypeUnit.TAptaSelectionQueriesHandler.GetSelectionQueryCaption(ReAptaSelectionTypeUnit.TAptaSelectionQueriesHandler.MetaTAptaSelectionQueriesHandler.Instance, Self.FAppStorageUnit, QueryInNode);
			}
			for (T = 0; T <= TreeNode.Count-1; T++)
				UpdateTreeItemsConnectedToQuery(Self, Query, TreeNode[T]);
		}
		/// <summary>
		/// Returns the height DrawText reports for S at the column's width with the caller's flags;
		/// bold is reset to the default style afterwards, not to the previous one.
		/// </summary>
		private static int QueryStringGrid_GetTextHeight(TAuditStepSelectionQueriesFrame Self, Borland.Vcl.TControlCanvas Canvas, int Col, uint Format, string S, bool UseBold)
		{
			int Result;
			Borland.Vcl.TRect Rect;
			int ColWidth;
			if (UseBold)
				Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
			ColWidth = Self.QueryStringGrid.get_ColWidths(Col);
			Rect = Borland.Vcl.Units.Types.Rect(0, 0, ColWidth, 0);
			Result = Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, S, -1, ref Rect, Format);
			if (UseBold)
				Canvas.Font.Style = default(Borland.Vcl.TFontStyles);
			return Result;
		}
		/// <summary>
		/// Empty unless the Mus amount is a field or above zero; otherwise the formatted value,
		/// followed on a new line by the field caption in brackets when it is a field, e.g.
		/// "value\r\n[caption]". Called only while FActiveQuery is non-null.
		/// </summary>
		private static string getMusColumnStr(TAuditStepSelectionQueriesFrame Self, TaStatementUnit.ITaNotifyApp TaNotifyApp)
		{
			string Result;
			double AValue;
			string S;
			S = "";
			if (Self.FActiveQuery.MusAmount.IsField() || Self.FActiveQuery.MusAmount.Amount > (Borland.Delphi.Currency)0)
			{
				if(Self.FActiveQuery.MusAmount.IsField())
					S = "\r\n["+Self.FActiveQuery.MusAmount.AmmountAddress.Caption+"]";
				AValue = (double)Self.FActiveQuery.MusAmount.AmmountToUseInQuestion(TaNotifyApp.GetDataProvider());
				string TmpStr139 = CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber(AValue, !Self.FActiveQuery.MusAmount.IsNothing, 0, 2, true, false);
				S = TmpStr139+S;
			}
			Result = S;
			return Result;
		}
		/// <summary>
		/// Reads the account ids of the new or the old chart of accounts, whichever the query
		/// manager reports active at call time.
		/// </summary>
		private static string GetAccountsColumnStr(TAuditStepSelectionQueriesFrame Self)
		{
			string Result;
			if (((AuditStorageUnit.TAuditStorageUnit)Self.FAppStorageUnit).TaQueryManager.NewChartOfAccountsTypeActive())
				Result = Self.FActiveQuery.AccountsNewCOAT.AccountIds;
			else 
				Result = Self.FActiveQuery.AccountsOldCOAT.AccountIds;
			return Result;
		}
		/// <summary>
		/// Same measurement as AllSelectionQueriesDrawGrid_DrawText but with the caller's flags;
		/// used by UpdateRowCountAndHeightsOfQueryList to size rows before they are painted.
		/// </summary>
		private static int AllSelectionQueriesDrawGrid_GetTextHeight(TAuditStepSelectionQueriesFrame Self, Borland.Vcl.TControlCanvas Canvas, uint Format, string S, bool UseBold)
		{
			Borland.Vcl.TFontStyles PrevFontStyle = default(Borland.Vcl.TFontStyles);
			if (UseBold)
			{
				PrevFontStyle = Canvas.Font.Style;
				Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
			}
			int Result;
			Borland.Vcl.TRect Rect;
			int ColWidth;
			ColWidth = Self.AllSelectionQueriesDrawGrid.get_ColWidths(0)-8-8;
			Rect = Borland.Vcl.Units.Types.Rect(0, 0, ColWidth, 0);
			Result = Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, S, -1, ref Rect, Format);
			if (UseBold)
				Canvas.Font.Style = PrevFontStyle;
			return Result;
		}
	}
}
