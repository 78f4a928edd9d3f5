/*
 * Declares the contract of a data provider that holds items keyed by provider id and answers typed
 * value reads by address. Its members fall into three groups: item registration and clearing, a
 * section with an iterator that can be sorted, filtered and stepped with Eol and Next, and reads
 * of a value's type and contents at an address.
 */
using System;
using System.Runtime.InteropServices;
using DataProviderTypesUnit;
using DataProviderItemInterfaceUnit;
using IxreVo;
using CyveviaExprEvalUnit;
using Borland.Delphi;
namespace DataProviderInterfaceUnit
{
	[TUnitName("DataProviderInterfaceUnit")]
	[Guid("18108037-5E28-41CD-B157-B74957A3C702")]
	public interface IDataProvider
	{
		void Add(string ProviderId, IDataProviderItem DataProviderItem);
		void BeginSection([DefaultParameterValue(null)]
		                  ICyveviaAddress LoopAddress);
		void InitSectionData([In] string ProviderId, [In] string Data);
		/// <summary>
		/// When SortOrder is omitted, it takes dpsoNoSorting, value 0, which the alias dpsoNone
		/// shares.
		/// </summary>
		void SetIteratorSorting(TCyveviaExprEval SortExprEval,
		                        [DefaultParameterValue(TDataProviderSortOrder.dpsoNoSorting)]
		                        TDataProviderSortOrder SortOrder);
		void SetIteratorFilter(TCyveviaExprEval FilterExprEval);
		bool Eol();
		void Next();
		void EndSection();
		TAddressType ValueType(ICyveviaAddress Address);
		bool ValueAsBoolean(ICyveviaAddress Address);
		int ValueAsInteger(ICyveviaAddress Address);
		double ValueAsFloat(ICyveviaAddress Address);
		string ValueAsString(ICyveviaAddress Address);
		TDateTime ValueAsDateTime(ICyveviaAddress Address);
		bool AnythingIn(ICyveviaAddress Address,
		                [DefaultParameterValue(false)]
		                bool EmptyIsAnything);
		void ClearItems();
	}
}
