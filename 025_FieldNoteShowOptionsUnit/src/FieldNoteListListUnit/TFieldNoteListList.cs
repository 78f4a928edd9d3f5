/*
 * Keeps an ordered collection of note lists, each wrapped in an item that records whether the
 * collection is responsible for freeing that list. Callers add a list together with an ownership
 * flag, then read lists back by position or take them out by position or by reference. The wrapper
 * items live in a VCL object list, and Dispose frees that object list. The ownership flag only
 * matters when a wrapper's own Dispose runs: a flagged list is freed with it, and an unflagged one
 * stays with whoever created it.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.InteropServices;
using FieldNoteListUnit;

namespace FieldNoteListListUnit
{
    [TUnitName("FieldNoteListListUnit")]
    public partial class TFieldNoteListList : System.IDisposable
    {
        /// <summary>
        /// Holds TFieldNoteListListItem wrappers, not the lists themselves. The indexer and Remove
        /// cast each entry back to that type, so entries should only come in through Add.
        /// </summary>
        internal Borland.Vcl.TObjectList FList;
        /// <summary>
        /// Set by Dispose so that a second Dispose call does nothing.
        /// </summary>
        protected internal bool Disposed_;

        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get
            {
                // Counts wrappers, so a list added twice is counted twice.
                return FList.Count;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.CompilerServices.IndexerName("FieldNoteLists")]
        public FieldNoteListUnit.TFieldNoteList this[[In] int Index]
        {
            get
            {
                FieldNoteListUnit.TFieldNoteList result;
                // Unwraps the item at Index and returns its list. The range check on Index is left
                // to the object list.
                result = ((TFieldNoteListList.TFieldNoteListListItem)this.FList[Index]).List;
                return result;
            }
        }

        public TFieldNoteListList()
        {
            // The object list is created empty here and stays the only storage until Dispose frees
            // it.
            FList = new Borland.Vcl.TObjectList();
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // FreeAndNil needs a ref object, so the typed field is copied to a local, freed
                // and nulled there, then cast back. After this FList is null, so no member except
                // Dispose may be used on a disposed collection.
                object temp = FList;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref temp);
                FList = temp as Borland.Vcl.TObjectList;
                Disposed_ = true;
            }
        }

        public void Add(FieldNoteListUnit.TFieldNoteList FieldNoteList, bool DoFree)
        {
            // Each call adds a new wrapper, even for a list that is already present. Passing
            // DoFree true hands responsibility for freeing that list to its wrapper.
            this.FList.Add(new TFieldNoteListList.TFieldNoteListListItem(FieldNoteList, DoFree));
        }

        public void Delete(int Index)
        {
            this.FList.Delete(Index);
        }

        public int Remove(FieldNoteListUnit.TFieldNoteList FieldNoteList)
        {
            int result;
            // Stays -1 when no entry holds the given list; in that case nothing is removed.
            result = -1;
            for (int i = 0; i < this.FList.Count; i++)
            {
                // Compares by reference and stops at the first match. For entries [A, B, A],
                // Remove(A) returns 0 and leaves [B, A].
                if (((TFieldNoteListList.TFieldNoteListListItem)this.FList[i]).List == FieldNoteList)
                {
                    result = i;
                    // Deleting inside the loop is safe here only because the break follows at
                    // once, so the shifted indexes are never visited.
                    this.FList.Delete(i);
                    break;
                }
            }
            return result;
        }

        public void Clear()
        {
            this.FList.Clear();
        }

        public void Free()
        {
            // Free goes through the Delphi object helper, which ends in Dispose for this class.
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4u)]
        public static string ClassName(TFieldNoteListList.TMetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(TFieldNoteListList.TMetaClass Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TFieldNoteListList.TMetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(TFieldNoteListList.TMetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(TFieldNoteListList.TMetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TFieldNoteListList.TMetaClass Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(TFieldNoteListList.TMetaClass Self, System.Reflection.MemberInfo ACode)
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


        static TFieldNoteListList()
        {
            // Forces the unit's class constructor to run before this class is first used, so
            // unit-level initialization is always done first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FieldNoteListListUnit.Units.FieldNoteListListUnit).TypeHandle);
        }
        
        internal partial class TFieldNoteListListItem : System.IDisposable
        {
            /// <summary>
            /// The wrapped list. It is freed in Dispose only when DoFree is set.
            /// </summary>
            public FieldNoteListUnit.TFieldNoteList List;
            /// <summary>
            /// True when this wrapper, not the caller, is responsible for freeing List.
            /// </summary>
            public bool DoFree;
            protected internal bool Disposed_;

            public TFieldNoteListListItem(FieldNoteListUnit.TFieldNoteList aList, bool aDoFree)
            {
                List = aList;
                DoFree = aDoFree;
            }

            public virtual void Dispose()
            {
                if (!Disposed_)
                {
                    if (DoFree)
                    {
                        // Lists added with DoFree false survive the wrapper and remain the
                        // caller's to free.
                        List.Free();
                    }
                    // Marked after the optional free, so a repeated Dispose never frees List a
                    // second time.
                    Disposed_ = true;
                }
            }

            public void Free()
            {
                Borland.Delphi.TObjectHelper.Free(this);
            }

            [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
            public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
            {
                return Borland.Delphi.TObjectHelper.ClassType(this);
            }

            [TMethodAttribute(4u)]
            public static string ClassName(TFieldNoteListList.TFieldNoteListListItem.TMetaClass Self)
            {
                return Borland.Delphi.TObjectHelper.ClassName(Self);
            }

            [TMethodAttribute(4u)]
            public static bool ClassNameIs(TFieldNoteListList.TFieldNoteListListItem.TMetaClass Self, [In] string Name)
            {
                return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
            }

            [TMethodAttribute(4u)]
            [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
            public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TFieldNoteListList.TFieldNoteListListItem.TMetaClass Self)
            {
                return Borland.Delphi.TObjectHelper.ClassParent(Self);
            }

            [TMethodAttribute(4u)]
            public static System.Type ClassInfo(TFieldNoteListList.TFieldNoteListListItem.TMetaClass Self)
            {
                return Borland.Delphi.TObjectHelper.ClassInfo(Self);
            }

            [TMethodAttribute(4u)]
            public static bool InheritsFrom(TFieldNoteListList.TFieldNoteListListItem.TMetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
            {
                return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
            }

            [TMethodAttribute(4u)]
            public static System.Reflection.MemberInfo MethodAddress(TFieldNoteListList.TFieldNoteListListItem.TMetaClass Self, [In] string AName)
            {
                return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
            }

            [TMethodAttribute(4u)]
            public static string MethodName(TFieldNoteListList.TFieldNoteListListItem.TMetaClass Self, System.Reflection.MemberInfo ACode)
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


            static TFieldNoteListListItem()
            {
                // Like the outer class, runs the unit's class constructor first so the nested type
                // never sees an uninitialized unit.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FieldNoteListListUnit.Units.FieldNoteListListUnit).TypeHandle);
            }
        }
    }
}
