/*
 * Defines the shared types for HighEdit view messages: a one-byte command enum, a packed record of
 * field and section counts, and an event object that pairs a command with an optional model and
 * data payload. Each type's static constructor runs the HighEditTypes unit class constructor,
 * which in turn runs the Borland.Delphi System unit's class constructor and then Initialize.
 * THighEditViewEvent forwards its object-style members to TObjectHelper. Its nested EventMetaclass
 * offers a virtual Create that builds events.
 */
using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

namespace HighEditTypes
{
    /// <summary>
    /// Stored in one byte. The members take the implicit values 0, 1 and 2 in declaration order, so
    /// reordering them changes the stored numbers.
    /// </summary>
    [TUnitNameAttribute("HighEditTypes")]
    public enum THighEditViewCommand : byte
    {
        hevcFieldValuesUpdated,
        hevcInsertText,
        hevcSave,
    }

    /// <summary>
    /// Sequential layout with Pack = 1 fixes the field order and adds no padding. The record is two
    /// UInt16 counts in 4 bytes: NrOfFields at offset 0 and NrOfSections at offset 2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [TUnitNameAttribute("HighEditTypes")]
    public struct TNrOfHEFieldsRec
    {
        public System.UInt16 NrOfFields;
        public System.UInt16 NrOfSections;

        /// <summary>
        /// Runs the HighEditTypes unit class constructor when this struct's own class constructor
        /// runs.
        /// </summary>
        static TNrOfHEFieldsRec()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HighEditTypes.Units.HighEditTypes).TypeHandle);
        }
    }

    /// <summary>
    /// Model and Data are untyped object fields, so consumers must cast them and handle null. The
    /// constructor stores null for either one when it is omitted.
    /// </summary>
    [TUnitNameAttribute("HighEditTypes")]
    public class THighEditViewEvent
    {
        public THighEditViewCommand Command;
        public object Model;
        public object Data;
        public THighEditViewEvent(THighEditViewCommand aCommand, [DefaultParameterValue(null)] object aModel, [DefaultParameterValue(null)] object aData)
        {
            this.Command = aCommand;
            this.Model = aModel;
            this.Data = aData;
        }
        static THighEditViewEvent()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HighEditTypes.Units.HighEditTypes).TypeHandle);
        }
        /// <summary>
        /// This and the members below delegate to TObjectHelper. The static ones take an
        /// EventMetaclass as Self instead of an instance.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        [return: TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        [TMethod(4u)]
        public static string ClassName(THighEditViewEvent.EventMetaclass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static bool ClassNameIs(THighEditViewEvent.EventMetaclass Self, [In()] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        [return: TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(THighEditViewEvent.EventMetaclass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        [TMethod(4u)]
        public static System.Type ClassInfo(THighEditViewEvent.EventMetaclass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static bool InheritsFrom(THighEditViewEvent.EventMetaclass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(THighEditViewEvent.EventMetaclass Self, [In()] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(THighEditViewEvent.EventMetaclass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In()] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Its constructor records THighEditViewEvent's type handle in FInstanceTypeHandle, tying
        /// this metaclass to the event type.
        /// </summary>
        [ComVisibleAttribute(false), CLSCompliantAttribute(false)]
        public class EventMetaclass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            static HighEditTypes.THighEditViewEvent.EventMetaclass Instance;
            public EventMetaclass()
                : base()
            {
                this.FInstanceTypeHandle = typeof(HighEditTypes.THighEditViewEvent).TypeHandle;
            }
            /// <summary>
            /// Creates the single shared Instance, then runs THighEditViewEvent's class
            /// constructor, which in turn runs the unit class constructor.
            /// </summary>
            static EventMetaclass()
            {
                HighEditTypes.THighEditViewEvent.EventMetaclass.Instance = new THighEditViewEvent.EventMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HighEditTypes.THighEditViewEvent).TypeHandle);
            }
            /// <summary>
            /// Being virtual, this can be overridden in a derived metaclass. The result is typed as
            /// object, so callers must cast it back to THighEditViewEvent.
            /// </summary>
            public virtual object Create(THighEditViewCommand aCommand, [DefaultParameterValue(null)] object aModel, [DefaultParameterValue(null)] object aData)
            {
                HighEditTypes.THighEditViewEvent e = new THighEditViewEvent(aCommand, aModel, aData);
                return e;
            }
        }
    }
}
namespace HighEditTypes.Units
{
    public sealed class HighEditTypes
    {
        /// <summary>
        /// Runs this class's own constructor handle, then the System unit's class constructor, then
        /// Initialize, whose body is empty.
        /// </summary>
        static HighEditTypes()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HighEditTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }

        public static void Initialize()
        {
        }

        /// <summary>
        /// These are negative sbyte constants, so their values are copied into referring code at
        /// compile time, and changing them requires rebuilding that code.
        /// </summary>
        public const sbyte WPID_HEDToRTFDoc = -5;
        public const sbyte WPID_RTFToHEDDoc = -6;
    }
}
