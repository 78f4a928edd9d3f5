/*
 * Declares value types that bundle the closing and opening balance-sum string lists, a single done
 * flag and a single TPostMd reference, so that each can be passed as one value.
 */
namespace MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit
{
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using MvAuditStepModelsUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit'
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct BalanceSumLists
	{
		public TStringList ClosingBalanceSumList;
		public TStringList OpeningBalanceSumList;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct DoneFlag
	{
		public bool Done;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct PostMdContext
	{
		public TPostMd PostMd;
	}
}
