/*
 * Declares two interfaces, each with a fixed Guid. One has two methods that each build a string
 * list. The other returns memo text by index and copies it into a memo, a rich edit or a string
 * list.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using AccountUnit;
using Borland.Vcl;
namespace AccountClaimConnectionUnit { //file: AccountClaimConnectionUnit.pas
	/// <summary>
	/// <para>new</para>
	/// </summary>
	[Guid("136C82AF-3B48-42A4-9843-FD2AF1BB66D6")]
	[TUnitName("AccountClaimConnectionUnit")]
	public partial interface IAccountClaimConnections {
		string MakeRefCommaList();
		string MakeShortValueCommaList();
	} //IAccountClaimConnections

	/// <summary>
	/// <para>new</para>
	/// </summary>
	[Guid("7A0F8194-6081-4B11-817D-42F8F67A0462")]
	[TUnitName("AccountClaimConnectionUnit")]
	public interface IFormMemoList {
		string get_Memos(int I);
		/// <summary>
		/// Clear defaults to true when a caller leaves it out, through Optional with
		/// DefaultParameterValue. The rich edit overload also takes an int FontSize ahead of it, so
		/// Clear stays the last parameter in every overload.
		/// </summary>
		void FillControl(Borland.Vcl.TMemo Memo, [Optional, DefaultParameterValue(true)] bool Clear);
		void FillControl(Borland.Vcl.TRichEdit RichEdit, int FontSize, [Optional, DefaultParameterValue(true)] bool Clear);
		void FillControl(Borland.Vcl.TStringList StringList, [Optional, DefaultParameterValue(true)] bool Clear);
	} //IFormMemoList
} //file: .
