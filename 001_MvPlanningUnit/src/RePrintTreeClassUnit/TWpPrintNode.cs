/*
 * Print-tree node that prints one word processor model from an audit storage unit. The full
 * constructor records the storage unit and the model id. When the node has print-outs and the
 * global print tree status allows it, Print saves all views, looks up the model by id and passes
 * it to the audit app's report printing. HasPrintoutsInStatus accepts the same two statuses that
 * Print acts on.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Units;
using Borland.Vcl;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System;
using Array = System.Array;
using AuditAppUnit.Units;
using CyveviaSystemTypes;
using StructuredInfoUnit;
using WordProcessorModelUnit;
namespace RePrintTreeClassUnit
{
    [Borland.Delphi.TUnitName ("RePrintTreeClassUnit")]
    public partial class TWpPrintNode : TRePrintNode
    {
        /// <summary>
        /// Print casts this to an audit storage unit and uses its model manager.
        /// </summary>
        protected internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        /// <summary>
        /// Id that is passed to the model manager's FindModel when printing.
        /// </summary>
        protected internal int FId;
        protected internal MvNavigationTreeUnit.TWpItemMd FWpItemMd;
        protected internal bool FIsAuditReport;
        static TWpPrintNode ()
        {
			RuntimeHelpers.RunClassConstructor(typeof(RePrintTreeClassUnit.Units.RePrintTreeClassUnit).TypeHandle);
        }
        public TWpPrintNode (string Caption, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int Id, MvNavigationTreeUnit.TWpItemMd WpItemMd, bool IsAuditReport = false)
        : base(Caption, false)
        {
			FAppStorageUnit = AppStorageUnit;
			FId = Id;
			FWpItemMd = WpItemMd;
			FIsAuditReport = IsAuditReport;
			StateIndex = 3;
        }
        public TWpPrintNode ()
        : base()
        {
        }
        public TWpPrintNode (string aCaption)
        : base(aCaption)
        {
        }
        public TWpPrintNode (string aCaption, bool aIsHeadline)
        : base(aCaption, aIsHeadline)
        {
        }
        public TWpPrintNode (string aCaption, bool aIsHeadline, int aNumberOfPrintOuts)
        : base(aCaption, aIsHeadline, aNumberOfPrintOuts)
        {
        }
        public TWpPrintNode (string aCaption, bool aIsHeadline, int aNumberOfPrintOuts, [In] string aGroupId)
        : base(aCaption, aIsHeadline, aNumberOfPrintOuts, aGroupId)
        {
        }
        public TWpPrintNode (bool AOwnsObjects)
        : base(AOwnsObjects)
        {
        }
        public override void Print (bool aPreview)
        {
            AuditStorageUnit.TAuditStorageUnit storageUnit;
			TWordProcessorModel wpModel;
			TReportBehaviour behaviour;
			// A node with zero print-outs prints nothing here but still reaches base.Print.
			if (NumberOfPrintOuts > 0)
			{
				if (RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus == TPrintTreePrintingStatus.ptsNormal || RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus == TPrintTreePrintingStatus.ptsNoPageBreak_ReportsThatMustBeSeparated)
				{
					// A preview request maps to rbPreview and anything else maps to rbPrint.
					// NumberOfPrintOuts is passed on unchanged.
					if (aPreview)
						behaviour = TReportBehaviour.rbPreview;
					else
						behaviour = TReportBehaviour.rbPrint;
					storageUnit = FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit;
					storageUnit.WpModelManager.SaveAllViews();
					wpModel = storageUnit.WpModelManager.FindModel(FId);
					// If no model has that id, nothing is printed and no error is raised.
					if (wpModel != null)
						AuditAppUnit.Units.AuditAppUnit.AuditApp.Reports.Print(FAppStorageUnit, wpModel, behaviour, NumberOfPrintOuts);
				}
			}
			// Runs in every case, after this node's own output.
			base.Print(aPreview);
        }
        public override bool HasPrintoutsInStatus (TPrintTreePrintingStatus Status)
        {
            switch (Status)
            {
				// Must stay in step with the status test in Print. A status accepted here but not
				// there would report output that Print never produces.
				case TPrintTreePrintingStatus.ptsNormal:
				case TPrintTreePrintingStatus.ptsNoPageBreak_ReportsThatMustBeSeparated:
					return true;
				default:
					return false;
			}
        }
    }
}
