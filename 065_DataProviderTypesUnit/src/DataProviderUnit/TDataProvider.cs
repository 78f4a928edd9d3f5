/*
 * Routes value lookups for addresses to registered provider items and keeps the state for nested
 * sections. Items are matched by provider id and by whether the item accepts the address's factory
 * id. BeginSection pushes a loop iterator onto a stack when a provider handles the loop address,
 * and it always appends a section record. InitSectionData adds to the latest record, and the
 * sorting, filter, Next and Eol calls act on the top iterator. The Value* and AnythingIn calls
 * pass the provider the iterator stack, the default list for the address ids, and a duplicate of
 * the address.
 */
namespace DataProviderUnit
{
	using System;
	using Borland.Delphi;
	using IxreVo;
	using ProviderAndIdUnit;
	using DataProviderItemInterfaceUnit;
	using Borland.Vcl;
	using Borland.Vcl.Types;
	using System.Runtime.CompilerServices;
	using DataProviderInterfaceUnit;
	using DataProviderTypesUnit;
	using TelriTix;
	using SectionDataUnit;
	using CyveviaExprEvalUnit;
	using LoopIteratorInterfaceUnit;
	using LoopIteratorStackUnit;
	using ProviderDefaultListUnit;
	public partial class TDataProvider : IDataProvider, IDisposable
	{
		/// <summary>
		/// Optional source of per-provider default lists; until set_DefaultValues is called every
		/// lookup passes a null default list to the provider.
		/// </summary>
		internal ICyveviaAddressDefault FDefaultValues;
		internal TObjectList FSectionDataList;
		/// <summary>
		/// Stack of iterators for nested sections; SetIteratorSorting, SetIteratorFilter, Next and
		/// Eol all act on its top entry.
		/// </summary>
		internal TLoopIteratorStack FLoopIterators;
		/// <summary>
		/// TProviderAndId entries in registration order; lookups take the first match, so an
		/// earlier registration wins over a later one with the same ids.
		/// </summary>
		internal TObjectList FDataProviderList;
		/// <summary>
		/// Linear scan where an entry matches when its provider id equals ProviderId ordinally
		/// (null counts as empty) and its item accepts FactoryId; gives null for an empty list or
		/// no match.
		/// </summary>
		internal IDataProviderItem FindDataContainerFromId(string ProviderId, string FactoryId)
		{
			ProviderAndIdUnit.TProviderAndId Temp;
			int X;
			int EndIndex;
			IDataProviderItem result = default(IDataProviderItem);
			result = null;
			X = 0;
			EndIndex = FDataProviderList.Count - 1;
			if (EndIndex >= X)
			{
				// The end index is moved past the last element so the do-while stops after index
				// Count-1; for example, Count 3 gives EndIndex 3 and visits 0, 1 and 2.
				EndIndex++;
				do
				{
					Temp = (TProviderAndId)(FDataProviderList[X]);
					if (0 == string.CompareOrdinal(Temp.ProviderId ?? "", ProviderId ?? ""))
					{
						if (Temp.DataProviderItem.HandleFactoryId(FactoryId))
						{
							result = ((TProviderAndId)(FDataProviderList[X])).DataProviderItem;
							break;
						}

					}

					X++;
				}
				while (X != EndIndex);
			}

			return result;
		}

		/// <summary>
		/// A null Address yields null, which makes each caller fall back to its neutral result.
		/// </summary>
		internal IDataProviderItem FindDataContainer(ICyveviaAddress Address)
		{
			IDataProviderItem result = default(IDataProviderItem);
			if (null != Address)
			{
				result = FindDataContainerFromId(Address.ProviderId, Address.FactoryId);
			}
			else
			{
				result = null;
			}
			return result;
		}

		internal TProviderDefaultList GetProviderDefaultList(string ProviderId, string FactoryId)
		{
			TProviderDefaultList result = default(TProviderDefaultList);
			if (null != FDefaultValues)
			{
				result = FDefaultValues.FindProviderList(ProviderId, FactoryId);
			}
			else
			{
				result = null;
			}
			return result;
		}

		public TDataProvider()
		{
			FDefaultValues = null;
			FSectionDataList = new TObjectList();
			FLoopIterators = new TLoopIteratorStack();
			FDataProviderList = new TObjectList();
		}

		/// <summary>
		/// The Disposed_ flag makes repeated Dispose calls free the three lists only once.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FSectionDataList.Free();
				FDataProviderList.Free();
				FLoopIterators.Free();
				Disposed_ = true;
			}
		}

		public ProviderAndIdUnit.TProviderAndId get_Items(int I)
		{
			return (TProviderAndId)(FDataProviderList[I]);
		}

		public int get_Count()
		{
			return FDataProviderList.Count;
		}

		public void set_DefaultValues(ICyveviaAddressDefault DefaultValues)
		{
			FDefaultValues = DefaultValues;
		}

		public void Add(string ProviderId, IDataProviderItem DataProviderItem)
		{
			ProviderAndIdUnit.TProviderAndId Temp;
			Temp = new TProviderAndId(ProviderId, DataProviderItem);
			FDataProviderList.Add(Temp);
		}

		/// <summary>
		/// A section record is appended even when no provider handles LoopAddress or it is null;
		/// its HasIterator flag records whether an iterator was pushed for this section.
		/// </summary>
		public void BeginSection(ICyveviaAddress LoopAddress = null)
		{
			bool HasIterator;
			IDataProviderItem DataProvider;
			ILoopIterator NewIterator;
			HasIterator = false;
			DataProvider = FindDataContainer(LoopAddress);
			if (null != DataProvider)
			{
				if (null != LoopAddress)
				{
					// The iterator receives a duplicate rather than the caller's address instance.
					LoopAddress = LoopAddress.Duplicate();
				}

				NewIterator = DataProvider.GetLoopIterator(FLoopIterators, GetProviderDefaultList(LoopAddress.ProviderId, LoopAddress.FactoryId), LoopAddress);
				FLoopIterators.push(NewIterator);
				HasIterator = true;
			}

			FSectionDataList.Add(new SectionDataUnit.TSectionData(HasIterator));
		}

		/// <summary>
		/// Adds the pair to the most recently begun section, so BeginSection must come first. Data
		/// is then offered to providers in order, stopping at the first whose InitSectionData
		/// returns true.
		/// </summary>
		public void InitSectionData(string ProviderId, string Data)
		{
			int X;
			int Y, EndIndex;
			bool Result;
			ProviderAndIdUnit.TProviderAndId Temp;
			X = FSectionDataList.Count - 1;
			(FSectionDataList[X] as TSectionData).Add(ProviderId, Data);
			Y = 0;
			EndIndex = FDataProviderList.Count - 1;
			if (EndIndex >= Y)
			{
				EndIndex++;
				do
				{
					Temp = (TProviderAndId)(FDataProviderList[Y]);
					Result = Temp.DataProviderItem.InitSectionData(Data);
					if (Result)
					{
						break;
					}

					Y++;
				}
				while (Y != EndIndex);
			}

		}

		/// <summary>
		/// Peeks the top iterator, so it needs an enclosing section that was begun with an address
		/// some provider handles.
		/// </summary>
		public void SetIteratorSorting(TCyveviaExprEval SortExprEval, TDataProviderSortOrder SortOrder = TDataProviderSortOrder.dpsoNoSorting)
		{
			FLoopIterators.peek().SetIteratorSorting(SortExprEval, SortOrder);
		}

		public void SetIteratorFilter(TCyveviaExprEval FilterExprEval)
		{
			FLoopIterators.peek().SetIteratorFilter(FilterExprEval);
		}

		public void Next()
		{
			FLoopIterators.peek().Next();
		}

		public bool Eol()
		{
			return FLoopIterators.peek().Eol();
		}

		/// <summary>
		/// Each Value* method finds the provider for the address and passes it the iterator stack,
		/// the defaults for the address ids and Address.Duplicate(); with no provider this one
		/// returns atUnknown.
		/// </summary>
		public TAddressType ValueType(ICyveviaAddress Address)
		{
			TAddressType result = default(TAddressType);
			IDataProviderItem DataProvider;
			DataProvider = FindDataContainer(Address);
			if (null != DataProvider)
			{
				result = DataProvider.ValueType(FLoopIterators, GetProviderDefaultList(Address.ProviderId, Address.FactoryId), Address.Duplicate());
			}
			else
			{
				result = TAddressType.atUnknown;
			}
			return result;
		}

		public bool ValueAsBoolean(ICyveviaAddress Address)
		{
			bool result = default(bool);
			IDataProviderItem DataProvider;
			DataProvider = FindDataContainer(Address);
			if (null != DataProvider)
			{
				result = DataProvider.ValueAsBoolean(FLoopIterators, GetProviderDefaultList(Address.ProviderId, Address.FactoryId), Address.Duplicate());
			}
			else
			{
				result = false;
			}
			return result;
		}

		public int ValueAsInteger(ICyveviaAddress Address)
		{
			int result = default(int);
			IDataProviderItem DataProvider;
			DataProvider = FindDataContainer(Address);
			if (null != DataProvider)
			{
				result = DataProvider.ValueAsInteger(FLoopIterators, GetProviderDefaultList(Address.ProviderId, Address.FactoryId), Address.Duplicate());
			}
			else
			{
				result = 0;
			}
			return result;
		}

		public double ValueAsFloat(ICyveviaAddress Address)
		{
			double result = default(double);
			IDataProviderItem DataProvider;
			DataProvider = FindDataContainer(Address);
			if (null != DataProvider)
			{
				result = DataProvider.ValueAsFloat(FLoopIterators, GetProviderDefaultList(Address.ProviderId, Address.FactoryId), Address.Duplicate());
			}
			else
			{
				result = 0.0;
			}
			return result;
		}

		public string ValueAsString(ICyveviaAddress Address)
		{
			string result = default(string);
			IDataProviderItem DataProvider;
			DataProvider = FindDataContainer(Address);
			if (null != DataProvider)
			{
				result = DataProvider.ValueAsString(FLoopIterators, GetProviderDefaultList(Address.ProviderId, Address.FactoryId), Address.Duplicate());
			}
			else
			{
				result = "";
			}
			return result;
		}

		public TDateTime ValueAsDateTime(ICyveviaAddress Address)
		{
			TDateTime result = default(TDateTime);
			IDataProviderItem DataProvider;
			DataProvider = FindDataContainer(Address);
			if (null != DataProvider)
			{
				result = DataProvider.ValueAsDateTime(FLoopIterators, GetProviderDefaultList(Address.ProviderId, Address.FactoryId), Address.Duplicate());
			}
			else
			{
				// With no matching provider the result is the TDateTime for 0.
				result = (TDateTime)0;
			}
			return result;
		}

		/// <summary>
		/// EmptyIsAnything is forwarded unchanged to the provider; the result is false when no
		/// provider matches.
		/// </summary>
		public bool AnythingIn(ICyveviaAddress Address, bool EmptyIsAnything = false)
		{
			bool result = default(bool);
			IDataProviderItem DataProvider;
			DataProvider = FindDataContainer(Address);
			if (null != DataProvider)
			{
				result = DataProvider.AnythingIn(FLoopIterators, GetProviderDefaultList(Address.ProviderId, Address.FactoryId), Address.Duplicate(), EmptyIsAnything);
			}
			else
			{
				result = false;
			}
			return result;
		}

		public void ClearItems()
		{
			FDataProviderList.Clear();
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
		protected internal bool Disposed_;
	}
}
