/*
 * Defines byte-sized enums that classify DC loops, instance and row sub-loop states, and value
 * sources. It also defines letter tables whose entries line up by position with three of those
 * enums. The static constructor fills the tables first. It then initializes the XML, address,
 * type, constant and form units and the DC factory unit.
 */
namespace DcNorteRen
{
    /// <summary>
    /// Three values, 0 to 2, match by position the three entries of cDcLoopAddressTypeLetters.
    /// Adding a member without extending that array makes the new index fall outside it.
    /// </summary>
    public enum TDcLoopType : byte
    {
        dcltNoLoop = 0,
        dcltInstances,
        dcltRowsInEndless
    }

    /// <summary>
    /// instance 하위 loop 지시자
    /// </summary>
    public enum TDcInstanceStatus : byte
    {
        /// <summary>
        /// Positions 0 to 2 line up with cDcInstanceLetters, so (int)dcisInLoop, which is 2,
        /// selects "L".
        /// </summary>
        dcisDefault = 0,
        dcisUseInstance,
        dcisInLoop
    }

    /// <summary>
    /// Row  하위 loop의 row 하위 loop 지시자
    /// </summary>
    public enum TDcRowStatus : byte
    {
        /// <summary>
        /// Matched by position to cDcRowLetters: dcrsNotUsed (0) selects "N" and dcrsInLoop (2)
        /// selects "L".
        /// </summary>
        dcrsNotUsed = 0,
        dcrsUseRow,
        dcrsInLoop
    }

    public enum TDcValueStatus : byte
    {
        /// <summary>
        /// dcvsField is the zero value, so default(TDcValueStatus) is dcvsField.
        /// </summary>
        dcvsField = 0,
        dcvsAttribute
    }
}

namespace DcNorteRen.Units
{
    using Borland.Delphi;
    using Borland.Vcl.Units;

    public sealed class DcNorteRen
    {
        /// <summary>
        /// Indexing with (int)TDcLoopType.dcltInstances, which is 1, gives "I".
        /// </summary>
        public static readonly string[] cDcLoopAddressTypeLetters;

        public static readonly string[] cDcInstanceLetters;

        public static readonly string[] cDcRowLetters;
        static DcNorteRen()
        {
            // This constructor is already running, so the self-call returns immediately.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DcNorteRen).TypeHandle);
            // The arrays are filled before any other unit's constructor runs.
            // DcJalreRix's constructor runs this type's constructor back, and
            // that call returns at once on the same thread. Assigning the arrays first means that
            // path already sees them filled.
            cDcLoopAddressTypeLetters = new string[]{"N", "I", "R"};
            cDcInstanceLetters = new string[]{"D", "", "L"};
            cDcRowLetters = new string[]{"N", "", "L"};
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorteRen.Units.NorteRen).TypeHandle);
            // DcJalreRix runs before DelfAddressUnit, DelfTypesUnit and DelfConstantUnit below. On
            // this path, its factory registration therefore happens before those units are
            // initialized, unless something reached them earlier.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DcJalreRix.Units.DcJalreRix).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfFormsUnit.Units.DelfFormsUnit).TypeHandle);
        }
    }
}
