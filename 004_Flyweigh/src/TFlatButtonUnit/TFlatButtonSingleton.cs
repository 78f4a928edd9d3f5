/*
 * Defers work for flat buttons until the application is idle. Buttons are queued with
 * RegisterForUpdate or dropped with Remove. A TApplicationEvents object created in the constructor
 * calls OnIdle, which drains the queue front to back and calls each button's IdleUpdates. Dispose
 * frees both the queue and the events object.
 */
namespace TFlatButtonUnit {
	using Borland.Delphi;
	using Borland.Vcl;
	using System;
	using System.Runtime.InteropServices;
	using System.Reflection;
	
internal partial class TFlatButtonSingleton: System.IDisposable
{
	/// <summary>
	/// Entries must be TFlatButton instances, since PerformUpdates casts each one. Duplicates are
	/// kept, so a button registered twice is updated twice.
	/// </summary>
	internal TList fUpdateList;
	internal TApplicationEvents fAppEvents;
	protected internal bool Disposed_;

	internal void PerformUpdates()
	{
		// Each entry is deleted before IdleUpdates runs. A button that registers again during its
		// own update is therefore appended and handled later in the same loop.
		while(fUpdateList.Count > 0) {
			TFlatButton Button = (TFlatButton)fUpdateList.get_Items(0);
			fUpdateList.Delete(0);
			Button.IdleUpdates();
		}
	}

	/// <summary>
	/// Done is left unchanged.
	/// </summary>
	internal void OnIdle(object Sender, ref bool Done)
	{
		PerformUpdates();
	}

	public TFlatButtonSingleton()
	{
		fUpdateList = new TList();
		fAppEvents = new TApplicationEvents(null);
		fAppEvents.OnIdle = OnIdle;
	}

	public virtual void Dispose()
	{
		if(!Disposed_) {
			fUpdateList.Free();
			fAppEvents.Free();
			Disposed_ = true;
		}
	}

	public void Add(object anObject)
	{
	}

	public void RegisterForUpdate(object anObject)
	{
		fUpdateList.Add(anObject);
	}

	public void Remove(object anObject)
	{
		// TList.Remove drops only the first matching entry, so a duplicate registration stays
		// queued.
		fUpdateList.Remove(anObject);
	}

	public void Free()
	{
		TObjectHelper.Free(this);
	}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
	public __na21253d601aa31a4612b438b ClassType()
	{
		return TObjectHelper.ClassType(this);
	}

		[TMethod(4)]
		public static string ClassName(MetaClass Self)
	{
		return TObjectHelper.ClassName(Self);
	}

		[TMethod(4)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
	{
		return TObjectHelper.ClassNameIs(Self, Name);
	}

		[TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
	{
		return TObjectHelper.ClassParent(Self);
	}

		[TMethod(4)]
		public static System.Type ClassInfo(MetaClass Self)
	{
		return TObjectHelper.ClassInfo(Self);
	}

		[TMethod(4)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
	{
		return TObjectHelper.InheritsFrom(Self, AClass);
	}

		[TMethod(4)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
	{
		return TObjectHelper.MethodAddress(Self, AName);
	}

		[TMethod(4)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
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
}
}
