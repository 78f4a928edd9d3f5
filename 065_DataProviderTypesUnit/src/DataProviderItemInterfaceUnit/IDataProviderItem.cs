/*
 * Declares the contract of one item held by a data provider. The item reacts to section data and
 * factory ids, returns typed values for an address and supplies loop iterators. Each value read
 * and GetLoopIterator takes two inputs beside the address: the stack of previous loop iterators
 * and a provider default list. An implementation can therefore answer in the context of the
 * enclosing loops and the defaults.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using IxreVo;
using DataProviderTypesUnit;
using ProviderDefaultListUnit;
using LoopIteratorStackUnit;
using LoopIteratorInterfaceUnit;
using CyveviaExprEvalUnit;
namespace DataProviderItemInterfaceUnit
{
	[TUnitName("DataProviderItemInterfaceUnit")]
	[Guid("25CE1567-E4CA-4F64-B930-79D8605EDC0A")]
	public interface IDataProviderItem
	{
		object GetAsObject();
		
		bool InitSectionData([In] string SectionData);
		bool DoneSectionData([In] string SectionData);
		bool HandleFactoryId([In] string FactoryId);
		
		TAddressType ValueType(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address);
		bool ValueAsBoolean(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address);
		int ValueAsInteger(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address);
		double ValueAsFloat(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address);
		string ValueAsString(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address);
		TDateTime ValueAsDateTime(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address);
		bool AnythingIn(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address,
		                [DefaultParameterValue(false)]
		                bool EmptyIsAnything);
		
		/// <summary>
		/// Takes the same context as the value reads, with the address naming the loop. The
		/// returned iterator has its own Next, Eol, sorting and filter.
		/// </summary>
		ILoopIterator GetLoopIterator(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress LoopAddress);
	}
}
