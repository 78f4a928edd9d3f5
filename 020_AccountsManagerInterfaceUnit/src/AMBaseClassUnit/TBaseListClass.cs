/*
 * Keeps interface items in an unsorted sorted-interface list, together with a reference to an
 * accounts manager. Assign deep-copies another list's items into this one. Dispose drops both
 * references once.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using SortedInterfaceListUnit;
using AMConstantsUnit;

namespace AMBaseClassUnit
{
	[TUnitName("AMBaseClassUnit")]
	public class TBaseListClass : IGetInstance, IDisposable
	{
		protected internal object FAccountsManager;
		protected internal ISortedInterfaceList FList;
		/// <summary>
		/// Guards Dispose so the references are cleared only on the first call.
		/// </summary>
		protected internal bool Disposed_ = false ;
		
		internal object GetInstance()
		{
			return this;
		}
		
		object IGetInstance.GetInstance()
		{
			return this.GetInstance();
		}
		
		protected internal int GetCount()
		{
			return FList.GetCount();
		}
		
		public TBaseListClass([Borland.Delphi.IInterface] object aAccountsManager)
		{
			FAccountsManager = aAccountsManager;
			FList = new TSortedInterfaceList();
			FList.Sorted = false;
		}
		
		public virtual void Dispose()
		{
			if (! Disposed_)
			{
				FList = null;
				FAccountsManager = null;
				Disposed_ = true;
			}
		}
		
		public virtual void Assign(TBaseListClass Source)
		{
			FAccountsManager = Source.FAccountsManager;
			FList.Clear();
			{
				int i = 0;
				for (int stop__3140 = Source.FList.GetCount() - 1; i <= stop__3140; i++)
				{
					// Each item is unwrapped through IGetInstance to its concrete item class and
					// copied, so the two lists share no items.
					FList.Add(((TBaseItemClass) ((IGetInstance) Source.FList.Get(i)).GetInstance()).CreateCopy());
				}
			}
		}
		
		public void Free()
		{
			this.Dispose();
		}
	}
}
