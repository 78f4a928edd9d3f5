/*
 * Serves values from a model manager to callers that hold MV addresses. Each value query casts the
 * address to TMvCyveviaAddress and rewrites it with PatchAddress: relative paths get a provider
 * default start, paths still lacking one get a leading slash, then each previous loop iterator
 * updates the path. The query then looks the model up by the resulting path and reads the value
 * from it. When no model is found, it falls back to a type default. Section start and end notices
 * go to at most one attached handler, which the event accessors replace or clear.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using NorteRen;
using DataProviderItemInterfaceUnit;
using LoopIteratorInterfaceUnit;
using IxreVo;
using MvJalreRix;
using MvNorteRen;
using MvModelUnit;
using LoopIteratorStackUnit;
using MvLoopIteratorUnit;
using ProviderDefaultListUnit;
using System.Runtime.CompilerServices;
namespace MvDataProviderItemUnit
{
	[TUnitName("MvDataProviderItemUnit")]
	public partial class TMvDataProviderItem : IDataProviderItem
	{
		/// <summary>
		/// The only handler this item calls; the event accessors overwrite it rather than combining
		/// handlers.
		/// </summary>
		internal TSectionDataEvent FOnSectionDataEvent;
		/// <summary>
		/// Key looked up in the provider default list; its value is put in front of relative
		/// addresses.
		/// </summary>
		public const string cMvRelativeStart = "MvDefaultStart";

		/// <summary>
		/// Returns true only when a handler was attached and called, so callers can tell whether
		/// the section was handled. Init tells the handler whether the section is starting (true)
		/// or ending (false).
		/// </summary>
		internal bool DoSectionDataEvent([System.Runtime.InteropServices.In] string SectionData,
			bool Init)
		{
			bool Result;
			Result = false;
			if (FOnSectionDataEvent != null)
			{
				FOnSectionDataEvent(this, SectionData, Init);
				Result = true;
			}
			return Result;
		}

		/// <summary>
		/// Rewrites Address in three steps whose order matters. First, a relative address gets the
		/// default start prefix. Then any address still not starting with '/' gets one. Then every
		/// iterator in PrevLoopIterators may adjust it. Example: with start "root", address "x"
		/// becomes "root/" + "x" = "root/x", then "/root/x". With start "/root/" the result is
		/// "/root/x" and no extra slash is added. An empty address is not relative, so it skips
		/// both prefix steps and only reaches the iterators.
		/// </summary>
		protected internal void PatchAddress(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, TMvCyveviaAddress Address)
		{
			int Index;
			ILoopIterator LoopIterator;
			string StartS;

			if ((ProviderDefaultList != null) && Address.IsRelative() && ProviderDefaultList.ExistsValue(cMvRelativeStart))
			{
				StartS = ProviderDefaultList.GetValue(cMvRelativeStart);
				// Appends a separator unless the start value already ends in '/'. An empty or null
				// start becomes just "/".
				if (((StartS?.Length ?? 0) == 0) || (StartS[(StartS?.Length ?? 0)-1] != '/'))
				{
					StartS = StartS + "/";
				}
				Address.Address = StartS + Address.Address;
			}
			// Checked again after the prefix step, so a start value without a leading slash still
			// yields a path starting with '/'.
			if (Address.IsRelative())
			{
				Address.Address = "/" + Address.Address;
			}
			// Iterators run from index 0 up to Count-1, and each sees the address as changed by
			// the ones before it.
			for (Index = 0; Index <= PrevLoopIterators.Count - 1; Index++)
			{
				LoopIterator = PrevLoopIterators[Index];
				LoopIterator.UpdateAddress(Address);
			}
		}

		/// <summary>
		/// Returns the item itself, so holders of the interface can reach the concrete class.
		/// </summary>
		protected internal object GetAsObject()
		{
			return this;
		}

		object IDataProviderItem.GetAsObject() // Interface implementation
		{ return this.GetAsObject(); }

		protected internal bool InitSectionData([System.Runtime.InteropServices.In] string SectionData)
		{
			return DoSectionDataEvent(SectionData, true);
		}

		bool IDataProviderItem.InitSectionData(string SectionData) // Interface implementation
		{ return this.InitSectionData(SectionData); }

		protected internal bool DoneSectionData([System.Runtime.InteropServices.In] string SectionData)
		{
			return DoSectionDataEvent(SectionData, false);
		}

		bool IDataProviderItem.DoneSectionData(string SectionData) // Interface implementation
		{ return this.DoneSectionData(SectionData); }

		/// <summary>
		/// Case-sensitive comparison with the MV factory id; true only for an exact match.
		/// </summary>
		protected internal bool HandleFactoryId([System.Runtime.InteropServices.In] string FactoryId)
		{
			return Borland.Vcl.Units.SysUtils.CompareStr(FactoryId, TMvCyveviaAddressFactory.FactoryId()) == 0;
		}

		bool IDataProviderItem.HandleFactoryId(string FactoryId) // Interface implementation
		{ return this.HandleFactoryId(FactoryId); }

		/// <summary>
		/// Patches the address before the lookup, then asks the found model for its address type.
		/// With no model at that path, the enum's default value is returned.
		/// </summary>
		protected internal virtual TAddressType ValueType(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			TAddressType Result;
			TMvCyveviaAddress MvAddress;
			TMd Model;

			// The cast requires an address of class TMvCyveviaAddress; any other class throws
			// InvalidCastException.
			MvAddress = (TMvCyveviaAddress)Address.GetAsObject();
			PatchAddress(PrevLoopIterators, ProviderDefaultList, MvAddress);
			Model = FModelManager.GetModelWithAddress(MvAddress.Address);
			if (Model != null)
			{
				Result = Model.GetAddressType();
			}
			else
			{
				Result = default(TAddressType);
			}
			return Result;
		}

		TAddressType IDataProviderItem.ValueType(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) // Interface implementation
		{ return this.ValueType(PrevLoopIterators, ProviderDefaultList, Address); }

		/// <summary>
		/// Same patch-and-lookup as ValueType; an address with no model reads as false.
		/// </summary>
		protected internal virtual bool ValueAsBoolean(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			bool Result;
			TMvCyveviaAddress MvAddress;
			TMd Model;

			MvAddress = (TMvCyveviaAddress)Address.GetAsObject();
			PatchAddress(PrevLoopIterators, ProviderDefaultList, MvAddress);
			Model = FModelManager.GetModelWithAddress(MvAddress.Address);
			if (Model != null)
			{
				Result = Model.ValueAsBoolean();
			}
			else
			{
				Result = false;
			}
			return Result;
		}

		bool IDataProviderItem.ValueAsBoolean(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) // Interface implementation
		{ return this.ValueAsBoolean(PrevLoopIterators, ProviderDefaultList, Address); }

		/// <summary>
		/// Same patch-and-lookup as ValueType; an address with no model reads as 0.
		/// </summary>
		protected internal virtual int ValueAsInteger(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			int Result;
			TMvCyveviaAddress MvAddress;
			TMd Model;

			MvAddress = (TMvCyveviaAddress)Address.GetAsObject();
			PatchAddress(PrevLoopIterators, ProviderDefaultList, MvAddress);
			Model = FModelManager.GetModelWithAddress(MvAddress.Address);
			if (Model != null)
			{
				Result = Model.ValueAsInteger();
			}
			else
			{
				Result = 0;
			}
			return Result;
		}

		int IDataProviderItem.ValueAsInteger(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) // Interface implementation
		{ return this.ValueAsInteger(PrevLoopIterators, ProviderDefaultList, Address); }

		/// <summary>
		/// Same patch-and-lookup as ValueType; an address with no model reads as 0.0.
		/// </summary>
		protected internal virtual double ValueAsFloat(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			double Result;
			TMvCyveviaAddress MvAddress;
			TMd Model;

			MvAddress = (TMvCyveviaAddress)Address.GetAsObject();
			PatchAddress(PrevLoopIterators, ProviderDefaultList, MvAddress);
			Model = FModelManager.GetModelWithAddress(MvAddress.Address);
			if (Model != null)
			{
				Result = Model.ValueAsFloat();
			}
			else
			{
				Result = 0.0;
			}
			return Result;
		}

		double IDataProviderItem.ValueAsFloat(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) // Interface implementation
		{ return this.ValueAsFloat(PrevLoopIterators, ProviderDefaultList, Address); }

		/// <summary>
		/// Same patch-and-lookup as ValueType; an address with no model reads as an empty string.
		/// </summary>
		protected internal virtual string ValueAsString(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			string Result;
			TMvCyveviaAddress MvAddress;
			TMd Model;

			MvAddress = (TMvCyveviaAddress)Address.GetAsObject();
			PatchAddress(PrevLoopIterators, ProviderDefaultList, MvAddress);
			Model = FModelManager.GetModelWithAddress(MvAddress.Address);
			if (Model != null)
			{
				Result = Model.ValueAsString();
			}
			else
			{
				Result = "";
			}
			return Result;
		}

		string IDataProviderItem.ValueAsString(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) // Interface implementation
		{ return this.ValueAsString(PrevLoopIterators, ProviderDefaultList, Address); }

		/// <summary>
		/// Same patch-and-lookup as ValueType; an address with no model gives the zero date-time
		/// value.
		/// </summary>
		protected internal virtual TDateTime ValueAsDateTime(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			TDateTime Result;
			TMvCyveviaAddress MvAddress;
			TMd Model;

			MvAddress = (TMvCyveviaAddress)Address.GetAsObject();
			PatchAddress(PrevLoopIterators, ProviderDefaultList, MvAddress);
			Model = FModelManager.GetModelWithAddress(MvAddress.Address);
			if (Model != null)
			{
				Result = Model.ValueAsDateTime();
			}
			else
			{
				Result = 0.0;
			}
			return Result;
		}

		TDateTime IDataProviderItem.ValueAsDateTime(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) // Interface implementation
		{ return this.ValueAsDateTime(PrevLoopIterators, ProviderDefaultList, Address); }

		/// <summary>
		/// True only when the patched address names a TFldMd model whose Defined flag is set. Any
		/// other model kind, or no model at all, gives false.
		/// </summary>
		protected internal bool AnythingIn(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address,
			[System.Runtime.InteropServices.DefaultParameterValue(false)] bool EmptyIsAnything)
		{
			bool Result;
			TMvCyveviaAddress MvAddress;
			TMd Model;

			MvAddress = (TMvCyveviaAddress)Address.GetAsObject();
			PatchAddress(PrevLoopIterators, ProviderDefaultList, MvAddress);
			Model = FModelManager.GetModelWithAddress(MvAddress.Address);
			if (Model is TFldMd)
			{
				Result = ((TFldMd)Model).Defined;
			}
			else
			{
				Result = false;
			}
			return Result;
		}

		bool IDataProviderItem.AnythingIn(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address,
			bool EmptyIsAnything) // Interface implementation
		{ return this.AnythingIn(PrevLoopIterators, ProviderDefaultList, Address, EmptyIsAnything); }

		/// <summary>
		/// Patches the loop address against the default start and the enclosing iterators, then
		/// hands it to a new TMvLoopIterator over the same model manager.
		/// </summary>
		protected internal ILoopIterator GetLoopIterator(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, ICyveviaAddress LoopAddress)
		{
			ILoopIterator Result;
			
			PatchAddress(PrevLoopIterators, ProviderDefaultList, (TMvCyveviaAddress)LoopAddress.GetAsObject());
			Result = new TMvLoopIterator(FModelManager, LoopAddress);
			return Result;
		}

		ILoopIterator IDataProviderItem.GetLoopIterator(TLoopIteratorStack PrevLoopIterators,
			TProviderDefaultList ProviderDefaultList, ICyveviaAddress LoopAddress) // Interface implementation
		{ return this.GetLoopIterator(PrevLoopIterators, ProviderDefaultList, LoopAddress); }

		/// <summary>
		/// Starts with no section handler attached. The model manager is used by every value lookup
		/// and by the loop iterators created here.
		/// </summary>
		public TMvDataProviderItem(TModelManager ModelManager)
			: base()
		{
			FOnSectionDataEvent = null;
			FModelManager = ModelManager;
		}

		/// <summary>
		/// Synchronized locks on this instance, so getting and setting the handler are serialized
		/// with the event accessors.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TSectionDataEvent get_OnSectionDataEvent()
		{
			return FOnSectionDataEvent;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnSectionDataEvent(TSectionDataEvent Value)
		{
			FOnSectionDataEvent = Value;
		}

		/// <summary>
		/// Holds one handler only. Add replaces any handler already attached, and remove clears the
		/// field whatever handler is passed.
		/// </summary>
		[Browsable(false)]
		public event TSectionDataEvent OnSectionDataEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnSectionDataEvent(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnSectionDataEvent(null);
			}
		}

	}
}
