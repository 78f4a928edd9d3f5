/*
 * Declares a flags enum whose four scopes each take a separate bit and so can combine, and a value
 * type holding a storage unit with two TList references.
 */
namespace MvSummaryReviewUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using BaseAppStorageUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvSummaryReviewUnit'
	/// </summary>
	[Serializable]
	[Flags]
	internal enum SummaryCommentScope : byte
	{
		scAll = 0x1,
		scRR = 0x2,
		scFR = 0x4,
		scPU = 0x8,
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct SummaryListContext
	{
		public TBaseAppStorageUnit AppStorageUnit;
		public TList ExtraList;
		public TList List;
	}
}
