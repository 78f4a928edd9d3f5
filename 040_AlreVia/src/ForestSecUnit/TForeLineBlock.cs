/*
 * Prints a section's child controls as one line: the report is told LineBegin, each child is
 * printed in Controls order, and then LineEnd closes the line. Printable children print only when
 * their class does not allow a row container. Bands always print. In the designer the section
 * paints as its base does; at run time it draws nothing.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace ForestSecUnit
{
	[Borland.Delphi.TUnitNameAttribute("ForestSecUnit")]
	public partial class TForeLineBlock : ForestSecUnit.TForeCustomSection
	{
		protected internal override void Paint()
		{
			if (((Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0))
			{
				base.Paint();
			}
		} // Paint
		
		public override void Print()
		{
			int i = default(int);
			
			Borland.Vcl.TControl ctrl;
			
			((ForestRptUnit.TForeReport) Borland.Vcl.TComponentHelper.get_Owner(this)).ForeReport.LineBegin();
			// The test checks whether the ciRow bit is clear in the class's AllowedContainer set,
			// so printables allowed in rows are skipped here.
			for (i = (0); i <= (this.ControlCount - 1); i++)
			{
				ctrl = this.get_Controls(i);
				if ((ctrl is ForestPrnblUnit.TForePrintable))
				{
					if (((((ForestPrnblUnit.TForePrintable.MetaTForePrintable) Borland.Delphi.TObjectHelper.ClassType(ctrl)).AllowedContainer() & ReportTypesUnit.TContainedInSet.ciRow) == 0))
					{
						(((ForestPrnblUnit.TForePrintable) ctrl)).Print();
					}
				}
				else
					if ((ctrl is ForestBandUnit.TForeBand))
				{
					(((ForestBandUnit.TForeBand) ctrl)).Print();
				}
			}
			((ForestRptUnit.TForeReport) Borland.Vcl.TComponentHelper.get_Owner(this)).ForeReport.LineEnd();
		} // Print
		
		public override ForestSecUnit.TSetOfPanelItems EnabelPanelItems()
		{
			// Only the panel item is enabled for this section.
			return TSetOfPanelItems.piPanel;
		} // EnabelPanelItems
		
		public override string HeaderText()
		{
			return "Line block";
		} // HeaderText
		
		static TForeLineBlock()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ForestSecUnit.Units.ForestSecUnit).TypeHandle);
		} // ForestSecUnit.TForeLineBlock
		
		public TForeLineBlock(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		} // Create
		
	} // TForeLineBlock
	
} // ForestSecUnit
