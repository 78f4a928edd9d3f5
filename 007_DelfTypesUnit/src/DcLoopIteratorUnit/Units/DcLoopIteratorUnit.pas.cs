/*
 * Initializes, in a fixed order, the units the DC loop iterator depends on: the iterator and
 * data-provider interfaces, expression evaluation, and the address, type, form, constant and
 * attribute units. The class has no members besides its static constructor, which runs each listed
 * class constructor once. Any unit already initialized, or in progress on this thread, returns
 * immediately.
 */
namespace DcLoopIteratorUnit.Units
{
    using Borland.Delphi;
    using Borland.Vcl.Units;

    public sealed class DcLoopIteratorUnit
    {
        static DcLoopIteratorUnit()
        {
            // This type's constructor is the one running, so this call is a no-op.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DcLoopIteratorUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LoopIteratorInterfaceUnit.Units.LoopIteratorInterfaceUnit).TypeHandle);
            // Through DcNorteRen this also runs DcJalreRix's
            // constructor, which registers the DC address factory.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DcNorteRen.Units.DcNorteRen).TypeHandle);
            // DcNorteRen's constructor already runs DelfAddressUnit, DelfTypesUnit,
            // DelfConstantUnit, SysUtils and DelfFormsUnit. If it finished above, this call and
            // the later calls for those same units do nothing.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderItemInterfaceUnit.Units.DataProviderItemInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaExprEvalUnit.Units.CyveviaExprEvalUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PsEval.Units.PsEval).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZalneVex.Units.ZalneVex).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfFormsUnit.Units.DelfFormsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
            // DelfAttributesUnit is not among DcNorteRen's dependencies, so this call may be the
            // one that first initializes it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAttributesUnit.Units.DelfAttributesUnit).TypeHandle);
        }
    }
}
