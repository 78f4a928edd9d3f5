/*
 * Collects TGetDataProviderEvent callbacks and calls them in turn. Add wraps each callback in a
 * TItem and appends it to an object list. GetDataProviders walks that list in insertion order and
 * passes the same data provider and language to every callback. Dispose frees the list, and since
 * a TObjectList owns its objects by default, the items go with it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;

namespace DGDStreamUnit
{
	[TUnitName("DGDStreamUnit")]
	public class TDataProviderEventList : IDisposable
	{
		static TDataProviderEventList()
		{
			// Runs the DGDStreamUnit class constructor before this type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(Units.DGDStreamUnit).TypeHandle);
		}

		/// <summary>
		/// A small object wrapper that lets a delegate be stored in an object list.
		/// </summary>
		internal class TItem
		{
			static TItem()
			{
				RuntimeHelpers.RunClassConstructor(typeof(Units.DGDStreamUnit).TypeHandle);
			}

			public TGetDataProviderEvent Event;
			public void Free()
			{
				TObjectHelper.Free(this);
			}
			#region VCL.NET Component Model Support

			public TClass ClassType()
			{
				return TObjectHelper.ClassType(this);
			}


			[TMethod(4u)]
			public static String ClassName(TClass Self)
			{
				return TObjectHelper.ClassName(Self);
			}


			[TMethod(4u)]
			public static Boolean ClassNameIs(TClass Self, [In] String Name)
			{
				return TObjectHelper.ClassNameIs(Self, Name);
			}


			[TMethod(4u)]
			public static TClass ClassParent(TClass Self)
			{
				return TObjectHelper.ClassParent(Self);
			}


			[TMethod(4u)]
			public static System.Type ClassInfo(TClass Self)
			{
				return TObjectHelper.ClassInfo(Self);
			}


			[TMethod(4u)]
			public static Boolean InheritsFrom(TClass Self, TClass AClass)
			{
				return TObjectHelper.InheritsFrom(Self, AClass);
			}


			[TMethod(4u)]
			public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] String AName)
			{
				return TObjectHelper.MethodAddress(Self, AName);
			}


			[TMethod(4u)]
			public static String MethodName(TClass Self, System.Reflection.MemberInfo ACode)
			{
				return TObjectHelper.MethodName(Self, ACode);
			}


			public Object FieldAddress([In] String AName)
			{
				return TObjectHelper.FieldAddress(this, AName);
			}


			public void Dispatch(ref Object Message)
			{
				TObjectHelper.Dispatch(this, ref Message);
			}
			#endregion
		}

		/// <summary>
		/// Holds TItem objects, which are freed together with the list.
		/// </summary>
		internal TObjectList /* TList<TItem> */ FList;
		public TDataProviderEventList()
		{
			FList = new TObjectList();
		}
		protected internal Boolean Disposed_;
		/// <summary>
		/// The Disposed_ flag makes a second Dispose call do nothing, so the list is freed once.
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
		/// The same callback can be added more than once and is then called once per entry.
		/// </summary>
		public void Add(TGetDataProviderEvent Event)
		{
			TItem Item = new TItem();
			Item.Event = Event;
			FList.Add(Item);
		}

		/// <summary>
		/// Nothing is returned; any effect comes from the callbacks themselves. With no entries
		/// Loop_Stop is -1 and no callback runs.
		/// </summary>
		public void GetDataProviders([In] DataProviderInterfaceUnit.IDataProvider DataProvider, UInt32 Language)
		{
			Int32 Loop_Stop = FList.Count - 1;
			for (Int32 Loop_Counter = 0; Loop_Counter <= Loop_Stop; Loop_Counter++)
			{
				// The cast holds because Add is the only place in this class that puts entries
				// into FList.
				TItem Item = (TItem)FList.get_Items(Loop_Counter);
				Item.Event(DataProvider, Language);
			}
		}
		#region VCL.NET Component Model Support

		/// <summary>
		/// Free and the members below hand Delphi-style object operations such as freeing, class
		/// queries and message dispatch to TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}


		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}


		[TMethod(4u)]
		public static String ClassName(TClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}


		[TMethod(4u)]
		public static Boolean ClassNameIs(TClass Self, [In] String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}


		[TMethod(4u)]
		public static TClass ClassParent(TClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}


		[TMethod(4u)]
		public static System.Type ClassInfo(TClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}


		[TMethod(4u)]
		public static Boolean InheritsFrom(TClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}


		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}


		[TMethod(4u)]
		public static String MethodName(TClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}


		public Object FieldAddress([In] String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}


		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion
	}
}
