/*
 * Gives TEmptyModel a nested descriptor ub. The descriptor records the model's type handle and a
 * parent link, stores one instance in caz, and then forces the model class's static setup. Its
 * factory method takes a model manager.
 */
namespace MvEmptyDocUnit
{
	using System;
	
	using Borland.Delphi;
	using DataModelTypes;
    using CYVEVIAModelUnit;



    [TUnitNameAttribute("MvEmptyDocUnit")]
    public partial class TEmptyModel : TMEPModel
    {
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class ub : __na5a5218dfa27facd42054388
        {
            public ub()
            {
                this.FInstanceTypeHandle = typeof(TEmptyModel).TypeHandle;
                this.FClassParent = TMEPModel.__na5a5218dfa27facd42054388.__nb235c1e93c71e7796b98d39c;
            }
            
            static ub()
            {
                TEmptyModel.ub.caz = new TEmptyModel.ub();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEmptyModel).TypeHandle);
            }
            
            /// <summary>
            /// Each call creates a new TEmptyModel bound to the given model manager.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(IMEPModelManager aModelManager)
            {
                return new TEmptyModel(aModelManager);
            }
        }
    }
}
