using System;
namespace Cyvevia.Engines.ReportCompiler
{

    /// <description> Address class, used to handle access to the datasets
    /// provided through the address interfaces.
    /// This class handles all (except arrays) possible values in
    /// address constructions.
    /// </description>
    class ReportAddress : ReportValue
    {
        internal string addrRef;

        public ReportAddress(CompilerExpressionEvaluator evaluator, string addressRef, int index)
            : base(evaluator, index, false)
        {
            addrRef = addressRef;
        }

        /// <summary> Resolve the address and evaluates the value.
        /// 
        /// </summary>
        /// <returns> Expression element.
        /// </returns>
        internal override ReportValue evaluate()
        {

            // The address is resolved again on each evaluation, so inside a list the current row's
            // value is read.
            var fldAddressElement = Compiler.GetFieldAddressAttributesForRef(addrRef);
            CompilerAddressInterface addrif = Compiler.GetInterfaceThatHandlesAddress(fldAddressElement);

            var type = addrif.getFieldType(EnvList, fldAddressElement);

            // Only undefined, boolean, number and string are handled; a date field lands in the
            // default case and throws.
            switch (type.get_Renamed())
            {
                case CompilerFieldType.TypeNumber.UNDEFINED:
                    // This object's own type and value are overwritten, so evaluating the node
                    // again replaces the earlier result.
                    Value = null;
                    ObjectType = ReportValue.UNDEFINED_VALUE;
                    break;

                case CompilerFieldType.TypeNumber.BOOLEAN:
                    Value = addrif.getBooleanFieldData(EnvList, fldAddressElement);
                    ObjectType = ReportValue.BOOLEAN_VALUE;
                    break;

                case CompilerFieldType.TypeNumber.NUMBER:
                    Value = addrif.getNumberFieldData(EnvList, fldAddressElement);
                    ObjectType = ReportValue.NUMBER_VALUE;
                    break;

                case CompilerFieldType.TypeNumber.STRING:
                    Value = addrif.getStringFieldData(EnvList, fldAddressElement);
                    ObjectType = ReportValue.STRING_VALUE;
                    break;
                default:
                    throw new Exception("Type error : Illegal datatype in expression");
            }
            return this;
        }

    } // End class: ReportAddress
}
