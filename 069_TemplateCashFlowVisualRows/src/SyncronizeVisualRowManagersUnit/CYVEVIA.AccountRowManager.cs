using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using AccountVisualRows;
using CustomVisualRows;

namespace SyncronizeVisualRowManagersUnit
{
	/// <summary>
	/// This class is a simple class to syncronize more than one TCustomVisualRowManager-class in all settings in standard visualization.
	/// If this is not done, you must write an OnChanged-event in all TCustomVisualRowManagers in your application and syncronize the settings manually. It
	/// is done automatically in this class. 
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("SyncronizeVisualRowManagersUnit")]
	public partial class TSyncronizeVisualRowManagers : ISyncronizeVisualRowManagers, IDisposable
	{

		/// <summary>
		/// Managers are held without ownership: the list is built with false, so freeing it never
		/// frees the registered managers.
		/// </summary>
		internal TObjectList FList;

		/// <summary>
		/// Re-entry guard. Setting Decimals, ValueScale or ShowSubRows on a destination can fire
		/// its own change handler, which may call Syncronize again; while this flag is set, that
		/// nested call does nothing.
		/// </summary>
		internal bool FSyncronizing;

		internal TSyncronizeVisualRowManagers.TChangedEvent FOnChanged;

		protected internal bool Disposed_;

		/// <summary>
		/// A manager added twice is stored twice and is then updated twice during each Syncronize
		/// call.
		/// </summary>
		internal void AddRowManager([In] TCustomVisualRowManager RowManager)
		{
			FList.Add(RowManager);
		}

		/// <summary>
		/// Add a TCustomVisualRowManager to the syncronized list.
		/// </summary>
		void ISyncronizeVisualRowManagers.AddRowManager(TCustomVisualRowManager RowManager)
		{
			this.AddRowManager(RowManager);
		}

		/// <summary>
		/// Only the first matching entry is removed, so a manager added twice still stays
		/// registered once.
		/// </summary>
		internal void RemoveRowManager([In] TCustomVisualRowManager RowManager)
		{
			FList.Remove(RowManager);
		}

		/// <summary>
		/// Remove a TCustomVisualRowManager from the syncronized list.
		/// </summary>
		void ISyncronizeVisualRowManagers.RemoveRowManager(TCustomVisualRowManager RowManager)
		{
			this.RemoveRowManager(RowManager);
		}

		/// <summary>
		/// Copies the source's display settings onto every other registered manager, then raises
		/// OnChanged once with every kind of setting that differed on any of them.
		/// </summary>
		internal void Syncronize([In] TCustomVisualRowManager Source)
		{
			if (!FSyncronizing)
			{
				FSyncronizing = true;
				try
				{
					TCustomVisualRowManager Dest;
					int RowManagerIndex;
					int StopIndex;
					// Changes is built up across all destinations. With two destinations, if one
					// differs only in Decimals and the other only in ValueScale, the event
					// receives cDecimals | cValueScale.
					TSyncronizeVisualRowManagers.TChanges Changes = 0;
					// ShowAccounts is copied only when both the source and the destination are
					// TVisualRowManager; other manager types never take part in it.
					TVisualRowManager SourceARM = Source is TVisualRowManager ? (TVisualRowManager)(object)Source : null;
					int FirstIndex = 0;
					StopIndex = FList.Count - 1;
					RowManagerIndex = FirstIndex;
					// When no managers are registered, the loop is skipped, Changes stays empty,
					// and no event is raised.
					if (StopIndex >= RowManagerIndex)
					{
						// The stop value is raised to one past the last index so that the do-while
						// can test with != after incrementing; with three entries, the indices
						// visited are 0, 1 and 2.
						StopIndex++;
						do
						{
							// The source is skipped by identity, so it is never written back to
							// itself.
							if (!object.Equals(Source, FList.get_Items(RowManagerIndex)))
							{
								if (FList.get_Items(RowManagerIndex) is TVisualRowManager && SourceARM != null)
								{
									TVisualRowManager DestARM = (TVisualRowManager)FList.get_Items(RowManagerIndex);
									// Each setting is compared before it is assigned; once the
									// assignment is done, the difference could no longer be seen.
									if (DestARM.ShowAccounts != SourceARM.ShowAccounts)
										Changes |= TSyncronizeVisualRowManagers.TChanges.cShowAccounts;
									DestARM.ShowAccounts = SourceARM.ShowAccounts;
								}
								Dest = (TCustomVisualRowManager)FList.get_Items(RowManagerIndex);
								if (Dest.Decimals != Source.Decimals)
									Changes |= TSyncronizeVisualRowManagers.TChanges.cDecimals;
								if (Dest.ValueScale != Source.ValueScale)
									Changes |= TSyncronizeVisualRowManagers.TChanges.cValueScale;
								if (Dest.ShowSubRows != Source.ShowSubRows)
									Changes |= TSyncronizeVisualRowManagers.TChanges.cShowSubRows;
								Dest.Decimals = Source.Decimals;
								Dest.ValueScale = Source.ValueScale;
								Dest.ShowSubRows = Source.ShowSubRows;
							}
							RowManagerIndex++;
						}
						while (RowManagerIndex != StopIndex);
					}
					// The event fires only when at least one destination actually changed. A call
					// that finds everything already equal stays silent.
					if (Changes != 0 && FOnChanged != null)
						FOnChanged.Invoke(Changes, Source);
				}
				finally
				{
					// The guard is released in finally, so an exception from a setter does not
					// stop all later synchronizing.
					FSyncronizing = false;
				}
			}
		}

		/// <summary>
		/// Syncronize all TCustomVisualRowManagers registered. First try to syncronize all supported settings in TCustomVisualRow-variables. 
		/// It will then inform others about which kind of settings that has been changed by calling the OnChanged event.
		/// </summary>
		void ISyncronizeVisualRowManagers.Syncronize(TCustomVisualRowManager Source)
		{
			this.Syncronize(Source);
		}

		/// <summary>
		/// Inherited default constructor. A TSyncronizeVisualRowManagers have to be constructed.
		/// </summary>
		public TSyncronizeVisualRowManagers(TSyncronizeVisualRowManagers.TChangedEvent aOnChanged)
			: base()
		{
			// The list does not own its managers; each one is freed by whoever created it.
			FList = new TObjectList(false);
			FOnChanged = aOnChanged;
		}

		/// <summary>
		/// Inherited destructor. You should use Free to remove the instance.
		/// </summary>
		public virtual void Dispose()
		{
			// Freeing the list releases only the list itself. The Disposed_ flag makes a repeated
			// Dispose do nothing.
			if (!Disposed_)
			{
				FList.Free();
				Disposed_ = true;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TSyncronizeVisualRowManagers.TChangedEvent get_OnChanged()
		{
			return FOnChanged;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChanged(TSyncronizeVisualRowManagers.TChangedEvent Value)
		{
			FOnChanged = Value;
		}

		/// <summary>
		/// Events to be catched with OnChanged are fired if any changes are made that affects the total visualization. For example if
		/// Value Scale has been changed in a TCustomVisualRowManager it is of interest to all TCustomVisualRowManager because
		/// it then affects all. The kind of change that has been made is passed in a parameter in the event.
		/// </summary>
		[Browsable(false)]
		public event TChangedEvent OnChanged
		{
			// add replaces any existing handler rather than combining with it, so only one
			// OnChanged subscriber exists at a time.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnChanged(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// remove clears the handler only if it is the same delegate that is currently set;
				// removing any other delegate has no effect.
				if (FOnChanged == value)
					set_OnChanged(null);
			}
		}

		/// <summary>
		/// Call IObject.Free to destroy an instance of the object type TSyncronizeVisualRowManagers.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TSyncronizeVisualRowManagers.ht Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TSyncronizeVisualRowManagers.ht Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(TSyncronizeVisualRowManagers.ht Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(TSyncronizeVisualRowManagers.ht Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TSyncronizeVisualRowManagers.ht Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TSyncronizeVisualRowManagers.ht Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TSyncronizeVisualRowManagers.ht Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TSyncronizeVisualRowManagers()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SyncronizeVisualRowManagersUnit.Units.SyncronizeVisualRowManagersUnit).TypeHandle);
		}

		public enum TChange : byte
		{
			cDecimals,
			cValueScale,
			cShowSubRows,
			cShowAccounts,
		}

		/// <summary>
		/// Changes is a set of flags; RowManager is the source manager whose settings were copied
		/// to the others.
		/// </summary>
		public delegate void TChangedEvent(TSyncronizeVisualRowManagers.TChanges Changes, TCustomVisualRowManager RowManager);

		/// <summary>
		/// Each flag value is 1 shifted left by the ordinal of the matching TChange member, so the
		/// two enums must be kept in the same order.
		/// </summary>
		[Flags]
		[Serializable]
		[Borland.Delphi.TSetElementTypeAttribute(typeof(TSyncronizeVisualRowManagers.TChange))]
		public enum TChanges : byte
		{
			cDecimals = 1,
			cValueScale = 2,
			cShowSubRows = 4,
			cShowAccounts = 8,
		}
	}
}
