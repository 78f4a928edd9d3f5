/*
 * Declares the shared vocabulary of the query guide manager: a byte enum for the four item kinds,
 * a byte enum for update events, and three delegate types for update notifications, for finding
 * the parent Delf item of a form address and for supplying an extra display name for a form.
 * TOnGetCaseParent hands back its answer through the ref DelfItem parameter, while
 * TOnGetAdditionalFormName returns a string. The QueryGuideManagerUnit class holds three resource
 * key constants and, in its static constructor, forces initialization of the units it depends on
 * before an empty InitializeUnit hook. Four small internal structs each carry only a found flag.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using CYVEVIAEventUnit.Units;
using CYVEVIAModelUnit.Units;
using ValsaRen.Units;
using PelviZo.Units;
using CYVEVIAStorageUnitManagerComponentUnit.Units;
using DelfAddressUnit.Units;
using DelfInterfaceUnit.Units;
using DelfModelManagerComponentUnit.Units;
using DelfTypesUnit.Units;
using DelfModelUnit.Units;
using DataModelTypes.Units;
using IxroRex.Units;
using DelfFormsUnit.Units;//19/01/2016
using ContentManagerUnit.Units; //22/01/2016
using TalnoVan.Units;
using DelfPackageDataUnit.Units;
using DelfModelManagerUnit.Units;
using CYVEVIAMessagesUnit.Units; //25/01/2016
using QueryEventUnit.Units; //28/01/2016
using FileStorageUnit.Units; //28/01/2016
using TorvaVio.Units; //29/01/2016
namespace QueryGuideManagerUnit.Units
{
    /// <summary>
    /// QueryGuideManagerUnit
    /// </summary>
    
    public sealed class QueryGuideManagerUnit
    {
        
        /// <summary>
        /// Each value is the unit name and the constant's own name joined by a colon; renaming a
        /// constant without editing its string makes the two disagree.
        /// </summary>
        [TResourceKeyString()]
        public const string cForm = "QueryGuideManagerUnit:cForm";

        [TResourceKeyString()]
        public const string cWordProcessor = "QueryGuideManagerUnit:cWordProcessor";

        [TResourceKeyString()]
        public const string cUntitled = "QueryGuideManagerUnit:cUntitled";
        /// <summary>
        /// Runs the static constructors of 26 dependency units, System first, each at most once, so
        /// that the types used by this unit are initialized before InitializeUnit.
        /// </summary>
        static QueryGuideManagerUnit()
        {
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAEventUnit.Units.CYVEVIAEventUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ValsaRen.Units.ValsaRen).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAStorageUnitManagerComponentUnit.Units.CYVEVIAStorageUnitManagerComponentUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerComponentUnit.Units.DelfModelManagerComponentUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfModelUnit.Units.DelfModelUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxroRex.Units.IxroRex).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfFormsUnit.Units.DelfFormsUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ContentManagerUnit.Units.ContentManagerUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TalnoVan.Units.TalnoVan).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfPackageDataUnit.Units.DelfPackageDataUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerUnit.Units.DelfModelManagerUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(QueryEventUnit.Units.QueryEventUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileStorageUnit.Units.FileStorageUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TorvaVio.Units.TorvaVio).TypeHandle);
            InitializeUnit();
        }
        /// <summary>
        /// Empty hook that runs last in the static constructor; a direct first call runs it twice,
        /// once from the static constructor and once from the call itself.
        /// </summary>
        public static void InitializeUnit()
        {
        }
        [StructLayout(LayoutKind.Sequential)]
        private struct TypeReferences
        {
            
#pragma warning disable 0414
            /// <summary>
            /// An enum field defaults to its zero member, aoitStorageUnit here and evNone below.
            /// </summary>
            public TAOItemType TAOItemType;
#pragma warning restore 0414
            
#pragma warning disable 0414
            public TAOEventType TAOEventType;
#pragma warning restore 0414
            
#pragma warning disable 0414
            /// <summary>
            /// Delegate-typed fields such as this one default to null.
            /// </summary>
            public TAOUpdateEvent TAOUpdateEvent;
#pragma warning restore 0414
            
#pragma warning disable 0414
            public TOnGetCaseParent TOnGetCaseParent;
#pragma warning restore 0414
            
#pragma warning disable 0414
            public TOnGetAdditionalFormName TOnGetAdditionalFormName;
#pragma warning restore 0414
            
#pragma warning disable 0414
            public TQueryGuideItem TQueryGuideItem;
#pragma warning restore 0414
            
#pragma warning disable 0414
            public TQueryGuideStorageUnitItem TQueryGuideStorageUnitItem;
#pragma warning restore 0414
            
#pragma warning disable 0414
            public TQueryGuideDelfItem TQueryGuideDelfItem;
#pragma warning restore 0414
            
#pragma warning disable 0414
            public TQueryGuideWPItem TQueryGuideWPItem;
#pragma warning restore 0414
            
#pragma warning disable 0414
            public TQueryGuideVlmItem TQueryGuideVlmItem;
#pragma warning restore 0414
            
#pragma warning disable 0414
            public TQueryGuideManager TQueryGuideManager;
#pragma warning restore 0414
        }
        /// <summary>
        /// Static, so one copy exists per application domain; since it is never assigned, it always
        /// holds the all-default struct.
        /// </summary>
        private static TypeReferences typeReferences;
    }
}
namespace QueryGuideManagerUnit
{
    /// <summary>
    /// The four structs below share one shape, a single found flag that is false by default;
    /// LayoutKind.Auto lets the runtime order fields, and such structs cannot be marshaled to
    /// unmanaged code.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ItemLookupResult
    {
        public bool found;
    }
    [StructLayout(LayoutKind.Auto)]
    internal struct ItemSearchOutcome
    {
        public bool found;
    }
    [StructLayout(LayoutKind.Auto)]
    internal struct ItemMatchResult
    {
        public bool found;
    }
    [StructLayout(LayoutKind.Auto)]
    internal struct ItemCheckResult
    {
        public bool found;
    }

    /// <summary>
    /// Byte-backed, so members are numbered 0 to 3 in declaration order (aoitStorageUnit 0, aoitVlm
    /// 3); inserting or reordering members changes the numbers of existing ones.
    /// </summary>
    [TUnitName("QueryGuideManagerUnit")]
    public enum TAOItemType : byte
    {aoitStorageUnit, //Storage unit item                  
     aoitDelf,       //Delf item               
     aoitWP,         //Word processor item                 
     aoitVlm     //Volume item              
    }
    /// <summary>
    /// evNone is 0, the value of an unset field, and evDeleteForm is 5; adding members past 255
    /// would overflow the byte base type.
    /// </summary>
    [TUnitName("QueryGuideManagerUnit")]
    public enum TAOEventType : byte
    {evNone, //No event
     evStorageUnitAdded, //New Storage Unit added for this                   
     evStorageUnitDeleted, //Storage Unit deleted             
     evModelAdded,   //New model added in Storage Unit                  
     evSelect,       //Something selected             
     evDeleteForm    //Case form deleted                                         
    }
    /// <summary>
    /// Value is typed object, so handlers must cast it to whatever type the raiser passes for the
    /// given TAOEventType.
    /// </summary>
    [TUnitName("QueryGuideManagerUnit")]
    public delegate void TAOUpdateEvent(TAOEventType Event, object Value);

    /// <summary>
    ///  The user calls for this event to get the parent of a form.
    /// </summary>        

    [TUnitName("QueryGuideManagerUnit")]
    public delegate void TOnGetCaseParent(object Sender, DelfAddressUnit.IDelfAddress FormAddress, ref TQueryGuideDelfItem DelfItem);

    /// <summary>
    ///  The user calls for this event to get the additional name to be displayed for a form.
    /// </summary>
    [TUnitName("QueryGuideManagerUnit")]
    public delegate string TOnGetAdditionalFormName(object Sender, string FormName);
}
