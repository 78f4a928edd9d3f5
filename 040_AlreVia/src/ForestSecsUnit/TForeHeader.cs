/*
 * Defines the header section: a TForeCustomSection whose panel has no outer bevel and paints only
 * at design time. It reports which panel items it supports and the label "HEADER", and it
 * re-exposes NoEmptyLines, FilterExprEval and Flags from the base as browsable properties that
 * read and write the base values directly.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using ReportTypesUnit;
using ReportGeneratorStrings;
using ReportGeneratorStrings.Units;
using ForestRptUnit;
using MideRex;
using ForestSecUnit;
using ForestPrnblUnit;
using ForestReportUnit;

namespace ForestSecsUnit
{
    [TUnitName("ForestSecsUnit")]
    public partial class TForeHeader : TForeCustomSection
    {
        protected internal override void Paint()
        {
            // At run time nothing is drawn, so the header appears as a panel only in the designer.
            if ((ComponentState & TComponentState.csDesigning) != 0)
            {
                base.Paint();
            }
        }

        public TForeHeader(Component AOwner)
            : base(AOwner)
        {
            BevelOuter = TBevelCut.bvNone;
        }

        public override void Print()
        {
            base.Print();
        }

        public override TSetOfPanelItems EnabelPanelItems()
        {
            // The set matches the three properties re-exposed below plus the panel itself.
            return TSetOfPanelItems.piPanel | TSetOfPanelItems.piNoEmptyLines | TSetOfPanelItems.piFlags | TSetOfPanelItems.piFilterExpr;
        }

        public override string HeaderText()
        {
            return "HEADER";
        }

        /// <summary>
        /// The new modifier hides the base member only to add Browsable(true); the value still
        /// lives in the base.
        /// </summary>
        [Browsable(true)]
        public new bool NoEmptyLines
        {
            get
            {
                return base.NoEmptyLines;
            }
            set
            {
                base.NoEmptyLines = value;
            }
        }

        [Browsable(true)]
        public new TCyveviaReportExprEval FilterExprEval
        {
            get
            {
                return base.FilterExprEval;
            }
            [param:In]
            set
            {
                base.FilterExprEval = value;
            }
        }

        [Browsable(true)]
        public new TForeSectionFlagsSet Flags
        {
            get
            {
                return base.Flags;
            }
            set
            {
                base.Flags = value;
            }
        }
    }
}
