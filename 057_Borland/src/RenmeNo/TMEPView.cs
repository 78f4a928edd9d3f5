/*
 * Static helpers for views. Embed and Disembed attach a control to a container or detach it.
 * SetModel moves a view's observer registration from its old model to its new one. NotifyObservers
 * sends a command to each observer in an interface list. The remaining members forward to
 * TObjectHelper, and the class constructor initializes the RenmeNo unit.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DataModelTypes;
using DataModelTypes.Units;

namespace RenmeNo
{
    [TUnitName("RenmeNo")]
    public partial class TMEPView
    {
        /// <summary>
        /// Sets alClient alignment and the container's full size before assigning Parent. The view
        /// therefore arrives already sized, and only then is made visible.
        /// </summary>
        public static void Embed([In] TWinControl View, [In] TWinControl Container)
        {
            View.Align = TAlign.alClient;
            View.Top = 0;
            View.Left = 0;
            // For example, a 400x300 container gives the view Left 0, Top 0, Width 400 and Height
            // 300.
            View.Width = Container.Width;
            View.Height = Container.Height;
            View.Parent = Container;
            View.Visible = true;
        }

        /// <summary>
        /// Clears Parent before hiding. Embed can later reattach the same control to any container.
        /// </summary>
        public static void Disembed([In] TWinControl View)
        {
            View.Parent = null;
            View.Visible = false;
        }

        /// <summary>
        /// Either model may be null, or may not support IMEPModel, and that side is then skipped.
        /// If OldModel and NewModel are the same model, the view is removed and then added again,
        /// so it stays registered once.
        /// </summary>
        public static void SetModel([In] IMEPView View, [In] object OldModel, [In] object NewModel)
        {
            IMEPModel Model;
            object Found;

            if (OldModel != null)
            {
                // The Boolean result of Supports is not used. Found, cast with as, decides whether
                // a model was found.
                SysUtils.Supports(OldModel, typeof(IMEPModel).TypeHandle, out Found);
                Model = Found as IMEPModel;
                if (Model != null)
                {
                    Model.RemoveObserver(View);
                }
            }

            if (NewModel != null)
            {
                SysUtils.Supports(NewModel, typeof(IMEPModel).TypeHandle, out Found);
                Model = Found as IMEPModel;
                if (Model != null)
                {
                    // Registers the view with, as its description, the class name obtained for
                    // MetaClass.Instance.
                    Model.AddObserver(View, ClassName(MetaClass.Instance));
                }
            }
        }

        /// <summary>
        /// A null list sends nothing. Each item must be an IMEPViewObserver, or the cast throws.
        /// </summary>
        public static void NotifyObservers(IInterfaceList Observers, TMEPViewCommand Command, object Param)
        {
            if (Observers != null)
            {
                IMEPViewObserver Observer;
                int i;
                int Step;
                int stop;
                Step = 0;
                // Upper bound is count minus 1. An empty list gives -1, which fails the check
                // below, so the loop is skipped.
                stop = Observers.GetCount() - 1;
                i = Step;
                if (stop >= i)
                {
                    // Turns the inclusive bound into an exclusive one for the do-while loop. For a
                    // count of 3: stop 2 becomes 3, and i runs 0, 1, 2.
                    stop++;
                    do
                    {
                        Observer = (IMEPViewObserver)Observers.Get(i);
                        Observer.DoCommand(Command, Param);
                        i++;
                    } while (i != stop);
                }
            }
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

        [TMethod(4u)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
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

        /// <summary>
        /// Forces the RenmeNo unit's class constructor to run before TMEPView is first used.
        /// </summary>
        static TMEPView()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.RenmeNo).TypeHandle);
        }
    }
}
