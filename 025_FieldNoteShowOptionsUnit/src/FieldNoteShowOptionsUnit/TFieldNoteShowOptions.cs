/*
 * Carries the settings for displaying one note: its kind, a value, a transfer type, a flag saying
 * the sum was changed, and two print callbacks. The constructor takes the value as Currency and
 * stores it as a double, while the other settings have defaults. Each callback is kept in a single
 * field behind an event. Adding a handler replaces the previous one, and removing a handler clears
 * the field only if it is the current handler. The event accessors and the get_/set_ methods are
 * synchronized on the instance, but the plain properties are not.
 */
using Borland.Delphi;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using FieldNoteUnit;

namespace FieldNoteShowOptionsUnit
{
    [TUnitName("FieldNoteShowOptionsUnit")]
    public partial class TFieldNoteShowOptions
    {
        /// <summary>
        /// Not set by the constructor, so it starts false until SumModified is assigned.
        /// </summary>
        internal bool FSumModified;
        internal FieldNoteUnit.TPrintFieldNote FPrintFieldNote;
        internal TFieldNoteKind FKind;
        internal double FValue;
        internal FieldNotesTypes.TTransferType FTransferType;
        internal FieldNotesTypes.TPrintFieldNoteHeader FOnPrintFieldNoteHeader;

        /// <summary>
        /// Only the kind is required. The omitted callbacks are null, the value is 0 and the
        /// transfer type is ttTransfer.
        /// </summary>
        public TFieldNoteShowOptions(TFieldNoteKind aKind, FieldNoteUnit.TPrintFieldNote aPrintFieldNote = null, FieldNotesTypes.TPrintFieldNoteHeader aOnPrintFieldNoteHeader = null, Currency aValue = default(Currency), FieldNotesTypes.TTransferType aTransferType = FieldNotesTypes.TTransferType.ttTransfer)
        {
            FKind = aKind;
            FPrintFieldNote = aPrintFieldNote;
            FOnPrintFieldNoteHeader = aOnPrintFieldNoteHeader;
            // Currency is converted to double once here, and the Value property works in double
            // from then on; default(Currency) gives 0.0.
            FValue = (double)aValue;
            FTransferType = aTransferType;
        }

        [Browsable(false)]
        public TFieldNoteKind Kind
        {
            get
            {
                return FKind;
            }
            set
            {
                FKind = value;
            }
        }
        [Browsable(false)]
        public double Value
        {
            get
            {
                return FValue;
            }
            set
            {
                FValue = value;
            }
        }
        [Browsable(false)]
        public event FieldNoteUnit.TPrintFieldNote PrintFieldNote
        {
            // Synchronized locks on the instance, so concurrent add and remove calls on this event
            // are serialized.
            [MethodImpl( MethodImplOptions.Synchronized)]
            add
            {
                // Replaces rather than combines: after adding handlers h1 and then h2, only h2 is
                // stored.
                set_PrintFieldNote(value);
            }
            [MethodImpl( MethodImplOptions.Synchronized)]
            remove
            {
                // Uses delegate equality, so removing a handler that is not the current one leaves
                // the stored handler in place.
                if (FPrintFieldNote == value)
                {
                    set_PrintFieldNote(null);
                }
            }
        }

        [MethodImpl( MethodImplOptions.Synchronized)]
        public FieldNoteUnit.TPrintFieldNote get_PrintFieldNote()
        {
            // Reads the field under the same instance lock used by the event accessors.
            return FPrintFieldNote;
        }

        [MethodImpl( MethodImplOptions.Synchronized)]
        public void set_PrintFieldNote(FieldNoteUnit.TPrintFieldNote Value)
        {
            // Stores the handler directly, bypassing the event's matching check, and accepts null
            // to clear it.
            FPrintFieldNote = Value;
        }

        [Browsable(false)]
        public event FieldNotesTypes.TPrintFieldNoteHeader OnPrintFieldNoteHeader
        {
            [MethodImpl( MethodImplOptions.Synchronized)]
            add
            {
                set_OnPrintFieldNoteHeader(value);
            }
            [MethodImpl( MethodImplOptions.Synchronized)]
            remove
            {
                // Same rule as PrintFieldNote: the handler is cleared only when the one passed in
                // is the one stored.
                if (FOnPrintFieldNoteHeader == value)
                {
                    set_OnPrintFieldNoteHeader(null);
                }
            }
        }

        [MethodImpl( MethodImplOptions.Synchronized)]
        public FieldNotesTypes.TPrintFieldNoteHeader get_OnPrintFieldNoteHeader()
        {
            return FOnPrintFieldNoteHeader;
        }

        [MethodImpl( MethodImplOptions.Synchronized)]
        public void set_OnPrintFieldNoteHeader(FieldNotesTypes.TPrintFieldNoteHeader Value)
        {
            // Direct setter used by both event accessors; null clears the callback.
            FOnPrintFieldNoteHeader = Value;
        }

        [Browsable(false)]
        public bool SumModified
        {
            get
            {
                return FSumModified;
            }
            set
            {
                FSumModified = value;
            }
        }

        [Browsable(false)]
        public FieldNotesTypes.TTransferType TransferType
        {
            get
            {
                // Defaults to ttTransfer unless the constructor or this setter supplies another
                // value.
                return FTransferType;
            }
            set
            {
                FTransferType = value;
            }
        }

        public void Free()
        {
            // Releases the options through the Delphi object helper; TFieldNoteList.Show calls
            // this in a finally block.
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4u)]
        public static string ClassName(TFieldNoteShowOptions.TMetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(TFieldNoteShowOptions.TMetaClass Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TFieldNoteShowOptions.TMetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(TFieldNoteShowOptions.TMetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(TFieldNoteShowOptions.TMetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TFieldNoteShowOptions.TMetaClass Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(TFieldNoteShowOptions.TMetaClass Self, System.Reflection.MemberInfo ACode)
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


        static TFieldNoteShowOptions()
        {
            // Runs the unit's class constructor before this type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FieldNoteShowOptionsUnit.Units.FieldNoteShowOptionsUnit).TypeHandle);
        }
    }
}
