/*
 * Keeps one shared TCSharpMultiCaster that holds a list of TCSharpApplicationEvents components and
 * forwards idle notifications to each of them in turn. GetInstance creates the shared object
 * lazily. Dispose frees the list and clears the shared reference, so the next GetInstance builds a
 * fresh object with an empty list. Most of the remaining members pass straight to TObjectHelper,
 * and the static constructor runs the unit's class constructor first.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Runtime.InteropServices;

namespace CSharpApplicationEventsUnit
{
    [TUnitNameAttribute("CSharpApplicationEventsUnit")]
    public partial class TCSharpMultiCaster : IDisposable
    {
        /// <summary>
        /// Set by GetInstance and cleared by Dispose. Null means no instance exists at the moment.
        /// </summary>
        internal static TCSharpMultiCaster FInstance;
        internal TComponentList FEventObjects;
        /// <summary>
        /// Makes Dispose do its cleanup at most once, even if it is called again.
        /// </summary>
        protected internal bool Disposed_;

        public static TCSharpMultiCaster GetInstance()
        {
            if (FInstance == null)
            {
                FInstance = new TCSharpMultiCaster();
            }
            return FInstance;
        }

        public TCSharpMultiCaster()
        {
            // The false argument keeps the list from owning its components, so they keep their own
            // lifetimes when the list is freed.
            FEventObjects = new TComponentList(false);
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FEventObjects.Free();
                FInstance = null;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Matches the EventHandler signature so that it can be attached to an idle event. Each
        /// item is cast to TCSharpApplicationEvents, so an item of any other type throws
        /// InvalidCastException.
        /// </summary>
        public void IdleDispatcher(object sender, EventArgs e)
        {
            // done starts true and is passed by ref, so each component sees and may change the
            // value left by the one before it.
            var done = true;
            // Count is read once before the loop, so a component added during dispatch is first
            // called on the next idle event.
            var lastIndex = FEventObjects.Count - 1;
            for (var i = 0; i <= lastIndex; i++)
            {
                ((TCSharpApplicationEvents)FEventObjects[i]).DoOnIdle(ref done);
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4u)]
        public static string ClassName(al Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(al Self,[In]string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(al Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static Type ClassInfo(al Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(al Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(al Self,[In]string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(al Self,System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In]string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the unit's class constructor to run before any member of this class is used.
        /// </summary>
        static TCSharpMultiCaster()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CSharpApplicationEventsUnit.Units.CSharpApplicationEventsUnit).TypeHandle);
        }
    }
}
