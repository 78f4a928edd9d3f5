/*
 * Declares an iterator over a loop address that is stepped with Next and tested with Eol. It can
 * be given a sort expression with an order, and a filter expression.
 */
using System;
using System.Runtime.InteropServices;
using CyveviaExprEvalUnit;
using IxreVo;
using Borland.Delphi;
using DataProviderTypesUnit;
namespace LoopIteratorInterfaceUnit
{
	[TUnitName("LoopIteratorInterfaceUnit")]
	[Guid("20B9104C-2453-42E2-8B50-F04054FAA244")]
	public interface ILoopIterator
	{
		void Next();
		bool Eol();
		void SetIteratorSorting(TCyveviaExprEval SortExprEval, TDataProviderSortOrder SortOrder);
		void SetIteratorFilter(TCyveviaExprEval FilterExprEval);
		/// <summary>
		/// Passes an address to the iterator; the interface leaves open what the iterator does with
		/// it.
		/// </summary>
		void UpdateAddress(ICyveviaAddress Address);
		ICyveviaAddress LoopAddress { get; } // read through the loop stack by 029's iterators (TCyveviaAddressIterator has both)
		string ProviderId { get; }
	}
}
