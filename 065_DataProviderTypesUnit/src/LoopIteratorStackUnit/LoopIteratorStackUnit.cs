using System;
using Borland.Delphi.Units;
using LoopIteratorInterfaceUnit;

namespace LoopIteratorStackUnit
{
#if UNIT_CLASS_REPEAT // repeat of Units/LoopIteratorStackUnit.cs (built)
    namespace Units
    {
        [Borland.Delphi.TUnitNameAttribute(@"LoopIteratorStackUnit")]
        public static class LoopIteratorStackUnit
        {
            static LoopIteratorStackUnit()
            {
            }
        }
    } // namespace Units
#endif

    [Borland.Delphi.TUnitNameAttribute(@"LoopIteratorStackUnit")]
    public partial class TLoopIteratorStack : IDisposable
    {
        protected internal bool Disposed_ = false;

        internal Borland.Vcl.IInterfaceList FList;


        public TLoopIteratorStack()
        {
            FList = new Borland.Vcl.TInterfaceList();
        }

        /// <summary>
        /// Only drops the reference to the list; the iterators in it are not released here. The
        /// stack cannot be used after disposal.
        /// </summary>
        public virtual void Dispose()
        {
            if (!(Disposed_))
            {
                FList = null;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// The new iterator goes to the end of the list, and the end is the top of the stack.
        /// </summary>
        public void push(ILoopIterator LoopIterator)
        {
            FList.Add(LoopIterator);
        }

        /// <summary>
        /// peek runs first, so popping an empty stack throws before anything is deleted.
        /// </summary>
        public ILoopIterator pop()
        {
            ILoopIterator result = peek();
            // Count - 1 is the same top index that peek just read, so the item removed is the one
            // returned.
            FList.Delete(Count - 1);
            return result;
        }

        /// <summary>
        /// Returns the top without removing it. Throws on an empty stack instead of returning null,
        /// so callers should check Count first.
        /// </summary>
        public ILoopIterator peek()
        {
            ILoopIterator result;
            if (FList.GetCount() != 0)
            {
                result = this[FList.GetCount() - 1];
            }
            else
            {
                // The message names a different class from this one; search for this exact text
                // when tracing the error.
                throw new System.Exception("TAddressLoopIteratorStack.Peek error");
            }

            return result;
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public ILoopIterator this[int I]
        {
            get
            {
                // No range check here; an index outside 0..Count-1 fails inside the list.
                return (ILoopIterator)(FList.Get(I));
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get
            {
                return FList.GetCount();
            }
        }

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
        public static string ClassName(MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaClass Self, [System.Runtime.InteropServices.In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static Type ClassInfo(MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TLoopIteratorStack()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.LoopIteratorStackUnit).TypeHandle);
        }
    }
} // namespace LoopIteratorStackUnit
