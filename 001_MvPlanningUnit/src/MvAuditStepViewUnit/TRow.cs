/*
 * Gives TRow a nested descriptor tv. When tv is first initialized it records the row type handle
 * and stores one instance in cat, and its factory method builds rows from a header and a step
 * model.
 */
namespace MvAuditStepViewUnit
{
	using System;
	
	using Borland.Delphi;
    using MvAuditStepModelsUnit;


    internal partial class TRow
    {
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class tv : __na21253d601aa31a4612b438b
        {
            public tv()
            {
                this.FInstanceTypeHandle = typeof(TRow).TypeHandle;
            }
            
            static tv()
            {
                TRow.tv.cat = new TRow.tv();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRow).TypeHandle);
            }
            
            /// <summary>
            /// Returns a fresh TRow for each header and step model passed in.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string Header, TStepMd StepModel)
            {
                return new TRow(Header, StepModel);
            }
        }
    }
}
