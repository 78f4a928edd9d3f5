/*
 * Defines the BODY section: a detail section with the quick flag set, whose sort, filter,
 * loop-address and empty-line settings are exposed in the property list. Printing is left to
 * TForeCustomSection through base.Print. Painting is done only in the designer, where the base
 * paint runs, and nothing is drawn at run time. The enabled panel items match the properties made
 * browsable here, so the panel and the property list offer the same settings.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace ForestSecsUnit
{
	[Borland.Delphi.TUnitNameAttribute("ForestSecsUnit")]
	public partial class TForeBody : ForestSecUnit.TForeCustomSection
	{
		protected internal override void Paint()
		{
			if (((Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0))
			{
				base.Paint();
			}
		} // Paint
		
		public TForeBody(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// No outer bevel is drawn. Flags is assigned through the re-exposed property, which
			// writes straight to base.Flags, setting both sfDetail and sfQuick.
			this.BevelOuter = TBevelCut.bvNone;
			Flags = ForestSecUnit.TForeSectionFlagsSet.sfDetail | ForestSecUnit.TForeSectionFlagsSet.sfQuick;
		} // Create
		
		public override void Print()
		{
			base.Print();
		} // Print
		
		public override ForestSecUnit.TSetOfPanelItems EnabelPanelItems()
		{
			// Enables six panel items: panel, no empty lines, filter expression, sort expression,
			// loop address and anything-in-fields.
			return ForestSecUnit.TSetOfPanelItems.piPanel | ForestSecUnit.TSetOfPanelItems.piNoEmptyLines | ForestSecUnit.TSetOfPanelItems.piFilterExpr | ForestSecUnit.TSetOfPanelItems.piSortExpr | ForestSecUnit.TSetOfPanelItems.piLoopAddr | ForestSecUnit.TSetOfPanelItems.piAnythingInFields;
		} // EnabelPanelItems
		
		public override string HeaderText()
		{
			return "BODY";
		} // HeaderText
		
		/// <summary>
		/// The properties below re-expose inherited ones with Browsable(true); reads and writes go
		/// straight to the base members without any checks.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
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
		} // NoEmptyLines
		
		[System.ComponentModel.Browsable(true)]
		public new bool AnythingInFields
		{
			get
			{
				return base.AnythingInFields;
			}
			set
			{
				base.AnythingInFields = value;
			}
		} // AnythingInFields
		
		[System.ComponentModel.Browsable(true)]
		public new PersistantNorteRen.TPersistantCyveviaAddress LoopAddress
		{
			get
			{
				return base.LoopAddress;
			}
			set
			{
				base.LoopAddress = value;
			}
		} // LoopAddress
		
		[System.ComponentModel.Browsable(true)]
		public new MideRex.TCyveviaReportExprEval SortExprEval
		{
			get
			{
				return base.SortExprEval;
			}
			set
			{
				base.SortExprEval = value;
			}
		} // SortExprEval
		
		[System.ComponentModel.Browsable(true)]
		public new DataProviderTypesUnit.TDataProviderSortOrder SortOrder
		{
			get
			{
				return base.SortOrder;
			}
			set
			{
				base.SortOrder = value;
			}
		} // SortOrder
		
		[System.ComponentModel.Browsable(true)]
		public new MideRex.TCyveviaReportExprEval FilterExprEval
		{
			get
			{
				return base.FilterExprEval;
			}
			set
			{
				base.FilterExprEval = value;
			}
		} // FilterExprEval
		
		[System.ComponentModel.Browsable(true)]
		public new ForestSecUnit.TForeSectionFlagsSet Flags
		{
			get
			{
				return base.Flags;
			}
			set
			{
				base.Flags = value;
			}
		} // Flags
		
		/// <summary>
		/// Forces the unit's class constructor to run before TForeBody is first used, so unit-level
		/// setup is complete before any body section exists.
		/// </summary>
		static TForeBody()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ForestSecsUnit.Units.ForestSecsUnit).TypeHandle);
		} // ForestSecsUnit.TForeBody
		
	} // TForeBody
	
} // ForestSecsUnit
