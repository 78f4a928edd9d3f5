/*
 * Defines a report section: a panel that holds printable controls and nested bands, keeps loop,
 * sort, filter and flag settings, and prints its contents at run time. Each setter stores its
 * value and, when a property panel exists, tells that panel to refresh; Loaded refreshes all four
 * data settings after streaming. Print checks the section flags against the report mode, then
 * either walks the data provider's rows for the loop address or evaluates the filter once, and
 * calls ml for each line to print. ml turns on report modes, prints child controls from top to
 * bottom using the two index helpers, runs the code hook and turns the modes off in reverse order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;

// my usings
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using ForestBandUnit;
using ForestPrnblUnit;
using MideRex;
using VelriVo;
using PersistantNorteRen;
using PsEval;
using ForestRptUnit;
using DataProviderInterfaceUnit;
using ForestReportUnit;
using DataProviderTypesUnit;
using ReportTypesUnit;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace ForestSecUnit
{
	[TUnitName("ForestSecUnit")]
	public partial class TForeCustomSection: ForestBandUnit.TForeBand
	{
		internal string FCodeHook;
		/// <summary>
		/// Null until InsertPropertyPanel creates it; every notification below checks for null
		/// first.
		/// </summary>
		internal ReportTypesUnit.IPropertyPanel FPropertyPanel;
		internal bool FNoPageBreak;
		internal bool FNoEmptyLines;
		internal bool FAnythingInFields;
		/// <summary>
		/// Created in the constructor and filled by Assign, so the section owns this object for its
		/// whole life.
		/// </summary>
		internal PersistantNorteRen.TPersistantCyveviaAddress FLoopAddress;
		/// <summary>
		/// The sort and filter evaluators are owned by the section and freed when they are replaced
		/// or when the section is destroyed.
		/// </summary>
		internal MideRex.TCyveviaReportExprEval FSortExprEval;
		internal DataProviderTypesUnit.TDataProviderSortOrder FSortOrder;
		internal MideRex.TCyveviaReportExprEval FFilterExprEval;
		/// <summary>
		/// Starts as sfDetail only, so a new section prints in detailed reports but not in quick
		/// ones.
		/// </summary>
		internal TForeSectionFlagsSet FFlags;


		

		/// <summary>
		/// Stores the upper-cased form of S; ml passes it to the report only when it is not blank
		/// after trimming.
		/// </summary>
		internal void SetCodeHook(string S)
		{
		    TForeCustomSection Self = this;
            AnsiString I;
            AnsiString Source;
            Source.Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(S);
            I = Borland.Vcl.Units.SysUtils.AnsiUpperCase(Source);
            Self.FCodeHook = Borland.Delphi.Units.System.__n295aa26e710f203661a48328(I.Data);
		}

		internal void SetFilterExprEval([In] MideRex.TCyveviaReportExprEval Value)
		{
			// Frees the previous evaluator before the new one is stored, so the section takes
			// ownership of Value.
			FFilterExprEval.Free();
			FFilterExprEval = Value;
			if (ReportTypesUnit.TInForest.True && FPropertyPanel != null)
			{
				FPropertyPanel.FilterExprUpdated();
			}
		}

		internal void SetSortExprEval([In] MideRex.TCyveviaReportExprEval Value)
		{
			FSortExprEval.Free();
			FSortExprEval = Value;
			if (FPropertyPanel != null){
			    FPropertyPanel.SortOrderExprUpdated();
            }
		}

        /// <summary>
        /// In the designer, draws a gray one-pixel XOR outline around the section. At run time
        /// nothing is painted, because base.Paint is called only in design state.
        /// </summary>
        protected internal override void Paint()
		{
			if ((ComponentState & TComponentState.csDesigning) != 0)
			{
				base.Paint();
				Canvas.Pen.Color = TColor.clGray;
				Canvas.Pen.Mode = TPenMode.pmXOR;
				Canvas.Pen.Width = 1;
				Canvas.Pen.Style = TPenStyle.psSolid;
				Canvas.Brush.Style = TBrushStyle.bsClear;
				Canvas.Rectangle(0, 0, Width, Height);
			}
		}
		
        /// <summary>
        /// Keeps a Duplicate of aFrame rather than aFrame itself, so the caller still owns the
        /// frame it passed. The frame is replaced only when none is stored or the two frames
        /// differ.
        /// </summary>
        protected internal void SetFrame(VelriVo.TCyveviaFrame aFrame)
		{
			if (FFrame == null || !FFrame.Equal(aFrame))
			{
				FFrame.Free();
				FFrame = aFrame.Duplicate();
			}
		}

        /// <summary>
        /// This setter and the next two notify the panel only when the value actually changes.
        /// </summary>
        protected internal void SetNoPageBreak(bool state)
		{
			if (state != FNoPageBreak)
			{
				FNoPageBreak = state;
				if (FPropertyPanel != null)
				{
					FPropertyPanel.SetNoPageBreak(FNoPageBreak);
				}
			}
		}

        protected internal void SetNoEmptyLines(bool state)
		{
			if (state != FNoEmptyLines)
			{
				FNoEmptyLines = state;
				if (FPropertyPanel != null)
				{
					FPropertyPanel.SetNoEmptyLines(FNoEmptyLines);
				}
			}
		}

        protected internal void SetAnythingInFields(bool state)
		{
			if (state != FAnythingInFields)
			{
				FAnythingInFields = state;
				if (ReportTypesUnit.TInForest.True && FPropertyPanel != null)
				{
					FPropertyPanel.SetAnythingInFields(FAnythingInFields);
				}
			}
		}

        /// <summary>
        /// Flag changes are sent to the panel as two separate booleans, one for sfQuick and one for
        /// sfDetail.
        /// </summary>
        protected internal void SetFlags(TForeSectionFlagsSet aSet)
		{
			if (aSet != FFlags)
			{
				FFlags = aSet;
				if (ReportTypesUnit.TInForest.True && FPropertyPanel != null)
				{
					FPropertyPanel.SetQuickFlag((aSet & TForeSectionFlagsSet.sfQuick) != 0);
					FPropertyPanel.SetDetailFlag((aSet & TForeSectionFlagsSet.sfDetail) != 0);
				}
			}
		}

		/// <summary>
		/// Copies Value into the existing loop address with Assign instead of replacing the
		/// reference, so Value stays owned by the caller.
		/// </summary>
		protected internal void SetLoopAddress([In] PersistantNorteRen.TPersistantCyveviaAddress Value)
		{
			FLoopAddress.Assign(Value);
			if (FPropertyPanel != null)
			{
				FPropertyPanel.LoopAddressUpdated();
			}
		}

		/// <summary>
		/// The panel is notified on every call, even when the order has not changed.
		/// </summary>
		protected internal void SetSortOrder([In] DataProviderTypesUnit.TDataProviderSortOrder Value)
		{
			FSortOrder = Value;
			if (FPropertyPanel != null)
			{
				FPropertyPanel.SortDirectionUpdated();
			}
		}

        /// <summary>
        /// After streaming, all four data settings are pushed to the panel at once, because their
        /// setters may have run before the panel existed.
        /// </summary>
        protected internal override void Loaded()
		{
			base.Loaded();
			if (FPropertyPanel != null)
			{
				FPropertyPanel.LoopAddressUpdated();
				FPropertyPanel.SortOrderExprUpdated();
				FPropertyPanel.SortDirectionUpdated();
				FPropertyPanel.FilterExprUpdated();
    		}
		}

        /// <summary>
        /// Attached as OnResize in the constructor; it asks the report to relayout only while the
        /// section is being designed.
        /// </summary>
        protected internal void SectionResize(object Sender)
		{
			if (ReportTypesUnit.TInForest.True && (ComponentState & TComponentState.csDesigning) != 0)
			{
				ReportTypesUnit.TInForest.DoReportResize();
			}
		}

		// Hides some properties of TForeBand/TCustomPanel
		protected internal VelriVo.TCyveviaFrame Frame
		{
			get
			{
                return FFrame;
			}
            set
            {
                SetFrame(value);
            }
		}

		/// <summary>
		/// Passes straight through to the base Align so the constructor can set alTop.
		/// </summary>
		protected internal new TAlign Align
		{
			get
			{
                return base.Align;
			}
            set
            {
                base.Align = value;
            }
		}
		
		public TForeCustomSection(Component AOwner):
			base(AOwner)
		{
			// set default property values   
			BevelOuter = TBevelCut.bvNone;
			Align = TAlign.alTop;
			Color = TColor.clWhite;
			Left = 0;
			// Assumes AOwner is a TWinControl; the section starts as wide as its owner.
			Width = ((TWinControl)(AOwner)).Width;
			FNoPageBreak = false;
			FNoEmptyLines = false;
			FAnythingInFields = false;
			FLoopAddress = new TPersistantCyveviaAddress();
			FSortExprEval = new TCyveviaReportExprEval("", null);
			FSortOrder = DataProviderTypesUnit.TDataProviderSortOrder.dpsoNoSorting;
			FFilterExprEval = new TCyveviaReportExprEval("", null);
			FFlags = TForeSectionFlagsSet.sfDetail;
			FPropertyPanel = null;

			// copy color properties
			Font.Color = Color;

			// The property panel and the resize handler are attached only when TInForest.True
			// holds.
			if (ReportTypesUnit.TInForest.True)
			{
				InsertPropertyPanel();
				OnResize = SectionResize;
			}
		}

		/// <summary>
		/// The Disposed_ guard makes repeated calls do nothing. The panel reference is cleared but
		/// not freed here, while the loop address and both evaluators are freed and set to null.
		/// </summary>
		public override void Destroy()
		{
            if (!Disposed_)
            {
                FPropertyPanel = null;
                // FreeAndNil takes an object by ref, so each field is copied into a local, freed,
                // and then the null result is written back.
                object loopAddress = FLoopAddress;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref loopAddress);
                FLoopAddress = loopAddress as PersistantNorteRen.TPersistantCyveviaAddress;
                object sortExprEval = FSortExprEval;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref sortExprEval);
                FSortExprEval = sortExprEval as MideRex.TCyveviaReportExprEval;
                object filterExprEval = FFilterExprEval;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref filterExprEval);
                FFilterExprEval = filterExprEval as MideRex.TCyveviaReportExprEval;
                base.Destroy();
                Disposed_ = true;
            }
		}

		/// <summary>
		/// Finds the index of the first control that is not a TWinControl and the index of the
		/// first TWinControl; ControlCount means none was found. Scanning stops as soon as a
		/// TWinControl is found, so CtrlInd only records a plain control that comes before it.
		/// </summary>
		public void GetControlAndWinControlStartingIndex(ref int CtrlInd, ref int WinCtrlInd)
		{
            int I = 0;
			CtrlInd = ControlCount;
			WinCtrlInd = ControlCount;

			for (; (I < ControlCount && WinCtrlInd == ControlCount);I++)
			{
				if (CtrlInd == ControlCount && !(get_Controls(I) is TWinControl))
					CtrlInd = I;

				if (WinCtrlInd == ControlCount && get_Controls(I) is TWinControl)
					WinCtrlInd = I;
			}

		}

		/// <summary>
		/// Merges two runs of children, plain controls from CtrlInd and windowed controls from
		/// WinCtrlInd. An index is set to ControlCount once the next child is of the other kind,
		/// which ends that run. When both runs are live, the child with the smaller Top wins, and
		/// ties go to the windowed control. Example: children L(Top 10), L(Top 50), W(Top 30) start
		/// at (0,2) and come out as L10, W30, L50, then null.
		/// </summary>
		public TControl GetNextControlToPrint(ref int CtrlInd, ref int WinCtrlInd)
		{
			TControl result = null;

			if ((CtrlInd < ControlCount && WinCtrlInd == ControlCount && (!(get_Controls(CtrlInd) is TWinControl))))
			{
				result = get_Controls(CtrlInd);
				CtrlInd++;
				if (CtrlInd < ControlCount && (get_Controls(CtrlInd) is TWinControl))
					CtrlInd = ControlCount;
			}
			else if (WinCtrlInd < ControlCount && CtrlInd == ControlCount && (get_Controls(WinCtrlInd) is TWinControl))
			{
				result = get_Controls(WinCtrlInd);
				WinCtrlInd++;
				if (WinCtrlInd < ControlCount && !(get_Controls(WinCtrlInd) is TWinControl))
					WinCtrlInd = ControlCount;
			}
			else if (CtrlInd < ControlCount && WinCtrlInd < ControlCount)
			{
				if (get_Controls(CtrlInd).Top < get_Controls(WinCtrlInd).Top)
				{
					result = get_Controls(CtrlInd);
					CtrlInd++;
					if (CtrlInd < ControlCount && (get_Controls(CtrlInd) is TWinControl))
						CtrlInd = ControlCount;
				}
				else
				{
					result = get_Controls(WinCtrlInd);
					WinCtrlInd++;
					if (WinCtrlInd < ControlCount && !(get_Controls(WinCtrlInd) is TWinControl))
						WinCtrlInd = ControlCount;
				}
			}

			return result;
		}

	    /// <summary>
	    /// Begin and End log entries always pair up through the finally block, even on an early
	    /// return or an exception.
	    /// </summary>
	    public override void Print()
		{
			TForestReport.BeginLog(TForestReport.fd.so, "Start Section");
			try
			{
				// A section prints when it has sfDetail and the report is detailed, or when it has
				// sfQuick and the report is quick. This assumes Owner is a TForeReport.
				if (((FFlags & TForeSectionFlagsSet.sfDetail) != 0 && (Owner as TForeReport).ForeReport.IsDetailed()) || ((FFlags & TForeSectionFlagsSet.sfQuick) != 0 && (Owner as TForeReport).ForeReport.IsQuick()))
				{
					// With a loop address, ml runs once per data row; otherwise it runs once,
					// unless the filter rejects that line.
					if (FLoopAddress != null && FLoopAddress.Address != null)
					{
						IDataProvider DataProvider = (Owner as TForeReport).ForeReport.DataProvider;
											
						// loop the data lines
                        DataProvider.BeginSection(FLoopAddress.Address);
						try
						{
                           
							// Sorting is applied only when an evaluator exists, a sort order other
							// than dpsoNoSorting is set and the expression is not empty; both
							// iterator settings are made before the first Eol check.
							if (FSortExprEval != null && FSortOrder != DataProviderTypesUnit.TDataProviderSortOrder.dpsoNoSorting && FSortExprEval.Expr != "")
                            {
							 	FSortExprEval.DataProvider = DataProvider;
                                (Owner as TForeReport).ForeReport.DataProvider.SetIteratorSorting(FSortExprEval.CyveviaExprEval, FSortOrder);
							}                            
							if (FFilterExprEval != null && FFilterExprEval.Expr != "")
							{
								FFilterExprEval.DataProvider = DataProvider;
								TForestReport.DoLog(TForestReport.fd.so, "Expression: " + FFilterExprEval.CyveviaExprEval.Expr);
								(Owner as TForeReport).ForeReport.DataProvider.SetIteratorFilter(FFilterExprEval.CyveviaExprEval);
							}                            
							while (!(DataProvider.Eol()))
                            {
                                ml(this);
                                DataProvider.Next();
                            }
						}
						finally
						{
							// EndSection runs even when printing a row throws, so BeginSection and
							// EndSection always stay paired.
							DataProvider.EndSection();
						}
					}
					else
					{
						// no Loop data, only one line, filter if specified                        
						if (FFilterExprEval != null && FFilterExprEval.Expr != "")
						{
							FFilterExprEval.DataProvider = (Owner as TForeReport).ForeReport.DataProvider;
							TForestReport.DoLog(TForestReport.fd.so, "Expression: " + FFilterExprEval.CyveviaExprEval.Expr);

                            // An evaluation failure is logged and then rethrown, so the finally
                            // block still writes the End Section entry.
                            try
                            {
                                FFilterExprEval.Evaluate();
                            }
                            catch (Exception E)
                            {
                                TForestReport.DoLog(TForestReport.fd.so, "EVALUATION ERROR!");
                                throw E;
                            }

                            // Only a boolean false result skips the line; a non-boolean result
                            // prints it anyway.
                            if (FFilterExprEval.ExprType == TExprType.etBoolean && !(FFilterExprEval.BooleanValue))
								return;
						}
                        ml(this);
					}
				}
			}
			finally
			{
				TForestReport.EndLog(TForestReport.fd.so, "End Section");
			}
		}

		[Browsable(false)]
		public string CodeHook
		{
			get
			{
                return FCodeHook;
			}
            set
            {
                SetCodeHook(value);
            }
		}

        /// <summary>
        /// Inserts the property panel Panel into the section.
        /// </summary>
        /// <remarks>
        /// Needed for re-inserting the panel after RemovePropertyPanel
        /// </remarks>
		public void InsertPropertyPanel()
		{
			// show the panel
			if (ReportTypesUnit.TInForest.True)
			{
				// The panel is created hidden, so the visibility check below is what shows it and
				// grows the section.
				if (FPropertyPanel == null)
				{
					FPropertyPanel = ReportTypesUnit.TInForest.DoCreatePropertyPanel(this); 
					FPropertyPanel.Visible = false;
				}

				// Because this runs only when the panel is hidden, repeated calls grow the height
				// only once: a height of 100 with a 25-pixel panel becomes 125.
				if (FPropertyPanel != null && !FPropertyPanel.Visible)
				{
					FPropertyPanel.Visible = true;
					FPropertyPanel.SetDesigning(true);
					Height = Height + FPropertyPanel.Height;
				}
			}
		}

        /// <summary>
        /// Removes the property panel from the section
        /// </summary>
		public void RemovePropertyPanel()
		{
			// hide the panel
			if (FPropertyPanel != null && FPropertyPanel.Visible)
			{
                // Mirrors InsertPropertyPanel: the 125 from that example goes back to 100, and a
                // panel that is already hidden is left as it is.
                int oldHeight = Height;
				Height = oldHeight - FPropertyPanel.Height;
				FPropertyPanel.SetDesigning(false);
				FPropertyPanel.Visible = false;
			}
		}

        /// <summary>
        /// Gets the height of the property panel
        /// </summary>
		public int HeightOfPropPanel()
		{
			// get the height of the panel
			int result = 0;
			// Returns the panel height even while the panel is hidden, and 0 when no panel exists.
			if (FPropertyPanel != null)
			{
				result = FPropertyPanel.Height;
			}
			return result;
		}

        /// <summary>
        /// Get the top position of the property panel relative to the section
        /// </summary>
		public int TopPosAfterPropPanel()
		{
			int result = 0;
			if (FPropertyPanel != null)
			{
				// The panel's bottom edge, where section content begins; 0 when no panel exists.
				result = FPropertyPanel.Top + FPropertyPanel.Height;
			}
			return result;
		}

        /// <summary>
        /// Determines if a give property is visible for this section.
        /// </summary>
        /// <param name="PropertyStr">
        /// The name of the property
        /// </param>
		public override bool IsPropertyVisible(string PropertyStr)
		{
			// Only Frame and Height are visible; a descendant adds its own.
			return !((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PropertyStr,"Frame")) != (0) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PropertyStr,"Height")) != (0));
		}

        /// <summary>
        /// Returns the title to be used by the IDE based on the section properties
        /// </summary>
		public virtual string HeaderText()
		{
			return "Section";
		}

        /// <summary>
        /// Determines what items of the property panel should be visible
        /// </summary>
        public virtual TSetOfPanelItems EnabelPanelItems()
        {
            // The base section enables all eight panel items.
            return TSetOfPanelItems.piPanel | TSetOfPanelItems.piNoPageBreak | TSetOfPanelItems.piNoEmptyLines | TSetOfPanelItems.piFlags | TSetOfPanelItems.piFilterExpr | TSetOfPanelItems.piSortExpr | TSetOfPanelItems.piLoopAddr | TSetOfPanelItems.piAnythingInFields;
        }

		[Browsable(false)]
		public bool NoPageBreak
		{
			get
			{
                return FNoPageBreak;
			}
            set
            {
                SetNoPageBreak(value);
            }
		}
		
		[Browsable(false)]
		public bool NoEmptyLines
		{
			get
			{
                return FNoEmptyLines;
			}
            set
            {
                SetNoEmptyLines(value);
            }
		}

		[Browsable(false)]
		public bool AnythingInFields
		{
			get
			{
                return FAnythingInFields;
			}
            set
            {
                SetAnythingInFields(value);
            }
		}

		[Browsable(false)]
		public TForeSectionFlagsSet Flags
		{
			get
			{
                return FFlags;
			}
            set
            {
                SetFlags(value);
            }
		}
		
		[Browsable(false)]
		public PersistantNorteRen.TPersistantCyveviaAddress LoopAddress
		{
			get
			{
                return FLoopAddress;
			}
			[param: In]
            set
            {
                SetLoopAddress(value);
            }
		}
		
		[Browsable(false)]
		public TCyveviaReportExprEval SortExprEval
		{
			get
			{
                return FSortExprEval;
			}
			[param: In]
            set
            {
                SetSortExprEval(value);
            }
		}
		
		[Browsable(false)]
		public DataProviderTypesUnit.TDataProviderSortOrder SortOrder
		{
			get
			{
                return FSortOrder;
			}
			[param: In]
            set
            {
                SetSortOrder(value);
            }
		}
        
		[Browsable(false)]
		public TCyveviaReportExprEval FilterExprEval
		{
			get
			{
                return FFilterExprEval;
			}
			[param: In]
            set
            {
                SetFilterExprEval(value);
            }
		}

        /// <summary>
        /// Is equivalent to the Delphi "uses" clause.
        /// All code of Unit ForestSecUnit and all Units the Unit ForestSecUnit uses will be initialized.
        /// </summary>
        static TForeCustomSection()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.ForestSecUnit).TypeHandle);
        }
        /// <summary>
        /// Prints one line of the section. The begin calls at the top are matched by end calls at
        /// the bottom in reverse order, so nested report modes close in the order they opened.
        /// </summary>
        private static void ml([In] TForeCustomSection Self)
        {
			if (Self.FNoPageBreak)
            {
				(Self.Owner as TForeReport).ForeReport.NoPgBreakBegin();
			}

			if (Self.FAnythingInFields)
            {                
				(Self.Owner as TForeReport).ForeReport.AnythingInFieldsBegin();
			}

			if (Self.FNoEmptyLines)
            {
				(Self.Owner as TForeReport).ForeReport.DontPrintEmptyLines();
			}

			// The helpers keep two cursors that advance together, so children come out ordered by
			// Top across plain and windowed controls.
			int CtrlInd = 0, WinCtrlInd = 0;
			Self.GetControlAndWinControlStartingIndex(ref CtrlInd, ref WinCtrlInd);
			TControl curCtrl = Self.GetNextControlToPrint(ref CtrlInd, ref WinCtrlInd);
            if (curCtrl != null)
            {
                do
                {
                    if (curCtrl is ForestPrnblUnit.TForePrintable)
                    {
                        // A printable whose class allows it inside a row (ciRow) is skipped here;
                        // only the others are printed directly by the section.
                        if ((((ForestPrnblUnit.TForePrintable.MetaTForePrintable)Borland.Delphi.TObjectHelper.ClassType(curCtrl)).AllowedContainer() & TContainedInSet.ciRow) == 0)
                        {
                            (curCtrl as TForePrintable).Print();
                        }
                    }
                    else if (curCtrl is ForestBandUnit.TForeBand)
                    {
                        (curCtrl as TForeBand).Print();
                    }
                    curCtrl = Self.GetNextControlToPrint(ref CtrlInd, ref WinCtrlInd);
                } while (curCtrl != null);
            }

            // The code hook runs after all child controls of the line have printed, and before the
            // report modes are turned off.
            if (Borland.Vcl.Units.SysUtils.Trim(Self.FCodeHook) != ""){
                (Self.Owner as TForeReport).ForeReport.CodeHook(Self.FCodeHook);
            }

			if (Self.FNoEmptyLines)
            {
				(Self.Owner as TForeReport).ForeReport.PrintEmptyLines();
			}

            if (Self.FAnythingInFields)
            {
                (Self.Owner as TForeReport).ForeReport.AnythingInFieldsEnd();
            }

			if (Self.FNoPageBreak)
            {
				(Self.Owner as TForeReport).ForeReport.NoPgBreakEnd();
			}
            return;
		}
	}
}
