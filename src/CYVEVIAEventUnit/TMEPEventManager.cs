// CYVEVIAEventUnit: the program's events (models and managers added and deleted, storage units created and
// destroyed, views closed...): listeners register for events and FireEvent hands each its event and value.
// Names that callers give the same event (fired with the same value) share its number.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYVEVIAEventUnit
{
	public enum TMEPEvent
	{
		eReset, eUpdateElements, evModelManagerModelInserted, meModelDeleted, meFreeModel, meManagerDestroyed,
		evStorageUnitManagerStorageUnitAdded, evStorageUnitManagerStorageUnitDeleted, meOpenFileEvent, cyveviaBeforeOpenTemplate,
		mpExitApplication, meDeleteCYVEVIAView, OnFormUpdated, meCustomEvent,
		meModelAdded = evModelManagerModelInserted, meModelManagerDeleting = meManagerDestroyed, mmeDestroyManager = meManagerDestroyed,
		mevCreatedStorageUnit = evStorageUnitManagerStorageUnitAdded, mevDestroyStorageUnit = evStorageUnitManagerStorageUnitDeleted,
		CloseView = meDeleteCYVEVIAView,
	}

	/// <summary>A set of events (bit n is event n).</summary>
	[Flags]
	public enum TMEPEvents : uint
	{
		eReset = 1u << TMEPEvent.eReset, eUpdateElements = 1u << TMEPEvent.eUpdateElements, mmeDestroyManager = 1u << TMEPEvent.mmeDestroyManager,
	}

	public interface IMEPEventListener
	{
		void EventReceived(TMEPEvent Event, object Value);
	}

	public delegate void TMEPEventReceived(TMEPEvent Event, object Value);

	public class TMEPEventManager
	{
		static TMEPEventManager FInstance;
		readonly Dictionary<TMEPEvent, List<IMEPEventListener>> FListeners = new Dictionary<TMEPEvent, List<IMEPEventListener>>();

		public static TMEPEventManager GetInstance() => FInstance ?? (FInstance = new TMEPEventManager());

		List<IMEPEventListener> Listeners(TMEPEvent Event) =>
			FListeners.TryGetValue(Event, out var L) ? L : FListeners[Event] = new List<IMEPEventListener>();

		public void AddListener(TMEPEvent Event, IMEPEventListener Listener) => Listeners(Event).Add(Listener);

		public void AddListeners(TMEPEvents Events, IMEPEventListener Listener)
		{
			for (int i = 0; i < 32; i++)
				if (((uint)Events & (1u << i)) != 0) AddListener((TMEPEvent)i, Listener);
		}

		public void RemoveListener(TMEPEvent Event, IMEPEventListener Listener) => Listeners(Event).Remove(Listener);

		public void RemoveListener(IMEPEventListener Listener) { foreach (var L in FListeners.Values) L.RemoveAll(x => x == Listener); }

		/// <summary>Tells the event's listeners, in the order they registered; one that removes itself meanwhile is
		/// still told this time.</summary>
		public void FireEvent(TMEPEvent Event, object Value)
		{
			foreach (var L in Listeners(Event).ToArray()) L.EventReceived(Event, Value);
		}
	}

	/// <summary>Listens to Events for its owner's method until freed.</summary>
	public class TCyveviaEventContainer : IMEPEventListener
	{
		readonly TMEPEventReceived FOnEvent;

		public TCyveviaEventContainer(TMEPEvents Events, TMEPEventReceived OnEvent)
		{
			FOnEvent = OnEvent;
			TMEPEventManager.GetInstance().AddListeners(Events, this);
		}

		public void EventReceived(TMEPEvent Event, object Value) => FOnEvent?.Invoke(Event, Value);

		public void Free() => TMEPEventManager.GetInstance().RemoveListener(this);
	}
}

namespace CYVEVIAEventUnit.Units
{
	public sealed class CYVEVIAEventUnit { }
}
