/*
 * Declares three nested account interfaces. IPostAccountList hands out IAccountList objects, by a
 * post string or by index. Each IAccountList hands out IAccountYears entries, by index or as the
 * result of AddAccount. Only IAccountList and IAccountYears carry a Guid attribute.
 */
using System;
using System.Runtime.InteropServices;

using AccountRowManagerTypes;
using BaseAppStorageUnit;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
namespace AccountUnit { //file: AccountUnit.pas
	/// <summary>
	/// <para>new</para>
	/// </summary>
	[Guid("B3C5B86F-A386-46CC-8021-BBF69ECB9F6F")]
	[TUnitName("AccountUnit")]
	public interface IAccountList {
		AccountUnit.IAccountYears GetAccount(int I);
		bool AnyAccountExist();
		int GetAccountCount();
		string GetPost();
		/// <summary>
		/// Returns the added entry as IAccountYears, so the caller can go on to set its per-year
		/// values on that object.
		/// </summary>
		AccountUnit.IAccountYears AddAccount(string AccountNo, string AccountName);
	} //IAccountList

	/// <summary>
	/// <para>new</para>
	/// </summary>
	[Guid("5025AFB0-BDBB-4433-8AD1-CC3B4DC05347")]
	[TUnitName("AccountUnit")]
	public interface IAccountYears {
		/// <summary>
		/// Sru1, Sru2, IB and UB are each a get/set pair keyed by an int Year. The Sru values are
		/// ints; IB and UB are doubles.
		/// </summary>
		int GetSru1(int Year);
		void SetSru1(int Year, int SruValue);
		int GetSru2(int Year);
		void SetSru2(int Year, int SruValue);
		double GetIB(int Year);
		void SetIB(int Year, double IB);
		double GetUB(int Year);
		void SetUB(int Year, double UB);
		string GetAccountNo();
		void SetAccountNo([In] string Value);
		string GetAccountName();
		void SetAccountName([In] string Value);
		int GetMaxSavedYears();
	} //IAccountYears

	/// <summary>
	/// <para>new</para>
	/// </summary>
	[TUnitName("AccountUnit")]
	public interface IPostAccountList {
		/// <summary>
		/// One overload looks up a list by a post string and the other by an int index;
		/// GetPostCount gives the index count.
		/// </summary>
		AccountUnit.IAccountList GetAccountList([In] string Post);
		AccountUnit.IAccountList GetAccountList(int Index);
		int GetPostCount();
		AccountUnit.IAccountList AddAccountList(AccountUnit.IAccountList AccountList);
	} //IPostAccountList
} //file: .
