/*
 * Holds the fixed attributes of one message kind: its code, numeric id, whether a line number is
 * available, its type, its priority within that type and its event kind. The constructor sets
 * every field to a fixed default. Every other instance and static method forwards to
 * Borland.Delphi.TObjectHelper, which supplies the TObject-style members. The static constructor
 * runs the unit class's class constructor before the type is first used.
 */
namespace SieReaderMessagesUnit
{
    [Borland.Delphi.TUnitNameAttribute("SieReaderMessagesUnit")]
    public partial class TStaticMessageItem
    {
        public TSieMessageCode MessageCode;
        public int MessageId;
        public bool IsLineNumberAvailable;
        public TSieMessageType MessageType;
        /// <summary>
        /// Only meaningful relative to other items that share the same MessageType; the constructor
        /// leaves it at 0.
        /// </summary>
        public int PriorityWithinMessageType;
        public TSieMessageEvent Event;
        
        public TStaticMessageItem() 
        {
            // Each field gets an explicit default, so an item is fully defined before callers
            // overwrite the fields they need; the type starts as smtIgnore.
            MessageCode = TSieMessageCode.smcTempSlask;
            MessageId = 0;
            IsLineNumberAvailable = false;
            MessageType = TSieMessageType.smtIgnore;
            PriorityWithinMessageType = 0;
            Event = TSieMessageEvent.meInformation;
        }
        
        public void Free()
        {
            // The class defines no cleanup of its own, so releasing an item is left entirely to
            // the helper.
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// These class-level methods take Self as a TStaticMessageItem.bo value rather than an
        /// instance and hand it unchanged to the helper.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4U)]
        public static string ClassName(TStaticMessageItem.bo Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4U)]
        public static bool ClassNameIs(TStaticMessageItem.bo Self, [System.Runtime.InteropServices.In()] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Borland.Delphi.TMethodAttribute(4U)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TStaticMessageItem.bo Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4U)]
        public static System.Type ClassInfo(TStaticMessageItem.bo Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4U)]
        public static bool InheritsFrom(TStaticMessageItem.bo Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Borland.Delphi.TMethodAttribute(4U)]
        public static System.Reflection.MemberInfo MethodAddress(TStaticMessageItem.bo Self, [System.Runtime.InteropServices.In()] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Borland.Delphi.TMethodAttribute(4U)]
        public static string MethodName(TStaticMessageItem.bo Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// Message is passed by reference so the helper's handling can replace it and the caller
        /// sees the new value.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TStaticMessageItem()
        {
            // Forcing this class constructor means unit-level initialization has run before any
            // item is created or any static member here is called.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderMessagesUnit.Units.SieReaderMessagesUnit).TypeHandle);
        }
    }
}
