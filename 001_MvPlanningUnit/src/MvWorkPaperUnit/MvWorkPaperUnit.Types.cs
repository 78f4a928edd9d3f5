namespace MvWorkPaperUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using BaseAppStorageUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvWorkPaperUnit'
	/// </summary>
	[Serializable]
	[Flags]
	internal enum WorkPaperCommentScope : byte
	{
		/// <summary>
		/// Same bit layout as SummaryCommentScope, but a separate type, so the two do not convert
		/// without a cast.
		/// </summary>
		scAll = 0x1,
		scRR = 0x2,
		scFR = 0x4,
		scPU = 0x8,
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct AppStorageContext
	{
		public TBaseAppStorageUnit AppStorageUnit;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct WorkPaperListContext
	{
		public TBaseAppStorageUnit AppStorageUnit;
		public TList ExtraList;
		public TList List;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct StepItemViewContext
	{
		/// <summary>
		/// The view option decides how much is shown: the step only, plus the selection query, or
		/// plus the report as well.
		/// </summary>
		public TBaseAppStorageUnit AppStorageUnit;
		public TStepItemViewOption StepItemViewOption;
	}
	[TUnitNameAttribute("MvWorkPaperUnit")]
	public enum TStepItemViewOption : byte
	{
		/// <summary>
		/// Each value adds one more part on top of the one before it.
		/// </summary>
		sivoStep = 0,
		sivoStepAndSelectionQuery = 1,
		sivoStepSelectionQueryAndReport = 2,
		// the callers' other names; sivoDocumentation is the next part, the end of the range that adds selection queries
		sivoStepSelectionQuery = sivoStepAndSelectionQuery, sivoStepAndSelectionQueries = sivoStepAndSelectionQuery,
		sivoSelectionQueries = sivoStepSelectionQueryAndReport, sivoDocumentation = 3,
	}
}
