namespace HostFormUnit
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;

	[TUnitName("HostFormUnit")]
	public enum TTabDirection : byte
	{ 
		tdForward,
		tdBackward
	}
	
	[TUnitName("HostFormUnit")]
	public delegate void TOnTabOut(TTabDirection TabDirection);

	
	[TUnitName("HostFormUnit")]
	public partial class THostForm : TForm 
	{
		internal TOnTabOut FOnTabOut;
		
		[MessageMethod(0xB005)]
		public virtual void CMDialogKey(ref TWMKey Message)
		{
			// Without an OnTabOut handler, Tab keeps the normal behavior and wraps inside the
			// form.
			if (this.FOnTabOut != null && (Message.CharCode == 9)) 
			{
				TList list;
				TTabDirection TabDirection;
				// GetKeyState sets the high bit (a negative short) while the key is down, so a
				// non-negative value for key 16 means Shift is up and Tab moves forward.
				bool Forward = Borland.Vcl.Units.Windows.GetKeyState(16) >= 0;
				if (Forward) 
				{
					TabDirection = TTabDirection.tdForward;
				}
				else
				{
					TabDirection = TTabDirection.tdBackward;
				}
				list = new TList();
				this.GetTabOrderList(list);
				// Focus leaves only when Tab would wrap: forward from the last control in tab
				// order or backward from the first. Anywhere else, normal dialog-key handling
				// moves focus inside the form.
				if ((Forward && object.Equals(this.ActiveControl, list.Last())) || (!Forward && object.Equals(this.ActiveControl, list.First())))
				{
					// A nonzero result marks the dialog key as handled, so the base form does not
					// also cycle focus after the host has taken it.
					Message.Result = (IntPtr)1;
					this.FOnTabOut(TabDirection);
				}
				else
				{
					base.CMDialogKey(ref Message);
				}
				// The list is freed on both branches, but an exception from the handler or the
				// base call skips it.
				list.Free();
			}
			else
			{
				base.CMDialogKey(ref Message);
			}
		}

		static THostForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::HostFormUnit.Units.HostFormUnit).TypeHandle);
		}

		public THostForm(global::System.ComponentModel.Component AOwner) : 
				base(AOwner)
		{
		}
		
		[TIdentifier("CreateNew")]
		public THostForm(global::System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)0)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Reserved) : 
				base(AOwner, Dummy, Reserved)
		{
		}
		
		public override void Destroy()
		{
			// This guard makes Destroy idempotent, so a second call does not run the base teardown
			// again.
			if (!this.Disposed_) 
			{
				base.Destroy();
				this.Disposed_ = true;
			}
		}
		
		/// <summary>
		/// The control is sized to this form before parenting and then client-aligned, so it fills
		/// the form. Setting ParentWindow last reparents the whole form into the foreign window
		/// before it is shown.
		/// </summary>
		public void EmbeddControl(TWinControl Ctrl, [Borland.Vcl.THandle] IntPtr aHandle)
		{
			Ctrl.BoundsRect = this.BoundsRect;
			Ctrl.Parent = this;
			Ctrl.Align = TAlign.alClient;
			this.ParentWindow = aHandle;
			this.Show();
		}
		
		/// <summary>
		/// Returns true when focus moved into this form from the given end of its tab order.
		/// </summary>
		public bool TabInto(TTabDirection TabDirection)
		{
			return global::HostFormUnit.Units.HostFormUnit.TabInto(this, TabDirection);
		}
		
		/// <summary>
		/// The wheel message is first offered to the application's message hook, addressed to the
		/// focused control, or to this form when nothing is focused. The base handler runs only if
		/// the hook leaves it unhandled.
		/// </summary>
		public override void MouseWheelHandler(ref TMessage Message)
		{
			bool Handled = false;
			tagMSG Msg = new tagMSG();
			if (Borland.Vcl.Units.Forms.Screen.ActiveControl != null)
			{
				Msg.hwnd = Borland.Vcl.Units.Forms.Screen.ActiveControl.Handle;
			}
			else
			{
				Msg.hwnd = this.Handle;
			}
			Msg.message = Message.Msg;
			Msg.wParam = Message.WParam;
			Msg.lParam = Message.LParam;
			// This calls Application.OnMessage directly with no null check, so an OnMessage
			// handler must be assigned before any wheel message arrives.
			Borland.Vcl.Units.Forms.Application.OnMessage(ref Msg, ref Handled);
			if (!Handled) 
			{
				base.MouseWheelHandler(ref Message);
			}
			else
			{
				Message.Result = Msg.hwnd;
			}
		}
		
		public void OnExitVclHost()
		{
			this.SetFocusedControl(this);
		}
		
		[Browsable(false)]
		public event TOnTabOut OnTabOut
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnTabOut(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Only the delegate currently stored is removed. Adding replaces any earlier
				// handler rather than combining it, so there is at most one subscriber.
				if (this.FOnTabOut == value)
				{
					this.set_OnTabOut(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnTabOut get_OnTabOut()
		{
			return this.FOnTabOut;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnTabOut(TOnTabOut Value)
		{
			this.FOnTabOut = Value;
		}
	}
}
namespace HostFormUnit
{
	namespace Units
	{
		using System.Runtime.CompilerServices;
		using Borland.Vcl;

		public sealed class HostFormUnit
		{
			static HostFormUnit()
			{
				RuntimeHelpers.RunClassConstructor(typeof(HostFormUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
				_FinitReferenceData();
			}
			
			internal static bool TabInto(TWinControl C, TTabDirection TabDirection)
			{
				TList list;
				bool Result = true;
				TWinControl winControl;
				list = new TList();
				if ((C is TFrame)) 
				{
					((TFrame)C).GetTabOrderList(list);
				}
				else if ((C is TForm)) 
				{
					((TForm)C).GetTabOrderList(list);
				}
				// A container that is neither a form nor a frame, or one with no tab stops, gives
				// an empty list and returns false.
				if ((list.Count > 0)) 
				{
					// This takes controls from the chosen end of the tab order until one can take
					// focus or the list runs out. If none can take focus, the last one removed is
					// still checked below.
					do 
					{
						if ((TabDirection == TTabDirection.tdForward)) 
						{
							winControl = (TWinControl)list.First();
						}
						else
						{
							winControl = (TWinControl)list.Last();
						}
						list.Remove(winControl);
					}
					while (!winControl.CanFocus() && list.Count != 0);
					// Nested forms and frames are entered recursively, so focus lands on their
					// first or last focusable control rather than on the container itself.
					if ((winControl is TForm) || winControl is TFrame) 
					{
						Result = TabInto(winControl, TabDirection);
					}
					else if (winControl.CanFocus()) 
					{
						winControl.SetFocus();
					}
					else
					{
						// False tells the caller that focus did not move, so it can pass Tab on to
						// the next element outside.
						Result = false;
					}
				}
				else
				{
					Result = false;
				}
				list.Free();
				return Result;
			}
			
			public static void _FinitReferenceData()
			{
			}
		}
	}
}
namespace DispatchReplacementUnit
{
	using System;
	using System.Collections;
	using System.Reflection;

	
	namespace Units
	{
	
		using System.Runtime.CompilerServices;

		public sealed class DispatchReplacementUnit
		{
			internal static Hashtable MethodMaps;
			
			static DispatchReplacementUnit()
			{
				RuntimeHelpers.RunClassConstructor(typeof(DispatchReplacementUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				_FinitReferenceData();
			}
			
			internal static void PreserveStackTrace(Exception E)
			{
				// This uses the non-public InternalPreserveStackTrace method found on Exception.
				// If it is absent, GetMethod returns null and the Invoke call throws.
				MethodInfo preserveStackTrace = E.GetType().GetMethod("InternalPreserveStackTrace", BindingFlags.Instance | BindingFlags.NonPublic);
				preserveStackTrace.Invoke(E, null);
			}
			
			internal static int GetMessageID(object Obj)
			{
				// The message ID is taken from the first public field of the message object. This
				// relies on GetFields order and on that field being an int; an object with no
				// public fields throws here.
				FieldInfo field = Obj.GetType().GetFields()[0];
				return (int)field.GetValue(Obj);
			}
			
			public static void DispatchReplacement(object Self, ref object Message)
			{
				object messageObj = Message;
				int messageId = GetMessageID(messageObj);
				Type selfType = Self.GetType();
				object[] args = new object[1];
				MethodInfo defaultMethodInfo = null;
				// This walks from the runtime type up through its base types, so the most derived
				// handler for an ID wins. Only the first DefaultHandler found on the way is kept
				// as the fallback.
				while (selfType != null)
				{
					// The per-type maps are built lazily and cached by type handle. The Hashtable
					// is used without locking.
					if (MethodMaps == null)
						MethodMaps = new Hashtable();
					TMethodMap methodMap = (TMethodMap)MethodMaps[selfType.TypeHandle];
					if (methodMap == null)
					{
						methodMap = new TMethodMap(selfType);
						MethodMaps[selfType.TypeHandle] = methodMap;
					}
					MethodInfo methodInfo = methodMap[messageId];
					if (methodInfo != null)
					{
						Type paramType = methodInfo.GetParameters()[0].ParameterType;
						if (paramType.IsByRef)
							paramType = paramType.GetElementType();
						bool msgChanged = false;
						// A message of another type is converted for the call. Because the
						// converted copy is a different object, changes the handler makes to it
						// are not copied back into Message.
						if (paramType.IsInstanceOfType(messageObj))
						{
							args[0] = messageObj;
						}
						else
						{
							msgChanged = true;
							args[0] = Convert.ChangeType(messageObj, paramType, System.Globalization.NumberFormatInfo.InvariantInfo);
						}
						try
						{
							methodInfo.Invoke(Self, args);
						}
						catch (Exception Ex)
						{
							Exception e = Ex;
							// Reflection wraps handler exceptions in TargetInvocationException, so
							// this unwraps them to rethrow the exception the handler actually
							// raised. The original stack trace is kept before the throw resets it.
							while ((e is TargetInvocationException) && (((TargetInvocationException)e).InnerException != null))
								e = ((TargetInvocationException)e).InnerException;
							PreserveStackTrace(e);
							throw e;
						}
						if (!msgChanged)
						{
							Message = args[0];
						}
						return;
					}
					if (defaultMethodInfo == null)
						defaultMethodInfo = methodMap.Default;
					selfType = selfType.BaseType;
				}
				if (defaultMethodInfo != null)
				{
					args[0] = messageObj;
					try
					{
						defaultMethodInfo.Invoke(Self, args);
					}
					catch (Exception Ex)
					{
						Exception e = Ex;
						while ((e is TargetInvocationException) && (((TargetInvocationException)e).InnerException != null))
							e = ((TargetInvocationException)e).InnerException;
						PreserveStackTrace(e);
						throw e;
					}
					Message = args[0];
				}
			}
			
			public static void _FinitReferenceData()
			{
			}
		}
	}
}
namespace DispatchReplacementUnit
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;
	using Borland.Delphi;
	
	internal class TMethodMap
	{
		internal Hashtable FMethods;
		internal MethodInfo FDefault;
		internal MethodInfo GetItems(int Index)
		{
			return (MethodInfo)this.FMethods[Index];
		}
		
		[ReflectionPermission(SecurityAction.Assert, MemberAccess=true, TypeInformation=true)]
		public TMethodMap(System.Type ClassType)
		{
			this.FMethods = new Hashtable();
			MethodInfo[] methods = ClassType.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			foreach (MethodInfo m in methods)
			{
				object[] attributes = m.GetCustomAttributes(typeof(MessageMethodAttribute), false);
				// Only single-parameter methods are registered. If two methods claim the same ID,
				// the one enumerated last replaces the earlier one.
				if (attributes.Length > 0 && m.GetParameters().Length == 1)
				{
					foreach (object attribute in attributes)
					{
						this.FMethods[((MessageMethodAttribute)attribute).ID] = m;
					}
				}
			}
			// DefaultHandler counts only when it is public, declared on this type, and takes
			// exactly one parameter.
			this.FDefault = ClassType.GetMethod("DefaultHandler", BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public);
			if ((this.FDefault != null))
			{
				ParameterInfo[] parameters = this.FDefault.GetParameters();
				if ((((parameters != null) ? parameters.Length : 0) != 1))
				{
					this.FDefault = null;
				}
			}
		}
		
		[Browsable(false)]
		[IndexerName("Items")]
		public MethodInfo this[int Index]
		{
			get 
			{
				return this.GetItems(Index);
			}
		}
		
		[Browsable(false)]
		public MethodInfo Default
		{
			get 
			{
				return this.FDefault;
			}
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TMethodMap()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DispatchReplacementUnit.Units.DispatchReplacementUnit).TypeHandle);
		}
	}
}
#if WIN32_UNIT_REPEAT // repeat of 004_Flyweigh/src/Borland/Vcl/Units/Windows.cs
namespace Borland.Vcl.Units
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;

	internal sealed class Windows
	{
		static Windows()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			_FinitReferenceData();
		}
		
		[DllImport("user32.dll", EntryPoint="GetKeyState", ExactSpelling=false, PreserveSig=true, SetLastError=true, CharSet=CharSet.Ansi)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern short GetKeyState(int nVirtKey);
		
		internal static void _FinitReferenceData()
		{
		}
	}
}
#endif
