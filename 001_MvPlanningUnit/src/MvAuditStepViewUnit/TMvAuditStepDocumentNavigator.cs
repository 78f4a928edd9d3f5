/*
 * Gives TMvAuditStepDocumentNavigator a nested descriptor tu. Its constructor records the
 * navigator type and a parent link, and its static constructor stores one tu in cas before forcing
 * the navigator class's static setup. Its factory method creates navigators from a storage unit id
 * and an audit-step model.
 */
namespace MvAuditStepViewUnit
{
	using System;
	
	using Borland.Delphi;
	using DataModelTypes;
    using CYVEVIANavigationUnit;


    internal partial class TMvAuditStepDocumentNavigator : TMEPNavigatorItem
    {
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class tu : __na7a0eb39beb39e21b904e8b6
        {
            public tu()
            {
                this.FInstanceTypeHandle = typeof(TMvAuditStepDocumentNavigator).TypeHandle;
                this.FClassParent = TMEPNavigatorItem.__na7a0eb39beb39e21b904e8b6.__nb235c1e93c71e7796b98d39c;
            }
            
            static tu()
            {
                TMvAuditStepDocumentNavigator.tu.cas = new TMvAuditStepDocumentNavigator.tu();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvAuditStepDocumentNavigator).TypeHandle);
            }
            
            /// <summary>
            /// The id carries the TStorageUnitId attribute. Both arguments go straight to the
            /// navigator's constructor, and a new navigator is made per call.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([TStorageUnitId] int StorageUnitId, MvAuditStepUnit.TMvAuditStepModel MvAuditStepModel)
            {
                return new TMvAuditStepDocumentNavigator(StorageUnitId, MvAuditStepModel);
            }
        }
    }
}
