/*
 * Defines the drawable items of a page field layer: a section that loops over data-provider rows,
 * and data items that turn a value into text and paint it on a VCL canvas. Each item reads and
 * writes its settings as child elements of an XML node, calling the base class first so inherited
 * settings come first. At draw time a section opens the provider on its loop address and applies
 * optional sort and filter evaluators. For each row in its window it calls Draw on its child items
 * with a growing vertical offset. Data items fetch and format their value, then share DrawText,
 * which picks plain, memo, cross-out or per-character layout.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace PageFieldLayerUnit
{
	[TUnitName("PageFieldLayerUnit")]
	public class TDrawSection : TDrawObject, System.IDisposable
	{
		/// <summary>
		/// Textual reference that the first Draw resolves to FLoopAddress through
		/// PageLayer.GetAddressFromRef; only the reference is persisted to XML.
		/// </summary>
		protected internal string FLoopAddressRef;
		/// <summary>
		/// Cached resolved address; while it is null, each Draw tries to resolve it again, and when
		/// that fails the section draws nothing.
		/// </summary>
		protected internal IxreVo.ICyveviaAddress FLoopAddress;
		/// <summary>
		/// Inclusive 1-based row window; it applies only when both ends differ from -1, otherwise
		/// every row is drawn.
		/// </summary>
		protected internal int FStartRow;
		protected internal int FStopRow;
		/// <summary>
		/// Vertical step added to the running offset after each drawn row.
		/// </summary>
		protected internal int FTopOffset;
		protected internal string FFilterExpr;
		protected internal string FSortExpr;
		protected internal DataProviderTypesUnit.TDataProviderSortOrder FSortOrder;
		/// <summary>
		/// Child draw objects, drawn in list order for each row; the list is freed by Dispose.
		/// </summary>
		protected internal TObjectList FFieldList;
		/// <summary>
		/// Evaluators are built lazily on the first Draw and kept across draws, with their data
		/// callbacks bound to the page layer passed at that time.
		/// </summary>
		protected internal CyveviaExprEvalUnit.TCyveviaExprEval FSortExprEval;
		protected internal CyveviaExprEvalUnit.TCyveviaExprEval FFilterExprEval;
		protected internal bool Disposed_;
		
		public TDrawSection()
		{
			this.FLoopAddressRef = "";
			this.FLoopAddress = null;
			this.FStartRow = -1;
			this.FStopRow = -1;
			this.FTopOffset = -1;
			this.FFilterExpr = "";
			this.FSortExpr = "";
			this.FSortOrder = DataProviderTypesUnit.TDataProviderSortOrder.dpsoNoSorting;
			this.FFieldList = new TObjectList();
			this.FSortExprEval = null;
			this.FFilterExprEval = null;
		}
		
		/// <summary>
		/// Disposed_ guards against a second call freeing the list again.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_) {
				FFieldList.Free();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Missing elements fall back to the constructor's values, so a sparse node yields an
		/// unsorted, unfiltered, unwindowed section. Sort-order text other than the two recognised
		/// words maps to no sorting.
		/// </summary>
		public override void LoadFromXml(IXMLNode DrawElement)
		{
			base.LoadFromXml(DrawElement);
			FLoopAddressRef = ReportCommonUnit.TXml.ChildTextValue(DrawElement, "loop-address", "");
			FStartRow = ReportCommonUnit.TXml.ChildIntegerValue(DrawElement, "start-row", -1);
			FStopRow = ReportCommonUnit.TXml.ChildIntegerValue(DrawElement, "stop-row", -1);
			FTopOffset = ReportCommonUnit.TXml.ChildIntegerValue(DrawElement, "top-offset", -1);
			FFilterExpr = ReportCommonUnit.TXml.ChildTextValue(DrawElement, "filter-expr", "");
			FSortExpr = ReportCommonUnit.TXml.ChildTextValue(DrawElement, "sort-expr", "");
			string s = ReportCommonUnit.TXml.ChildTextValue(DrawElement, "sort-order", "");
			if (s == "increasing") {
				FSortOrder = DataProviderTypesUnit.TDataProviderSortOrder.dpsoIncreasing;
			}
			else if (s == "decreasing") {
				FSortOrder = DataProviderTypesUnit.TDataProviderSortOrder.dpsoDecreasing;
			}
			else {
				FSortOrder = DataProviderTypesUnit.TDataProviderSortOrder.dpsoNoSorting;
			}
			TDrawDataList.LoadList(DrawElement, "data-list", FFieldList);
		}
		
		public override void SaveToXml(IXMLNode DrawElement)
		{
			base.SaveToXml(DrawElement);
			ReportCommonUnit.TXml.AddStringChild(DrawElement, "loop-address", FLoopAddressRef);
			ReportCommonUnit.TXml.AddIntegerChild(DrawElement, "start-row", FStartRow);
			ReportCommonUnit.TXml.AddIntegerChild(DrawElement, "stop-row", FStopRow);
			ReportCommonUnit.TXml.AddIntegerChild(DrawElement, "top-offset", FTopOffset);
			ReportCommonUnit.TXml.AddStringChild(DrawElement, "filter-expr", FFilterExpr);
			ReportCommonUnit.TXml.AddStringChild(DrawElement, "sort-expr", FSortExpr);
			// The enum's integer value indexes the string table, so the table must follow the
			// enum's declaration order.
			ReportCommonUnit.TXml.AddStringChild(DrawElement, "sort-order", DataProviderTypesUnit.Units.DataProviderTypesUnit.TDataProviderSortOrderString[(int)FSortOrder]);
			TDrawDataList.SaveList(DrawElement, "data-list", FFieldList);
		}
		
		public override void Draw(TPageFieldLayer PageLayer, TCanvas Canvas, int Dpi, bool UpdateExpressions, int AddToTop)
		{
			// The caller's offset is replaced, so rows stack from zero relative to each child's
			// own top, and children receive this running value instead.
			AddToTop = 0;
			if (FLoopAddress == null) {
				FLoopAddress = PageLayer.GetAddressFromRef(FLoopAddressRef);
			}
			if (FLoopAddress != null) {
				// BeginSection must be matched by EndSection, which the finally block guarantees
				// even if a child's Draw throws.
				PageLayer.DataProvider.BeginSection(FLoopAddress);
				try {
					int x, i;
					int rowNo = 1;
					// Sorting needs both a non-empty expression and an order; an expression paired
					// with dpsoNoSorting is ignored. The evaluator is created once and wired to
					// the layer's typed data callbacks; later draws only refresh it through
					// ForceUpdate when UpdateExpressions is set.
					if (!string.IsNullOrEmpty(FSortExpr) && FSortOrder != DataProviderTypesUnit.TDataProviderSortOrder.dpsoNoSorting) {
						if (FSortExprEval == null) {
							FSortExprEval = new CyveviaExprEvalUnit.TCyveviaExprEval(FSortExpr);
							FSortExprEval.OnGetStringDataEvent = new CyveviaExprEvalUnit.TGetStringDataEvent(PageLayer.GetStringData);
							FSortExprEval.OnGetIntegerDataEvent = new CyveviaExprEvalUnit.TGetIntegerDataEvent(PageLayer.GetIntegerData);
							FSortExprEval.OnGetFloatDataEvent = new CyveviaExprEvalUnit.TGetFloatDataEvent(PageLayer.GetFloatData);
							FSortExprEval.OnGetBooleanDataEvent = new CyveviaExprEvalUnit.TGetBooleanDataEvent(PageLayer.GetBooleanData);
						}
						else if (UpdateExpressions) {
							FSortExprEval.ForceUpdate();
						}
						PageLayer.DataProvider.SetIteratorSorting(FSortExprEval, FSortOrder);
					}
					// The filter follows the same create-once, refresh-on-demand pattern and is
					// installed after any sorting.
					if (!string.IsNullOrEmpty(FFilterExpr)) {
						if (FFilterExprEval == null) {
							FFilterExprEval = new CyveviaExprEvalUnit.TCyveviaExprEval(FFilterExpr);
							FFilterExprEval.OnGetStringDataEvent = new CyveviaExprEvalUnit.TGetStringDataEvent(PageLayer.GetStringData);
							FFilterExprEval.OnGetIntegerDataEvent = new CyveviaExprEvalUnit.TGetIntegerDataEvent(PageLayer.GetIntegerData);
							FFilterExprEval.OnGetFloatDataEvent = new CyveviaExprEvalUnit.TGetFloatDataEvent(PageLayer.GetFloatData);
							FFilterExprEval.OnGetBooleanDataEvent = new CyveviaExprEvalUnit.TGetBooleanDataEvent(PageLayer.GetBooleanData);
						}
						else if (UpdateExpressions) {
							FFilterExprEval.ForceUpdate();
						}
						PageLayer.DataProvider.SetIteratorFilter(FFilterExprEval);
					}
					// rowNo counts every row the provider yields, starting at 1, whether or not it
					// is drawn. Example: StartRow 3, StopRow 5 and TopOffset 50 draw rows 3, 4 and
					// 5 at offsets 0, 50 and 100, while rows 1, 2 and 6 onward only advance the
					// iterator.
					while (!PageLayer.DataProvider.Eol()) {
						if (FStartRow == -1 || FStopRow == -1 || (FStartRow <= rowNo && rowNo <= FStopRow)) {
							// Each child draws with the current offset and is always passed true
							// for UpdateExpressions, whatever this call received.
							x = 0;
							i = FFieldList.Count - 1;
							if (x <= i) {
								do {
									(FFieldList[x] as TDrawObject).Draw(PageLayer, Canvas, Dpi, true, AddToTop);
									x++;
								} while (x != i + 1);
							}
							// The offset grows only for drawn rows, so skipped rows leave no gap.
							AddToTop += FTopOffset;
						}
						rowNo++;
						PageLayer.DataProvider.Next();
					}
				}
				finally {
					PageLayer.DataProvider.EndSection();
				}
			}
		}
		
		public void AddObject(TDrawObject DrawObject)
		{
			// Appended objects draw after the ones already in the list.
			FFieldList.Add(DrawObject);
		}
		
		public void RemoveObject(TDrawObject DrawObject)
		{
			FFieldList.Remove(DrawObject);
		}
		
		#region properties
		
		/// <summary>
		/// Browsable(false) hides these properties from design-time property grids; they are plain
		/// accessors over the fields, with no validation.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string LoopAddressRef
		{
			get { return FLoopAddressRef; }
			set { FLoopAddressRef = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public IxreVo.ICyveviaAddress LoopAddress
		{
			get { return FLoopAddress; }
			// Setting null makes the next Draw resolve LoopAddressRef again.
			set { FLoopAddress = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public int StartRow
		{
			get { return FStartRow; }
			set { FStartRow = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public int StopRow
		{
			get { return FStopRow; }
			set { FStopRow = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public int TopOffset
		{
			get { return FTopOffset; }
			set { FTopOffset = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public string SortExpr
		{
			get { return FSortExpr; }
			set { FSortExpr = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public CyveviaExprEvalUnit.TCyveviaExprEval SortExprEval
		{
			get { return FSortExprEval; }
			// Assigning an evaluator here makes Draw reuse it instead of building one from
			// SortExpr.
			set { FSortExprEval = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public DataProviderTypesUnit.TDataProviderSortOrder SortOrder
		{
			get { return FSortOrder; }
			set { FSortOrder = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public string FilterExpr
		{
			get { return FFilterExpr; }
			set { FFilterExpr = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public CyveviaExprEvalUnit.TCyveviaExprEval FilterExprEval
		{
			get { return FFilterExprEval; }
			// Assigning an evaluator here makes Draw reuse it instead of building one from
			// FilterExpr.
			set { FFilterExprEval = value; }
		}
		
		#endregion
	}

	/// <summary>
	/// Draws text produced by the external function event for the item's address, using the address
	/// and format references of the inherited field item.
	/// </summary>
	[TUnitName("PageFieldLayerUnit")]
	public class TDrawExternalFunctionDataItem : TDrawFieldDataItem
	{
		protected internal string FFunctionName;
		
		public override void LoadFromXml(IXMLNode DrawElement)
		{
			base.LoadFromXml(DrawElement);
			FFunctionName = ReportCommonUnit.TXml.ChildTextValue(DrawElement, "function-name", "");
		}
		
		public override void SaveToXml(IXMLNode DrawElement)
		{
			base.SaveToXml(DrawElement);
			ReportCommonUnit.TXml.AddStringChild(DrawElement, "function-name", FFunctionName);
		}
		
		/// <summary>
		/// Nothing is drawn when the address reference is not found or the function returns an
		/// empty string. The found format is passed through an explicit cast to TFormatString, so a
		/// format of another kind makes the cast throw, while a missing format passes null.
		/// </summary>
		public override void Draw(TPageFieldLayer PageLayer, TCanvas Canvas, int Dpi, bool UpdateExpressions, int AddToTop)
		{
			IdAddressListUnit.TIdAddress address = PageLayer.AddressList.Find(FAddressRef);
			if (address != null) {
				FormatListUnit.TFormatFieldData format = PageLayer.FormatList.Find(FFormatRef);
				string v = FormLayoutUnit.TFormLayout.DoGetExtFuncDataEvent(FFunctionName, address.Address, (FormatListUnit.TFormatString)format, PageLayer.DataProvider, SysUtils.EmptyStr);
				if (!string.IsNullOrEmpty(v)) {
					DrawText(PageLayer, Canvas, Dpi, v, AddToTop);
				}
			}
		}
		
		#region properties
		
		[System.ComponentModel.Browsable(false)]
		public string FunctionName
		{
			get { return FFunctionName; }
			set { FFunctionName = value; }
		}
		
		#endregion
	}

	/// <summary>
	/// Draws the value stored at a referenced address, formatted according to its value type.
	/// </summary>
	[TUnitName("PageFieldLayerUnit")]
	public class TDrawFieldDataItem : TDrawDataItem
	{
		/// <summary>
		/// Looked up in PageLayer.AddressList on every Draw.
		/// </summary>
		protected internal string FAddressRef;
		
		public override void LoadFromXml(IXMLNode DrawElement)
		{
			base.LoadFromXml(DrawElement);
			FAddressRef = ReportCommonUnit.TXml.ChildTextValue(DrawElement, "address-ref", "");
		}
		
		public override void SaveToXml(IXMLNode DrawElement)
		{
			base.SaveToXml(DrawElement);
			ReportCommonUnit.TXml.AddStringChild(DrawElement, "address-ref", FAddressRef);
		}
		
		/// <summary>
		/// The value type reported by the provider selects the branch. A format of the wrong kind,
		/// or no format at all, falls back to the layer's default format for that type, and
		/// atUnknown leaves v empty.
		/// </summary>
		public override void Draw(TPageFieldLayer PageLayer, TCanvas Canvas, int Dpi, bool UpdateExpressions, int AddToTop)
		{
			string v = SysUtils.EmptyStr;
			IdAddressListUnit.TIdAddress address = PageLayer.AddressList.Find(FAddressRef);
			if (address != null) {
				FormatListUnit.TFormatFieldData format = PageLayer.FormatList.Find(FFormatRef);
				switch (PageLayer.DataProvider.ValueType(address.Address))
				{
					case IxreVo.TAddressType.atUnknown:
						break;
					case IxreVo.TAddressType.atBoolean:
						bool booleanValue = PageLayer.DataProvider.ValueAsBoolean(address.Address);
						if (format is FormatListUnit.TFormatBoolean) {
							v = (format as FormatListUnit.TFormatBoolean).ToString(booleanValue);
						}
						else {
							v =
							((FormatListUnit.TFormatBoolean)PageLayer.GetDefaultFormat(IxreVo.TAddressType.atBoolean)).ToString(booleanValue);
						}
						break;
					case IxreVo.TAddressType.atInteger:
						int integerValue = PageLayer.DataProvider.ValueAsInteger(address.Address);
						bool integerIsNull = PageLayer.DataProvider.AnythingIn(address.Address, true);
						if (format is FormatListUnit.TFormatInteger) {
							// ChangeSign negates the value before formatting, so a stored 12 is
							// rendered as -12; the default-format path never negates.
							if ((format as FormatListUnit.TFormatInteger).ChangeSign) {
								integerValue = -integerValue;
							}
							v = (format as FormatListUnit.TFormatInteger).ToString(integerValue, integerIsNull);
						}
						else {
							v =
							((FormatListUnit.TFormatInteger)PageLayer.GetDefaultFormat(IxreVo.TAddressType.atInteger)).ToString(integerValue, integerIsNull);
						}
						break;
					case IxreVo.TAddressType.atFloat:
						double floatValue = PageLayer.DataProvider.ValueAsFloat(address.Address);
						bool floatIsNull = PageLayer.DataProvider.AnythingIn(address.Address, true);
						if (format is FormatListUnit.TFormatFloat) {
							if ((format as FormatListUnit.TFormatFloat).ChangeSign) {
								floatValue = -floatValue;
							}
							v = (format as FormatListUnit.TFormatFloat).ToString(floatValue, floatIsNull);
						}
						else {
							v =
							((FormatListUnit.TFormatFloat)PageLayer.GetDefaultFormat(IxreVo.TAddressType.atFloat)).ToString(floatValue, floatIsNull);
						}
						break;
					case IxreVo.TAddressType.atString:
						string stringValue = PageLayer.DataProvider.ValueAsString(address.Address);
						if (format is FormatListUnit.TFormatString) {
							v = (format as FormatListUnit.TFormatString).ToString(stringValue);
						}
						else {
							v =
							((FormatListUnit.TFormatString)PageLayer.GetDefaultFormat(IxreVo.TAddressType.atString)).ToString(stringValue);
						}
						break;
					case IxreVo.TAddressType.atDateTime:
						Borland.Delphi.TDateTime dt = PageLayer.DataProvider.ValueAsDateTime(address.Address);
						// A zero date-time gives an empty string, so nothing is drawn for it.
						if (dt == 0) {
							v = SysUtils.EmptyStr;
						}
						else if (format is FormatListUnit.TFormatDateTime) {
							v = (format as FormatListUnit.TFormatDateTime).ToString(dt);
						}
						else {
							v =
							((FormatListUnit.TFormatDateTime)PageLayer.GetDefaultFormat(IxreVo.TAddressType.atDateTime)).ToString(dt);
						}
						break;
				}
				// Empty results skip DrawText entirely, so a cross-out line is never drawn for
				// this item type.
				if (!string.IsNullOrEmpty(v)) {
					DrawText(PageLayer, Canvas, Dpi, v, AddToTop);
				}
			}
		}
		
		#region properties
		
		[System.ComponentModel.Browsable(false)]
		public string AddressRef
		{
			get { return FAddressRef; }
			set { FAddressRef = value; }
		}
		
		#endregion
	}

	/// <summary>
	/// Base for items drawn at a fixed position with font and format references. Its own Draw
	/// paints nothing; subclasses obtain text and hand it to DrawText.
	/// </summary>
	[TUnitName("PageFieldLayerUnit")]
	public class TDrawDataItem : TDrawObject
	{
		/// <summary>
		/// FLeft and FTop are shifted by Adjust, and FTop has AddToTop added at draw time.
		/// </summary>
		protected internal int FLeft;
		protected internal int FTop;
		protected internal int FWidth;
		/// <summary>
		/// A value above zero switches to memo layout with this distance between lines.
		/// </summary>
		protected internal int FLineSpacing;
		protected internal Borland.Vcl.TAlignment FAlignment;
		protected internal string FFontRef;
		protected internal string FFormatRef;
		/// <summary>
		/// Pen width of a line drawn through an empty field; zero or less disables it.
		/// </summary>
		protected internal int FCrossOut;
		/// <summary>
		/// Number of equal cells the width is split into, with one character per cell; 1 or less
		/// disables it.
		/// </summary>
		protected internal int FNoOfCharsToSplitWidthInto;
		
		/// <summary>
		/// Splits the text into lines fitting FWidth and draws line n at FTop + AddToTop + n *
		/// FLineSpacing, so with a spacing of 40 the third line sits 80 below the first. Within a
		/// line, text parts are drawn at the running x offset, and every part, text or not,
		/// advances it by its width. DrawText sets the canvas font before calling this.
		/// </summary>
		protected internal void DrawMemo(TPageFieldLayer PageLayer, TCanvas Canvas, int Dpi, [System.Runtime.InteropServices.In()] string Text, int AddToTop)
		{
			MemoTextSplitUnit.TMemoLines memoLines = new MemoTextSplitUnit.TMemoLines();
			try {
				memoLines.TextSplit(Canvas, Text, FWidth, false);
				Windows.SetBkMode(Canvas.Handle, 1);
				int lineNo = 0;
				int lineMax = memoLines.Count - 1;
				if (lineNo <= lineMax) {
					do {
						int offsetX = 0;
						MemoTextSplitUnit.TMemoLine memoLine = memoLines[lineNo];
						int x = 0;
						int xMax = memoLine.Count - 1;
						if (x <= xMax) {
							do {
								if (memoLine[x] is MemoTextSplitUnit.TMemoText) {
									string textPart = (memoLine[x] as MemoTextSplitUnit.TMemoText).Text;
									Canvas.TextOut(FLeft + offsetX, FTop + AddToTop + lineNo * FLineSpacing, textPart);
								}
								offsetX += memoLine[x].Width;
								x++;
							} while (x != xMax + 1);
						}
						lineNo++;
					} while (lineNo != lineMax + 1);
				}
			}
			finally {
				// The split lines are freed even if drawing throws.
				memoLines.Free();
			}
		}
		
		/// <summary>
		/// A registered layer-field event gets the first chance; when it returns true, the default
		/// drawing is skipped. Without a matching font reference nothing is drawn.
		/// </summary>
		protected internal void DrawText(TPageFieldLayer PageLayer, TCanvas Canvas, int Dpi, [System.Runtime.InteropServices.In()] string Text, int AddToTop)
		{
			if (!FormLayoutUnit.TFormLayout.DoDrawLayerFieldEvent(this, PageLayer, Canvas, Dpi, Text, AddToTop)) {
				ReportCommonUnit.TFontItem fi = PageLayer.FontList.Find(FFontRef);
				if (fi != null) {
					// The shared layout drawing handles the case where no special mode applies.
					// Cross-out only counts when the text is empty, so a cross-out item that has
					// text still takes this path.
					if ((FCrossOut <= 0 || !string.IsNullOrEmpty(Text)) && FLineSpacing <= 0 && FNoOfCharsToSplitWidthInto <= 1) {
						FormLayoutUnit.TFormLayout.DrawText(FLeft, FTop, FWidth, AddToTop, fi, FAlignment, Canvas, Dpi, Text);
					}
					else {
						Canvas.Font.Name = fi.Name;
						// Converts points to pixels: size 10 at 300 dpi gives 10 / 72 * 300 =
						// 41.67, rounded to 42 and stored as -42, which VCL reads as character
						// height rather than cell height.
						Canvas.Font.Height = -(int)System.Math.Round(fi.get_Size() / 72.0 * Dpi);
						Canvas.Font.Style = fi.Style;
						Canvas.Font.Color = fi.Color;
						// Only these two font names get fixed pitch.
						if (fi.Name == "Courier New" ||
						    fi.Name == "Courier") {
							Canvas.Font.Pitch = TFontPitch.fpFixed;
						}
						else {
							Canvas.Font.Pitch = TFontPitch.fpVariable;
						}
						// Cross-out takes priority over memo and split modes. The line sits half
						// the font height below the item's top, 21 pixels in the -42 example, and
						// runs from FLeft to FLeft + FWidth - 1; the previous pen width is
						// restored afterwards.
						if (FCrossOut > 0 && string.IsNullOrEmpty(Text)) {
							int y = -Canvas.Font.Height / 2;
							int w = Canvas.Pen.Width;
							Canvas.Pen.Width = FCrossOut;
							Canvas.MoveTo(FLeft, FTop + AddToTop + y);
							Canvas.LineTo(FLeft + FWidth - 1, FTop + AddToTop + y);
							Canvas.Pen.Width = w;
						}
						else if (FLineSpacing > 0) {
							DrawMemo(PageLayer, Canvas, Dpi, Text, AddToTop);
						}
						else if (FNoOfCharsToSplitWidthInto > 1) {
							// Each character gets a cell of FWidth divided by the larger of the
							// cell count and the text length. Example: width 300, 10 cells and
							// text 1234 give 30-pixel cells; right alignment pads six spaces so
							// the text fills the last four cells, and centring pads (10 - 4) / 2 =
							// 3.
							int x = FLeft;
							int textLength = (Text == null) ? 0 : Text.Length;
							int w = FWidth / ((FNoOfCharsToSplitWidthInto > textLength) ? FNoOfCharsToSplitWidthInto : textLength);
							string t = null;
							switch (FAlignment)
							{
								case Borland.Vcl.TAlignment.taLeftJustify:
									t = Text;
									break;
								case Borland.Vcl.TAlignment.taRightJustify:
									t = Borland.Delphi.Units.System.StringOfChar(' ', FNoOfCharsToSplitWidthInto - textLength) + Text;
									break;
								case Borland.Vcl.TAlignment.taCenter:
									t = Borland.Delphi.Units.System.StringOfChar(' ', (FNoOfCharsToSplitWidthInto - textLength) / 2)
										+ Text;
									break;
							}
							Windows.SetBkMode(Canvas.Handle, 1);
							int i;
							int count = (t == null) ? 0 : t.Length;
							i = 0;
							// Characters, padding included, are drawn one at a time at each cell's
							// left edge.
							if (i < count) {
								do {
									char c = t[i];
									Canvas.TextOut(x, FTop + AddToTop, c.ToString());
									x += w;
									++i;
								} while (i < count);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// FLineSpacing is not set here and starts at zero; FNoOfCharsToSplitWidthInto starts at 1,
		/// its off value.
		/// </summary>
		public TDrawDataItem() : base()
		{
			this.FLeft = 0;
			this.FTop = 0;
			this.FWidth = 0;
			this.FAlignment = Borland.Vcl.TAlignment.taLeftJustify;
			this.FFontRef = "";
			this.FFormatRef = "";
			this.FCrossOut = 0;
			this.FNoOfCharsToSplitWidthInto = 1;
		}
		
		/// <summary>
		/// Missing numeric elements default to -1 here rather than the constructor's 0. For line
		/// spacing and cross-out this still means off, since only values above zero enable them.
		/// </summary>
		public override void LoadFromXml(IXMLNode DrawElement)
		{
			base.LoadFromXml(DrawElement);
			FLeft = ReportCommonUnit.TXml.ChildIntegerValue(DrawElement, "left", -1);
			FTop = ReportCommonUnit.TXml.ChildIntegerValue(DrawElement, "top", -1);
			FWidth = ReportCommonUnit.TXml.ChildIntegerValue(DrawElement, "width", -1);
			FLineSpacing = ReportCommonUnit.TXml.ChildIntegerValue(DrawElement, "line-spacing", -1);
			FAlignment = ReportCommonUnit.TXml.ChildAlignmentValue(DrawElement, "alignment", Borland.Vcl.TAlignment.taLeftJustify);
			FFontRef = ReportCommonUnit.TXml.ChildTextValue(DrawElement, "font-ref", "");
			FFormatRef = ReportCommonUnit.TXml.ChildTextValue(DrawElement, "format-ref", "");
			FCrossOut = ReportCommonUnit.TXml.ChildIntegerValue(DrawElement, "cross-out", -1);
			FNoOfCharsToSplitWidthInto = ReportCommonUnit.TXml.ChildIntegerValue(DrawElement, "no-of-chars-to-split-width-into", 1);
		}
		
		public override void SaveToXml(IXMLNode DrawElement)
		{
			base.SaveToXml(DrawElement);
			ReportCommonUnit.TXml.AddIntegerChild(DrawElement, "left", FLeft);
			ReportCommonUnit.TXml.AddIntegerChild(DrawElement, "top", FTop);
			ReportCommonUnit.TXml.AddIntegerChild(DrawElement, "width", FWidth);
			// Optional modes are written only when enabled, so reloading a disabled mode gets the
			// load default of -1 or 1, which behaves the same.
			if (FLineSpacing > 0) {
				ReportCommonUnit.TXml.AddIntegerChild(DrawElement, "line-spacing", FLineSpacing);
			}
			ReportCommonUnit.TXml.AddAlignmentChild(DrawElement, "alignment", FAlignment);
			ReportCommonUnit.TXml.AddStringChild(DrawElement, "font-ref", FFontRef);
			ReportCommonUnit.TXml.AddStringChild(DrawElement, "format-ref", FFormatRef);
			if (FCrossOut > 0) {
				ReportCommonUnit.TXml.AddIntegerChild(DrawElement, "cross-out", FCrossOut);
			}
			if (FNoOfCharsToSplitWidthInto > 1) {
				ReportCommonUnit.TXml.AddIntegerChild(DrawElement, "no-of-chars-to-split-width-into", FNoOfCharsToSplitWidthInto);
			}
		}
		
		/// <summary>
		/// Base items have no value of their own and draw nothing.
		/// </summary>
		public override void Draw(TPageFieldLayer PageLayer, TCanvas Canvas, int Dpi, bool UpdateExpressions, int AddToTop)
		{
		}
		
		/// <summary>
		/// Moves the item by x and y after the base class adjusts itself.
		/// </summary>
		public override void Adjust([System.Runtime.InteropServices.In()] int x, [System.Runtime.InteropServices.In()] int y)
		{
			base.Adjust(x, y);
			FLeft += x;
			FTop += y;
		}
		
		#region properties
		
		[System.ComponentModel.Browsable(false)]
		public int Left
		{
			get { return FLeft; }
			set { FLeft = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public int Top
		{
			get { return FTop; }
			set { FTop = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public int Width
		{
			get { return FWidth; }
			set { FWidth = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public int LineSpacing
		{
			get { return FLineSpacing; }
			set { FLineSpacing = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TAlignment Alignment
		{
			get { return FAlignment; }
			set { FAlignment = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public string FontRef
		{
			get { return FFontRef; }
			set { FFontRef = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public string FormatRef
		{
			get { return FFormatRef; }
			set { FFormatRef = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public int CrossOut
		{
			get { return FCrossOut; }
			set { FCrossOut = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public int NoOfCharsToSplitWidthInto
		{
			get { return FNoOfCharsToSplitWidthInto; }
			set { FNoOfCharsToSplitWidthInto = value; }
		}
		
		#endregion
	}

	/// <summary>
	/// Draws text supplied by the form layout's field-layer data event for a named data item.
	/// </summary>
	[TUnitName("PageFieldLayerUnit")]
	public class TDrawDataEventItem : TDrawDataItem
	{
		protected internal string FDataName;
		
		public override void LoadFromXml(IXMLNode DrawElement)
		{
			base.LoadFromXml(DrawElement);
			FDataName = ReportCommonUnit.TXml.ChildTextValue(DrawElement, "data-name", "");
		}
		
		public override void SaveToXml(IXMLNode DrawElement)
		{
			base.SaveToXml(DrawElement);
			ReportCommonUnit.TXml.AddStringChild(DrawElement, "data-name", FDataName);
		}
		
		/// <summary>
		/// Nothing is drawn when no handler is registered. Unlike the field items, the text is
		/// drawn even when empty, so a cross-out line can appear. The format is used only when it
		/// is a string format; otherwise the layer's default string format applies.
		/// </summary>
		public override void Draw(TPageFieldLayer PageLayer, TCanvas Canvas, int Dpi, bool UpdateExpressions, int AddToTop)
		{
			FormLayoutUnit.TGetFieldLayerDataEvent OnGetFieldLayerData = FormLayoutUnit.TFormLayout.get_OnGetFieldLayerDataEvent();
			if (OnGetFieldLayerData != null) {
				FormatListUnit.TFormatFieldData format;
				string v = OnGetFieldLayerData(PageLayer.Form, PageLayer.Page, FDataName, "");
				format = PageLayer.FormatList.Find(FFormatRef);
				if (format != null && format is FormatListUnit.TFormatString) {
					v = (format as FormatListUnit.TFormatString).ToString(v);
				}
				else {
					v = ((FormatListUnit.TFormatString)PageLayer.GetDefaultFormat(IxreVo.TAddressType.atString)).ToString(v);
				}
				DrawText(PageLayer, Canvas, Dpi, v, AddToTop);
			}
		}
		
		#region properties
		
		[System.ComponentModel.Browsable(false)]
		public string DataName
		{
			get { return FDataName; }
			set { FDataName = value; }
		}
		
		#endregion
	}
}
