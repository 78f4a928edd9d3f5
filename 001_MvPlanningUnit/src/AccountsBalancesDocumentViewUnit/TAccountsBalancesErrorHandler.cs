/*
 * Reports the trial balance check to the error registry. SeekErrors takes a storage unit and a
 * time point and asks TAccountsBalancesFrame.CheckIfNotZeroCheckSum for a flag. It hands that flag
 * to the TRegisterError singleton together with a fixed identifier, the category "Saldobalans", a
 * warning level, the message text and a form launcher. Nothing is registered or updated when the
 * storage unit is null, and the time point is not read. The remaining members only forward
 * TObject-style calls to TObjectHelper.
 */
using System;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Delphi.Classes;
using Borland.Delphi.Windows;
using Borland.Delphi.Messages;
using Borland.Delphi.Consts;
using Borland.Delphi.Graphics;
using Borland.Delphi.Types;
using RenmeNo;
using DataModelTypes;
using ErrorRegistrationUnit;
using AuditAppRes;
using AuditStorageUnit;
using BaseAppStorageUnit;
using AccountsBalancesUnit;
using NavigationViewTypesUnit;
using AccountsManagerUnit;


namespace AccountsBalancesDocumentViewUnit
{
    #region TAccountsBalancesErrorHandler

    internal partial class TAccountsBalancesErrorHandler : IErrorSeeker
    {
        #region IErrorSeeker Members

        public void SeekErrors(TBaseAppStorageUnit AppStorageUnit, TTimePoint TimePoint)
        {
            TAccountsBalancesFrame AccountsBalancesFrame = null;
            if (AppStorageUnit != null)
            {
                // Explicit cast: a storage unit that is not a TAuditStorageUnit throws an
                // InvalidCastException here, before the check runs.
                TAuditStorageUnit AuditStorageUnit = (TAuditStorageUnit)AppStorageUnit;
                //* Kontrollerar om Saldobalansen balanserar eller inte.
                bool CheckIfNotZeroCheckSum = TAccountsBalancesFrame.CheckIfNotZeroCheckSum(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(AccountsBalancesFrame) as TAccountsBalancesFrame.uf);
                // The same Swedish text is passed as both message arguments. The flag from the
                // check decides the status that UpdateErrorStatus records under the fixed
                // identifier, and the TExecuteMvForm built from the second identifier is passed
                // along with the entry.
                TRegisterError.GetInstance().UpdateErrorStatus(AuditStorageUnit, "{7E2A1A0C-D4F1-4A90-994B-741CA266270C}", "Saldobalans", CheckIfNotZeroCheckSum, TValidationControlType.vcWarning, "Saldobalansen balanserar inte. Det finns en differens mellan debet och kredit.", "Saldobalansen balanserar inte. Det finns en differens mellan debet och kredit.", new TExecuteMvForm("{0BE86A1B-AD4C-484B-8367-87D37CB92DD9}"));
            }
        }

        #endregion

        #region TObject Members

        /// <summary>
        /// Each member in this region delegates to TObjectHelper with this instance or the given
        /// Self, and adds no logic of its own.
        /// </summary>
        public void Free() => TObjectHelper.Free(this);
        
        public TClass ClassType() => TObjectHelper.ClassType(this);
        
        [TMethod(DelphiMethodKind.Function)]
        public static string ClassName(ue Self) => TObjectHelper.ClassName(Self);
        
        [TMethod(DelphiMethodKind.Function)]
        public static bool ClassNameIs(ue Self, string Name) => TObjectHelper.ClassNameIs(Self, Name);

        [TMethod(DelphiMethodKind.Function)]
        public static TClass ClassParent(ue Self) => TObjectHelper.ClassParent(Self);
        
        [TMethod(DelphiMethodKind.Function)]
        public static Type ClassInfo(ue Self) => TObjectHelper.ClassInfo(Self);

        [TMethod(DelphiMethodKind.Function)]
        public static bool InheritsFrom(ue Self, TClass AClass) => TObjectHelper.InheritsFrom(Self, AClass);

        [TMethod(DelphiMethodKind.Function)]
        public static System.Reflection.MemberInfo MethodAddress(ue Self, string AName) => TObjectHelper.MethodAddress(Self, AName);

        [TMethod(DelphiMethodKind.Function)]
        public static string MethodName(ue Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

        public object FieldAddress(string AName) => TObjectHelper.FieldAddress(this, AName);
        
        public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
        #endregion
    }

    #endregion

}
