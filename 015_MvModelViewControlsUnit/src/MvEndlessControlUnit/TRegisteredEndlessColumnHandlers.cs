/*
 * Keeps a shared, lazily created list of column handlers and picks the first one that accepts a
 * given control. Handlers are tried in the order they were registered.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
namespace MvEndlessControlUnit
{
	[TUnitName("MvEndlessControlUnit")]
	public partial class TRegisteredEndlessColumnHandlers : System.IDisposable
	{
		internal IInterfaceList FRegisteredHandles;

		protected internal bool Disposed_;

		internal TRegisteredEndlessColumnHandlers()
			: base()
		{
			FRegisteredHandles = new TInterfaceList();
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// After disposal the list is null, so GetHandler and RegisterHandler must not be
				// called on this instance.
				FRegisteredHandles = null;
				Disposed_ = true;
			}
		}

		public IEndlessColumnControl GetHandler(TControl Control)
		{
			IEndlessColumnControl Result;
			int Index;
			
			Result = null;
			// Stops at the first match, so an earlier-registered handler wins when several accept
			// the same control. Returns null if none accepts it.
			for (Index = 0; Index <= FRegisteredHandles.GetCount() - 1; Index++)
			{
				if (((IEndlessColumnControl)FRegisteredHandles.Get(Index)).CanHandleControl(Control))
				{
					Result = (IEndlessColumnControl)FRegisteredHandles.Get(Index);
					break;
				}
			}
			return Result;
		}

		public void RegisterHandler(IEndlessColumnControl Handler)
		{
			FRegisteredHandles.Add(Handler);
		}

		public static TRegisteredEndlessColumnHandlers GetInstance()
		{
			TRegisteredEndlessColumnHandlers Result;
			
			// Creates the shared instance on the first call and returns that same instance
			// afterwards.
			if (Units.MvEndlessControlUnit.RegisteredEndlessColumnHandlers == null)
			{
				Units.MvEndlessControlUnit.RegisteredEndlessColumnHandlers = new TRegisteredEndlessColumnHandlers();
			}
			Result = Units.MvEndlessControlUnit.RegisteredEndlessColumnHandlers;
			return Result;
		}

	}
}
