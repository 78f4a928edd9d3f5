/*
 * Abstract base for a list of notes held as interface references; subclasses decide how to save
 * and how to build display options. Show is the main path: the notes manager displays a note, and
 * the result decides what happens next. An accepted note that is now empty is removed, a value
 * from the options may be written back, and the list is saved. A rejected new note is taken out
 * again. Add makes the list each note's owner, and clearing AnythingChanged clears the flag on
 * every note as well.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using FieldNoteUnit;
using FieldNoteShowOptionsUnit;
using FieldNotesManagerUnit;

namespace FieldNoteListUnit
{
    [TUnitName("FieldNoteListUnit")]
    public abstract partial class TFieldNoteList : System.IDisposable
    {
        /// <summary>
        /// Interface list holding IFieldNote references; entries are cast back to IFieldNote when
        /// read.
        /// </summary>
        internal Borland.Vcl.IInterfaceList FList;
        /// <summary>
        /// List-level change flag. The setter pushes a false value down to every note.
        /// </summary>
        internal bool FAnythingChanged;
        protected internal bool Disposed_;

        [Browsable(false)]
        public int Count
        {
            get
            {
                return FList.GetCount();
            }
        }
        
        [Browsable(false)]
        [System.Runtime.CompilerServices.IndexerName("FieldNotes")]
        public FieldNoteUnit.IFieldNote this[[In] int Index]
        {
            get
            {
                return (FieldNoteUnit.IFieldNote)this.FList.Get(Index);
            }
            [param: In]
            set
            {
                FList.Put(Index, value);
            }
        }
        
        [Browsable(false)]
        public bool AnythingChanged
        {
            [param: In]
            set
            {
                FAnythingChanged = value;
                // Only clearing spreads to the notes. With three notes, setting false resets all
                // three notes' flags, while setting true marks just the list and leaves the notes
                // as they are.
                if (!FAnythingChanged)
                {
                    int i = default(int);
                    int __ENDVAR0__ = Count - 1;
                    for (i = 0; i <= __ENDVAR0__; i++)
                    {
                        this[i].AnythingChanged = false;
                    }
                }
            }
            get
            {
                return FAnythingChanged;
            }
        }
        
        /// <summary>
        /// Returns the list object itself as an object.
        /// </summary>
        public object GetInstance()
        {
            return this;
        }

        public void Add(FieldNoteUnit.IFieldNote FieldNote)
        {
            FList.Add(FieldNote);
            // The owner is set after insertion, so the note is already counted when SetOwner runs.
            FieldNote.SetOwner(this);
        }

        public void Delete(int Index)
        {
            // Delete goes through the virtual Remove, so a subclass override also sees removals
            // made by position.
            Remove((FieldNoteUnit.IFieldNote)FList.Get(Index));
        }

        public virtual void Remove(FieldNoteUnit.IFieldNote FieldNote)
        {
            // Removes the first entry equal to the given note; a note that is not in the list
            // leaves it unchanged.
            FList.Remove(FieldNote);
        }

        public void Clear()
        {
            FList.Clear();
        }

        public virtual void Devastate(FieldNoteUnit.IFieldNote FieldNote)
        {
            // Order matters here: the note is emptied, then removed, then the list is saved, so
            // the saved state no longer contains it.
            FieldNote.Empty();
            Remove(FieldNote);
            Save();
        }

        public void Show(FieldNoteUnit.IFieldNote FieldNote, FieldNoteShowOptionsUnit.TFieldNoteShowOptions ShowOptions, bool NewNote)
        {
            if (FieldNote != null)
            {
                // A true result from the manager counts as an accepted edit; false counts as
                // cancelled.
                if (TFieldNotesManager.ShowFieldNote(FieldNote, ShowOptions))
                {
                    if (FieldNote.IsEmpty())
                    {
                        Devastate(FieldNote);
                    }
                    else
                        if (ShowOptions.SumModified || ShowOptions.Kind == FieldNoteShowOptionsUnit.TFieldNoteKind.fnkNumeric && ShowOptions.Value == (double)0.0f)
                    {
                        FieldNote.SetFieldValue(ShowOptions.Value);
                    }
                    // Runs after every accepted edit, whether or not a value was written back.
                    Save();
                }
                else
                    if (NewNote)
                {
                    // Only a cancelled new note is dropped; a cancelled existing note stays in the
                    // list unchanged.
                    Remove(FieldNote);
                }
            }
        }

        public void Show(FieldNoteUnit.IFieldNote FieldNote, FieldNoteUnit.TPrintFieldNote PrintFieldNote, FieldNotesTypes.TPrintFieldNoteHeader OnPrintFieldNoteHeader, bool NewNote)
        {
            if (FieldNote != null)
            {
                // The subclass builds the options; a null note skips both creating them and
                // freeing them.
                FieldNoteShowOptionsUnit.TFieldNoteShowOptions ShowOptions = CreateShowOptions(FieldNote, PrintFieldNote, OnPrintFieldNoteHeader);
                try
                {
                    Show(FieldNote, ShowOptions, NewNote);
                }
                finally
                {
                    // Options are freed in finally, so they are released even if showing or saving
                    // throws.
                    ShowOptions.Free();
                }

            }
        }

        /// <summary>
        /// Passes the year change on to every note in the current order; subclasses may override it
        /// to do more.
        /// </summary>
        public virtual void NewYear()
        {
            int i = default(int);
            int __ENDVAR0__ = Count - 1;
            for (i = 0; i <= __ENDVAR0__; i++)
            {
                this[i].NewYear();
            }
        }

        /// <summary>
        /// Persists the list. Devastate and Show both call it after changing a note.
        /// </summary>
        public abstract void Save();

        /// <summary>
        /// Builds the options used by the second Show overload, which frees them when done.
        /// </summary>
        public abstract FieldNoteShowOptionsUnit.TFieldNoteShowOptions CreateShowOptions(FieldNoteUnit.IFieldNote FieldNote, FieldNoteUnit.TPrintFieldNote PrintFieldNote, FieldNotesTypes.TPrintFieldNoteHeader OnPrintFieldNoteHeader);

        public TFieldNoteList()
        {
            FList = new Borland.Vcl.TInterfaceList();
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // Only drops the reference to the interface list; the notes are not handed
                // anything individually.
                FList = null;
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
        public static string ClassName(TFieldNoteList.TMetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(TFieldNoteList.TMetaClass Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TFieldNoteList.TMetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(TFieldNoteList.TMetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(TFieldNoteList.TMetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TFieldNoteList.TMetaClass Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(TFieldNoteList.TMetaClass Self, System.Reflection.MemberInfo ACode)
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


        static TFieldNoteList()
        {
            // Makes sure the unit's class constructor has run before this type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FieldNoteListUnit.Units.FieldNoteListUnit).TypeHandle);
        }
    }
}
