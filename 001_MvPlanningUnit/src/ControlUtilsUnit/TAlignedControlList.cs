/*
 * Collects the child controls of one parent that share a given alignment and keeps them sorted by
 * the position of their leading edge. RememberOrder clears the list, scans the parent's controls
 * and adds each match with its position. The Sort comparer orders the list. RestoreOder reads the
 * parent and alignment that RememberOrder stored, so RememberOrder must run first. Dispose frees
 * the list.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace ControlUtilsUnit {
    [TUnitName("ControlUtilsUnit")]
    public partial class TAlignedControlList : System.IDisposable {
        /// <summary>
        /// Parent whose controls were scanned. It is null until RememberOrder sets it.
        /// </summary>
        internal TWinControl FParentControl;
        internal TAlign FAlign;
        internal SortedObjectListUnit.TSortedObjectList FList;
        protected internal bool Disposed_;

        /// <summary>
        /// Compares the two positions instead of subtracting them, so no difference can overflow.
        /// Equal positions give 0, so controls on the same edge compare as equal.
        /// </summary>
        internal int Sort(object Obj1, object Obj2) {
            TAlignedControl ControlRecord1 = ((TAlignedControl)(Obj1));
            TAlignedControl ControlRecord2 = ((TAlignedControl)(Obj2));
            if (ControlRecord1.Position < ControlRecord2.Position)
                return -1;
            else
                if (ControlRecord1.Position > ControlRecord2.Position)
                    return 1;
                else
                    return 0;
        }

        public TAlignedControlList() {
            FParentControl = null;
            // The list is built with Sort as its comparer, so entries stay ordered by Position.
            // The lowest edge comes first.
            FList = new SortedObjectListUnit.TSortedObjectList(Sort);
        }

        public virtual void Dispose() {
            // The flag makes a second Dispose call a no-op, so the list is not freed twice.
            if (!Disposed_) {
                FList.Free();
                Disposed_ = true;
            }
        }

        public void RememberOrder(TWinControl ParentControl, TAlign Align) {
            FParentControl = ParentControl;
            FAlign = Align;
            // Clearing first means calling again with another parent or alignment replaces the old
            // entries instead of adding to them.
            FList.Clear();
            int I;
            I = 0;
            TControl Control;
            // With no child controls the bound is -1 and the loop body never runs, which leaves
            // the list empty.
            int stop__1 = ParentControl.ControlCount - 1;
            for (I = 0; I <= stop__1; I++) {
                Control = ParentControl.get_Controls(I);
                // Controls with another alignment are skipped. Matching alignments other than the
                // four cases below, such as alClient, add no entry either.
                if (Control.Align == Align) {
                    switch (Align) {
                        case TAlign.alTop:
                            FList.Add(new TAlignedControl(Control, Control.Top));
                            break;
                        case TAlign.alBottom:
                            // Bottom-aligned controls use their lower edge. For example, Top 10
                            // and Height 30 give Position 40.
                            FList.Add(new TAlignedControl(Control, Control.Top + Control.Height));
                            break;
                        case TAlign.alLeft:
                            FList.Add(new TAlignedControl(Control, Control.Left));
                            break;
                        case TAlign.alRight:
                            // Right-aligned controls use their right edge. For example, Left 5 and
                            // Width 20 give Position 25.
                            FList.Add(new TAlignedControl(Control, Control.Left + Control.Width));
                            break;
                    }
                }
            }
        }

        public void RestoreOder() {
            TAlignedControlList TemporaryAlignedControlList;
            TemporaryAlignedControlList = new TAlignedControlList();
            // Uses the parent and alignment stored by the last RememberOrder, so it needs that
            // call to have run first with a parent that is not null.
            TemporaryAlignedControlList.RememberOrder(FParentControl, FAlign);
        }

        /// <summary>
        /// This method and the reflection-style members below pass the instance or metaclass on to
        /// TObjectHelper unchanged.
        /// </summary>
        public void Free() {
            TObjectHelper.Free(this);
        }
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        [TMethod(4u)]
        public static string ClassName(MetaClass Self) {
            return TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethod(4u)]
        public static System.Type ClassInfo(MetaClass Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static TAlignedControlList() {
            // Forces the unit class's static constructor to run before this type is used, so
            // unit-level setup happens first.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ControlUtilsUnit.Units.ControlUtilsUnit).TypeHandle);
        }
    }
}
