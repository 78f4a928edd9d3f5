/*
 * Supplies TAuditKeyRatioEnu, a TCountryKeyRatio subclass that reads ratio ids and texts from
 * KeyRatioArrayNor in the Units.AuditKeyRatioEnuUnit class and defers Calculate to
 * TCalcFromBasKeyRatio.Calc. Lookups accept 1-based indexes up to 38, and the static constructors
 * make sure that unit class is initialised before these types are used.
 */
using System;

namespace AuditKeyRatioEnuUnit
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct TIdText
    {
        public string Id;
        public string Text;

        static TIdText()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditKeyRatioEnuUnit.Units.AuditKeyRatioEnuUnit).TypeHandle);
        }
    }

    [Borland.Delphi.TUnitName("AuditKeyRatioEnuUnit")]
    public partial class TAuditKeyRatioEnu : AuditKeyRatioUnit.TCountryKeyRatio
    {
        public override string GetDefaultRows()
        {
            return "A8,A1,A2,A3,A21,A20,A5,A7,A4";
        }

        public override string GetKeyRatioId(int Index)
        {
            // Index is 1-based: 1 through 38 map to elements 0 through 37, and any other value
            // gives an empty string.
            if ((Index > 0) && (Index <= 38))
                return AuditKeyRatioEnuUnit.Units.AuditKeyRatioEnuUnit.KeyRatioArrayNor[Index - 1].Id;
            else
                return "";
        }

        public override string GetKeyRatioName(string Id)
        {
            int i;
            string Result = "";
            i = 1;
            do
            {
                if (AuditKeyRatioEnuUnit.Units.AuditKeyRatioEnuUnit.KeyRatioArrayNor[i - 1].Id == Id)
                {
                    Result = AuditKeyRatioEnuUnit.Units.AuditKeyRatioEnuUnit.KeyRatioArrayNor[i - 1].Text;
                    break;
                }
                ++i;
            } while (i != 39);
            return Result;
        }

        public override int GetKeyRatioCount()
        {
            return 38;
        }

        public override double Calculate(string Id, int Year)
        {
            // ts.caq is passed as the Self class reference, along with this object's
            // AppStorageUnit.
            return TCalcFromBasKeyRatio.Calc(TCalcFromBasKeyRatio.ts.caq, AppStorageUnit, Id, Year);
        }

        public override bool BasKeyRatioEvent(string aTerm, int aIndex, ref double Value)
        {
            bool Result = false;
            // Only the term "LS" is answered, with 28; any other term returns false and leaves
            // Value unchanged.
            if (aTerm == "LS")
            {
                Value = 28;
                Result = true;
            }
            return Result;
        }

        static TAuditKeyRatioEnu()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditKeyRatioEnuUnit.Units.AuditKeyRatioEnuUnit).TypeHandle);
        }

        public TAuditKeyRatioEnu(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) : base(AppStorageUnit)
        {
        }
    }
}
