using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Borland.Vcl;

namespace QueryEventUnit
{
	/// <summary>
	/// <para>
	/// Pre-defined event types of the TQueryEventManager class. 
	/// To create a new event, just add a new value to this enumeration.
	/// </para>
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("QueryEventUnit")]
	public enum TQueryEvent : byte { evQueryDataProviderUpdated = 0, evQueryDataProviderTextToQueryOrWp = 1 };

	/// <summary>
	/// <para>
	/// Set of TQueryEvent values, used to register or remove a listener
	/// for several events at once.
	/// </para>
	/// </summary>
	[Serializable]
	[Borland.Delphi.TUnitNameAttribute("QueryEventUnit")]
	[Borland.Delphi.TSetElementTypeAttribute(typeof(TQueryEvent))]
	[Flags]
	public enum TQueryEvents : byte { evQueryDataProviderUpdated = 1, evQueryDataProviderTextToQueryOrWp = 2 };
	
	/// <summary>
	/// <para>
	/// Interface that a class has to implement to be able to receive
	/// events from the TQueryEventManager.
	/// </para>
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("QueryEventUnit")]
	public interface IQueryEventListener
	{
		/// <summary>
		/// <para>
		/// Called by the TQueryEventManager instance whenever a new event is
		/// triggered, and the listener is registered as a listener for
		/// the event type.
		/// </para>
		/// </summary>
		/// <param name="Event" type="QueryEventUnit.TQueryEvent">
		/// <para>
		/// The type of the event that was triggered. This value can be used
		/// to differentiate in the event handler between different event types.
		/// </para>
		/// </param>
		/// <param name="Value" type="System.Object">
		/// <para>
		/// Defined by the event emitter, this value
		/// can be used to transfer some additional information to the
		/// receiver of the event.
		/// </para>
		/// </param>
		/// <remarks>
		/// The value parameter of this method is defined by the class
		/// that triggered the event. Generally, you will use this
		/// value to transfer additonal data with the event, which
		/// can be used by the event receiver to process the event.
		/// </remarks>
		void EventReceived(TQueryEvent Event, object Value); 
	}

	/// <summary>
	/// <para>TQueryEventList is used internally by the TQueryEventManager
	/// to store listeners of specific events. The list basically is an
	/// extended TInterfaceList with an additional method to trigger events. 
	/// Instances of TQueryEventList are owned by and destroyed with the 
	/// TQueryEventManager object.</para>
	/// </summary>
	internal class TQueryEventList : Borland.Vcl.TInterfaceList 
	{
		/// <summary>
		/// <para>
		/// Triggers a specific event and notifies all listeners that are
		/// registered with the event. 
		/// </para>
		/// </summary>
		/// <param name="Event" type="QueryEventUnit.TQueryEvent">
		/// <para>
		/// Determined the event that is triggered.
		/// </para>
		/// </param>
		/// <param name="Value" type="System.Object">
		/// <para>
		/// Free parameter to set some additional information with the 
		/// event. The value is passed to the listeners in the event handler
		/// method.
		/// </para>
		/// </param>
		public void FireEvent(TQueryEvent Event, object Value)
		{
			// Counter runs from 0 to Count - 1, so listeners are notified in the order they were
			// added; an empty list skips the loop and fires nothing.
			int Counter;
			Counter = 0;
			{
				// stop_ and J__ are fixed before the loop starts, so the bound is read once from
				// Count at entry rather than rechecked on each pass.
				int stop_ = this.Count - 1;
				// The listeners are copied before any is notified, so the entries still to be
				// called stay in place even if the list changes during notification.
				object[] Listeners = new object[this.Count];
				for (int I = 0; I < Listeners.Length; I++)
				{
					Listeners[I] = this[I];
				}
				// This guard keeps the do-while from running once on an empty list, where stop_ is
				// -1 and this[0] would be out of range.
				if ((Counter ) <= stop_)
				{
					// The loop stops when Counter reaches Count, taken at entry; it walks the copy
					// taken above, so a listener that removes itself from this list while being
					// notified does not shift the later entries.
					int J__ = stop_ + 1;
					do
					{
						(Listeners[Counter] as IQueryEventListener).EventReceived(Event, Value);
						Counter++;
					}
					while (Counter != J__);
				}
			}
		}
		
		/// <summary>
		/// Running the unit class constructor first makes sure the unit's start-up has happened
		/// before this list type is used.
		/// </summary>
		static TQueryEventList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(QueryEventUnit.Units.QueryEventUnit).TypeHandle);
		}

		public TQueryEventList() 
		{
		}
	}
	
	/// <summary>
	/// <para>
	/// The TQueryEventManager class manages events and event listeners.
	/// Via an instance of the TQueryEventManager class, an object may
	/// register to be notified whenever a free-defined event 
	/// is triggered by another object.
	/// </para>
	/// <para>
	/// To receive events, an object must implement
	/// the <see cref="QueryEventUnit.IQueryEventListener"/> interface, which
	/// declares the <b>EventReceived</b> event notification method that
	/// is used to send events to the listening object.
	/// </para>
	/// <para>
	/// The TQueryEventManager class features various methods to register an
	/// object for a specific event. The event type makes the whole event
	/// handling extensible, since sender and receiver only have to agree on
	/// an event type. Whenever a sender wants to send an event to listeners,
	/// it calls the <b>FireEvent</b> method of the TQueryEventManager
	/// singleton, which then triggers the event notification method of all
	/// listening objects.
	/// </para>
	/// <para>
	/// Event types have to be defined and added to the <see cref="TQueryEvent"/>
	/// enumeration. Two standard events are defined: The event
	/// <b>evQueryDataProviderUpdated</b> is triggered by an instance of the
	/// TQueryDataProvider class, whenever its title or condition or charset data is
	/// changed. The event <b>evQueryDataProviderTextToQueryOrWp</b> is triggered
	/// whenever an instance of the TQueryDataProvider class wants to create a Query Guide form.
	/// </para>
	/// </summary>
	
	[Borland.Delphi.TUnitNameAttribute("QueryEventUnit")]
	
	public partial class TQueryEventManager : System.IDisposable 
	{
		/// <summary>
		/// Holds one TQueryEventList per TQueryEvent value, indexed by the event's byte value;
		/// AddListener, RemoveListener and FireEvent all depend on that index mapping.
		/// </summary>
		internal TObjectList FEventsList;
		/// <summary>
		/// Set by Dispose so that FEventsList is freed only once, however many times Dispose is
		/// called.
		/// </summary>
		protected internal bool Disposed_;

		/// <summary>
		/// Builds one empty listener list for each event slot, so every valid event index is
		/// present before any listener is added.
		/// </summary>
		public TQueryEventManager()
		{
			FEventsList = new Borland.Vcl.TObjectList();

			int I;
			{
				// Pow(2, 1) - 1 is 1, so the loop runs for I = 0 and I = 1 and creates two lists.
				// These are exactly the two TQueryEvent values; adding an event to the enum
				// without raising this bound leaves its index without a list.
				int stop_ = (int)(System.Math.Pow(2, 1)) - 1;
				for (I = 0; I <= stop_; I++)
				{
					FEventsList.Add(new TQueryEventList());
				}
			}
		}

		/// <summary>
		/// Frees the event lists and, through their owning TObjectList, every TQueryEventList
		/// inside them.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				// Only the list objects are released here; the listeners themselves are not
				// disposed.
				this.FEventsList.Free();
				this.Disposed_ = true;
			}
			return;
		}

		/// <summary>
		/// Creates the shared manager lazily on first call and returns the same instance
		/// afterwards; the Self parameter is not used.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static QueryEventUnit.TQueryEventManager GetInstance(QueryEventUnit.TQueryEventManager.h Self)
		{
			// The check and the assignment are not locked, so two threads calling this for the
			// first time at once could each create an instance.
			if ( QueryEventUnit.Units.QueryEventUnit.QueryEventManagerInstance == null )
			{
				QueryEventUnit.Units.QueryEventUnit.QueryEventManagerInstance = new QueryEventUnit.TQueryEventManager();
			}
			return QueryEventUnit.Units.QueryEventUnit.QueryEventManagerInstance;
		}
		
		
		/// <summary>
		/// <para><b>AddListener</b> attaches an event listener to a specific 
		/// event. The object is added to the queue of listeners of the 
		/// event. It must implement the IQueryEventListener interface to 
		/// be able to receive and handle events.</para>
		/// </summary>
		/// <param name="Event" type="QueryEventUnit.TQueryEvent">
		/// <para>The event to which the object should listen. If no 
		/// appropriate event exists, create a new event by adding a value
		/// to the TQueryEvent enumeration.</para>
		/// </param>
		/// <param name="Listener" type="QueryEventUnit.IQueryEventListener">
		/// <para>A reference to an object possesing the IQueryEventListener
		/// interface.</para>
		/// </param>
		public void AddListener(TQueryEvent Event, IQueryEventListener Listener)
		{
			(FEventsList[((sbyte)(Event))] as TQueryEventList).Add(Listener);
		}

		/// <summary>
		/// <para><b>AddListeners</b> registers an event listener with multiple
		/// events at once. The method internally calls the AddListener
		/// method for each event.
		/// </para>
		/// </summary>
		/// <param name="Events" type="QueryEventUnit.TQueryEvents">
		/// <para><b>Events</b> must contain one or many
		/// event types that determine the events to which the object
		/// should listen.
		/// </para>
		/// </param>
		/// <param name="Listener" type="QueryEventUnit.IQueryEventListener">
		/// <para><b>Listener</b> is a reference to the object that is
		/// added to the list of each event listener. It must implement
		/// the IQueryEventListener interface.
		/// </para>
		/// </param>
		/// <example>
		/// <para>This example demonstrates how to use the AddListeners method.
		/// Imagine there is a class TValueEditForm that does not know UI
		/// elements of the QueryGuide, but still requires to be updated
		/// whenever the edited query file has changed. TValueEditForm instances
		/// register with the QueryEventManager to be updated whenever the
		/// title, conditions or charsets change. To be informed about these
		/// changes, the TValueEditForm is added as a listener to the event
		/// <b>evQueryDataProviderUpdated</b>, which the underlying TQueryDataProvider
		/// object triggers: <para>QueryEventManager.AddListeners(TQueryEvents.evQueryDataProviderUpdated, this);
		/// </para></para>
		/// </example>
		public void AddListeners(TQueryEvents Events, IQueryEventListener Listener)
		{
			// This walks every TQueryEvent value from the first to the last and registers the
			// listener for each one whose bit is set in Events. Bit n matches event n, so
			// evQueryDataProviderTextToQueryOrWp (1) is bit 1 << 1 = 2, as in TQueryEvents.
			for (var Event = TQueryEvent.evQueryDataProviderUpdated; Event <= TQueryEvent.evQueryDataProviderTextToQueryOrWp; Event = (TQueryEvent)((byte)Event + 1))
			{
				// Bits in Events that do not match an event in the range are ignored; an empty set
				// registers nothing.
				if (((byte)Events & (1 << (byte)Event)) != 0)
				{
					// Adding the same listener again for an event appends a second entry, so that
					// listener is then notified twice.
					this.AddListener(Event, Listener);
				}
			}
		}

		/// <summary>
		/// <para>
		/// <b>RemoveListener</b> removes a listening object from an
		/// event queue, so that the object does not receive any future
		/// events of that type. The object must implement the IQueryEventListener
		/// interface. If the provided object was never registered to listen to the
		/// specified event, the method does nothing.
		/// </para>
		/// </summary>
		/// <param name="Event" type="QueryEventUnit.TQueryEvent">
		/// <para>
		/// The event type of the event queue that the object should 
		/// be removed from. If the object was not registered for this
		/// event type, the method does nothing.
		/// </para>
		/// </param>
		/// <param name="Listener" type="QueryEventUnit.IQueryEventListener">
		/// <para>
		/// A reference of the object that should be removed from the queue. The
		/// method does nothing, if the object is not registered as an event
		/// listener for the specified event type.
		/// </para>
		/// </param>
		public void RemoveListener(TQueryEvent Event, IQueryEventListener Listener)
		{
			(FEventsList[((sbyte)(Event))] as TQueryEventList).Remove(Listener);
		}

		/// <summary>
		/// <para><b>RemoveListener</b> removes a listening object from
		///  all event queues, so that the listener does not receive 
		///  any future events of any event type.
		///  The object must implement the IQueryEventListener interface. 
		///  If the provided object was never registered to listen to any 
		///  event, the method does nothing.
		/// </para>
		/// </summary>
		/// <param name="Listener" type="QueryEventUnit.IQueryEventListener">
		/// <para>A reference to a listener that should be removed from
		/// all event queues.
		/// </para>
		/// </param>
		public void RemoveListener(IQueryEventListener Listener)
		{
			// Visits every event list and removes the listener from each; lists that do not hold
			// it are left as they are.
			int J;
			J = 0;
			{
				int stop_ = this.FEventsList.Count - 1;
				// Keeps the do-while from running when FEventsList is empty.
				if ((J ) <= stop_)
				{
					int J___ = stop_ + 1;
					do
					{
						(this.FEventsList[J] as TQueryEventList).Remove(Listener);
						J++;
					}
					while (J != J___);
				}
			}
		}

		/// <summary>
		/// <para>
		/// <b>RemoveListeners</b> does the same things as the RemoveListener
		/// method, except that it removes a listener from multiple event 
		/// lists. The method internally calls the RemoveListener method 
		/// for each event in the set.
		/// </para>
		/// </summary>
		/// <param name="Events" type="QueryEventUnit.TQueryEvents">
		/// <para>
		/// Specifies the events from which the listener is removed. If
		/// the object was not registered for an event, the method does nothing.
		/// </para>
		/// </param>
		/// <param name="Listener" type="QueryEventUnit.IQueryEventListener">
		/// <para>
		/// A reference of the object that should be removed from the 
		/// list of registered listeners for the corresponding events.
		/// </para>
		/// </param>
		public void RemoveListeners(TQueryEvents Events, IQueryEventListener Listener)
		{
			// Uses the same bit-to-event mapping as AddListeners: bit n removes the listener from
			// event n.
			for (var Event = TQueryEvent.evQueryDataProviderUpdated; Event <= TQueryEvent.evQueryDataProviderTextToQueryOrWp; Event = (TQueryEvent)((byte)Event + 1))
			{
				if (((byte)Events & (1 << (byte)Event)) != 0)
				{
					// Each call removes one entry, so a listener that was added twice for the same
					// event stays registered once.
					this.RemoveListener(Event, Listener);
				}
			}
		}

		/// <summary>
		/// <para>
		/// <b>FireEvent</b> triggers a specified event and notifies all 
		/// listening objects of that event. The method internally uses 
		/// the <see cref="QueryEventUnit.IQueryEventListener">IQueryEventListener</see> 
		/// interface to notify the listeners. Any listener can individually
		/// define if it uses the value parameter or not.
		/// </para>
		/// </summary>
		/// <param name="Event" type="QueryEventUnit.TQueryEvent">
		/// <para>
		/// <b>Event</b> specifies the id of the event that is triggered. 
		/// The method fires the event for all objects registered with
		/// the specified event id.
		/// </para>
		/// </param>
		/// <param name="Value" type="System.Object">
		/// <para>
		/// <b>Value</b> is an additional value that is passed unchanged
		/// to the event listeners. It defaults to null.
		/// </para>
		/// </param>
		/// <example>
		/// <para>The following example demonstrates how to use the FireEvent
		/// method. An object wants to fire an event
		/// whenever its title is changed: <para>FQueryEventManager.FireEvent(TQueryEvent.evQueryDataProviderUpdated, null);
		/// </para>The event manager tells all listening objects that the 
		/// event <b>evQueryDataProviderUpdated</b> occurred, and calls 
		/// each object's <b>EventReceived</b> method to notify the object.</para>
		/// </example>
		public void FireEvent(TQueryEvent Event, [DefaultParameterValue(null)] object Value)
		{
			(FEventsList[((sbyte)(Event))] as TQueryEventList).FireEvent(Event, Value);
		}
		
		/// <summary>
		/// Delphi-style release that goes through TObjectHelper.
		/// </summary>
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(QueryEventUnit.TQueryEventManager.h Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
	  
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(QueryEventUnit.TQueryEventManager.h Self, [In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
	  
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(QueryEventUnit.TQueryEventManager.h Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
	  
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(QueryEventUnit.TQueryEventManager.h Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
	  
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(QueryEventUnit.TQueryEventManager.h Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
	  
		[Borland.Delphi.TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(QueryEventUnit.TQueryEventManager.h Self, [In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
	  
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(QueryEventUnit.TQueryEventManager.h Self, MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
	  
		public object FieldAddress([In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
	  
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Running the unit class constructor first makes sure its Finalization is registered
		/// before the manager is used.
		/// </summary>
		static TQueryEventManager()
		{
			RuntimeHelpers.RunClassConstructor(typeof(QueryEventUnit.Units.QueryEventUnit).TypeHandle);
		}
	}
}
namespace QueryEventUnit.Units
{
	/// <summary>
	/// <para>
	/// This unit contains definitions to enable communication between
	/// objects. Objects that want to receive events must implement the
	/// <see cref="QueryEventUnit.IQueryEventListener">IQueryEventListener</see> interface
	/// and register with the TQueryEventManager.
	/// </para>
	/// </summary>
	public sealed class QueryEventUnit 
	{
		/// <summary>
		/// This is the singleton slot that GetInstance fills and Finalization frees and sets back
		/// to null.
		/// </summary>
		internal static TQueryEventManager QueryEventManagerInstance;
		
		/// <summary>
		/// Dependent units are started first so that their setup comes before this one.
		/// Finalization is then registered with the runtime so that the singleton is freed at
		/// shutdown.
		/// </summary>
		static QueryEventUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(QueryEventUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
			UnitInitialization();
		}
	  
		/// <summary>
		/// FreeAndNil works on an object reference, so the field goes through a temporary and is
		/// then written back as null.
		/// </summary>
		public static void Finalization()
		{
			object __tmp1 = QueryEventManagerInstance;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref __tmp1);
			QueryEventManagerInstance = (TQueryEventManager)__tmp1;
		}
	  
		public static void UnitInitialization()
		{
		}
		
		private class p
		{
			private TQueryEvent TQueryEvent;
			private TQueryEvents TQueryEvents;
			private IQueryEventListener IQueryEventListener;
			private TQueryEventManager TQueryEventManager;
		}
	}
}
