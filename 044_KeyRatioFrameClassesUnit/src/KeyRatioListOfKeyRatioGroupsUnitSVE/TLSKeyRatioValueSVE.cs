/*
 * Supplies the Swedish value for the key ratio term "LS" and picks a percentage from the end date
 * of the requested financial year. Years ending on or after 31 December 2012 get 22, years whose
 * following day falls after 2008 get 26.3, and all other years get 28. An index outside the
 * manager's range also gets 28. Results go back through holder objects: a TDoubleObject carries
 * the value and a TBooleanObject marks the term as handled. A call does nothing when that flag is
 * already set. The remaining members forward to TObjectHelper.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace KeyRatioListOfKeyRatioGroupsUnitSVE
{
  [TUnitName("KeyRatioListOfKeyRatioGroupsUnitSVE")]
  public partial class TLSKeyRatioValueSVE {
    
    internal FinancialYearsManagerUnit.TFinancialYearsManager FinancialYearsManager;
    
    /// <summary>
    /// Cut-off date, encoded once in the constructor and compared against each year's end date.
    /// </summary>
    internal Borland.Delphi.TDateTime FDate2012_12_31;
    
    public TLSKeyRatioValueSVE(FinancialYearsManagerUnit.TFinancialYearsManager aFinancialYearsManager) {
      this.FinancialYearsManager = aFinancialYearsManager;
      FDate2012_12_31 = Borland.Vcl.Units.SysUtils.EncodeDate(2012, 12, 31);
    }
    
    /// <summary>
    /// Nothing is written when aResult is already true or the helper call on aTerm and "LS" is
    /// nonzero, so a value set earlier by another handler is kept.
    /// </summary>
    public void LSFuncExtCalc(string aTerm, int aYear, SimpleObjects.TDoubleObject aValue, SimpleObjects.TBooleanObject aResult) {
      if (!aResult.Value && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aTerm, "LS")
                == 0)) {
        aValue.Value = 28;
        // An index at or past Count skips both date tests and keeps the default of 28.
        if (aYear < this.FinancialYearsManager.Count) {
          // For example, a year ending 2012-12-31 equals the cut-off and gets 22, while a year
          // ending 2012-06-30 falls through to the next test.
          if ((this.FinancialYearsManager[aYear].GetEndDate() >= this.FDate2012_12_31)) {
            aValue.Value = 22;
          }
          else {
            // One day is added so that a year ending 2008-12-31 reads as 2009 and gets 26.3. A
            // year ending 2008-06-30 reads as 2008 and stays at 28.
            if (Borland.Vcl.Units.DateUtils.YearOf((this.FinancialYearsManager[aYear].GetEndDate()
                        + 1)) > 2008) {
              aValue.Value = 26.3;
            }
          }
        }
        // Set for every "LS" term, including out-of-range years, so later handlers treat the term
        // as done.
        aResult.Value = true;
      }
    }
    
    public void Free() {
      TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(((TMethodAttributes.msStatic 
                    | TMethodAttributes.msBase)))]
    public static string ClassName(TLSKeyRatioValueSVE.bh Self) {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(((TMethodAttributes.msStatic 
                    | TMethodAttributes.msBase)))]
    public static bool ClassNameIs(TLSKeyRatioValueSVE.bh Self, [In] string Name) {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(((TMethodAttributes.msStatic 
                    | TMethodAttributes.msBase)))]
    [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TLSKeyRatioValueSVE.bh Self) {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(((TMethodAttributes.msStatic 
                    | TMethodAttributes.msBase)))]
    public static System.Type ClassInfo(TLSKeyRatioValueSVE.bh Self) {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(((TMethodAttributes.msStatic 
                    | TMethodAttributes.msBase)))]
    public static bool InheritsFrom(TLSKeyRatioValueSVE.bh Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(((TMethodAttributes.msStatic 
                    | TMethodAttributes.msBase)))]
    public static System.Reflection.MemberInfo MethodAddress(TLSKeyRatioValueSVE.bh Self, [In] string AName) {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(((TMethodAttributes.msStatic 
                    | TMethodAttributes.msBase)))]
    public static string MethodName(TLSKeyRatioValueSVE.bh Self, System.Reflection.MemberInfo ACode) {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In] string AName) {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    /// <summary>
    /// Runs the unit's class constructor before this class is used, so unit initialization comes
    /// first.
    /// </summary>
    static TLSKeyRatioValueSVE() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyRatioListOfKeyRatioGroupsUnitSVE.Units.KeyRatioListOfKeyRatioGroupsUnitSVE).TypeHandle);
    }
  }
}
