/*
 * Metaclass for TReRowManagerModel, derived from
 * CYVEVIAModelUnit.TMEPModel.__na5a5218dfa27facd42054388, with FClassParent set from that type's
 * static member. The static constructor stores the shared instance in boy before forcing the
 * model's static constructor. The factory builds the model around an IMEPModelManager.
 */
using System;
using ReTypes;
using AuditAppUnit;

namespace ReRowManagerDocumentUnit
{
    [Borland.Delphi.TUnitName("ReRowManagerDocumentUnit")]
    public partial class TReRowManagerModel : CYVEVIAModelUnit.TMEPModel
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaTReRowManagerModel : CYVEVIAModelUnit.TMEPModel.__na5a5218dfa27facd42054388
        {
            public MetaTReRowManagerModel()
            {
                this.FInstanceTypeHandle = typeof(TReRowManagerModel).TypeHandle;
                this.FClassParent = CYVEVIAModelUnit.TMEPModel.__na5a5218dfa27facd42054388.__nb235c1e93c71e7796b98d39c;
            }

            static MetaTReRowManagerModel()
            {
boy = new TReRowManagerModel.MetaTReRowManagerModel();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReRowManagerModel).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307(DataModelTypes.IMEPModelManager ModelManager)
            {
                // The manager is handed to the constructor as is, and the new model comes back
                // typed as object.
                return new TReRowManagerModel(ModelManager);
            }
        }
    }
}
