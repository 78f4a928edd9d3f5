/*
 * Keeps default name/value settings grouped by a pair of provider id and factory id. Add looks the
 * pair up through FindProviderList, creates and appends a new group when none is found, then
 * passes the name and value to that group. ExistsValue and GetValue run the same lookup. They
 * return false or "" when no group exists for the pair. FList holds the groups for the object's
 * lifetime, and Dispose frees it once.
 */
using System;
using Borland.Delphi;

namespace CalraVo
{
	[TUnitName("CalraVo")]
	public partial class TCyveviaAddressDefault : TelriTix.ICyveviaAddressDefault, System.IDisposable
	{
		/// <summary>
		/// Groups in insertion order. Add searches before it appends, so calls through Add create
		/// at most one group per id pair.
		/// </summary>
		internal Borland.Vcl.TObjectList FList;
		protected internal bool Disposed_;
		public TCyveviaAddressDefault()
		{
			FList = new Borland.Vcl.TObjectList();
		}
		/// <summary>
		/// Disposed_ makes a second Dispose call a no-op, so FList is not freed twice.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FList.Free();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Example: Add("P","NA","x","1") followed by Add("P","NA","y","2") puts both values in the
		/// one group made by the first call. The same call with another FactoryId creates a second
		/// group.
		/// </summary>
		public void Add([System.Runtime.InteropServices.In] string ProviderId, [System.Runtime.InteropServices.In] string FactoryId, string Name, string Value)
		{
			ProviderDefaultListUnit.TProviderDefaultList Item;
			Item = FindProviderList(ProviderId, FactoryId);
			if (Item == null)
			{
				Item = new ProviderDefaultListUnit.TProviderDefaultList(ProviderId, FactoryId);
				FList.Add(Item);
			}
			Item.Add(Name, Value);
		}
		public ProviderDefaultListUnit.TProviderDefaultList FindProviderList([System.Runtime.InteropServices.In] string ProviderId, [System.Runtime.InteropServices.In] string FactoryId)
		{
			int i, Max;
			ProviderDefaultListUnit.TProviderDefaultList Result = null;
			Max = FList.Count - 1;
			// Linear scan that stops at the first item for which both __n5c13c701d68c16d38d30a747
			// results, for ProviderId and for FactoryId, are 0. An empty list or no match leaves
			// Result null.
			for (i = 0; i <= Max; i++)
			{
				if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747((FList.get_Items(i) as ProviderDefaultListUnit.TProviderDefaultList).ProviderId, ProviderId) == 0) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747((FList.get_Items(i) as ProviderDefaultListUnit.TProviderDefaultList).FactoryId, FactoryId) == 0))
				{
					Result = (FList.get_Items(i) as ProviderDefaultListUnit.TProviderDefaultList);
					break;
				}
			}
			return Result;
		}
		public bool ExistsValue(string ProviderId, [System.Runtime.InteropServices.In] string FactoryId, string Name)
		{
			ProviderDefaultListUnit.TProviderDefaultList Item;
			bool Result = false;
			Item = FindProviderList(ProviderId, FactoryId);
			if (Item != null)
			{
				Result = Item.ExistsValue(Name);
			}
			return Result;
		}
		public string GetValue(string ProviderId, [System.Runtime.InteropServices.In] string FactoryId, string Name)
		{
			ProviderDefaultListUnit.TProviderDefaultList Item;
			// With no group for the pair the result stays "". Callers that must tell a missing
			// group apart use ExistsValue.
			string Result = "";
			Item = FindProviderList(ProviderId, FactoryId);
			if (Item != null)
			{
				Result = Item.GetValue(Name);
			}
			return Result;
		}
		/// <summary>
		/// Free and the class-information members below forward to TObjectHelper with this instance
		/// or Self.
		/// </summary>
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		[TMethod(4u)]
		public static string ClassName(Borland.Delphi.__na21253d601aa31a4612b438b Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[TMethod(4u)]
		public static bool ClassNameIs(Borland.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(Borland.Delphi.__na21253d601aa31a4612b438b Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static System.Type ClassInfo(Borland.Delphi.__na21253d601aa31a4612b438b Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static bool InheritsFrom(Borland.Delphi.__na21253d601aa31a4612b438b Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(Borland.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static string MethodName(Borland.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
