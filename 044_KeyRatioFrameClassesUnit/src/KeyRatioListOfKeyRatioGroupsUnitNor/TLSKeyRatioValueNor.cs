/*
 * Supplies the Norwegian value for the key ratio term "LS", which is a fixed 28 for every
 * financial year. The value comes back through a ref parameter, and the bool result tells the
 * caller whether the term was handled. The instance keeps the years manager given at construction
 * and reads a year's end date from it only when the year index is below its Count. The other
 * members forward to TObjectHelper for object services such as freeing, class name and inheritance
 * queries, and message dispatch.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace KeyRatioListOfKeyRatioGroupsUnitNor
{
  [TUnitName("KeyRatioListOfKeyRatioGroupsUnitNor")]
  public partial class TLSKeyRatioValueNor {
    
    /// <summary>
    /// Source of the financial years; it is indexed by aYear and bounded by its Count.
    /// </summary>
    internal FinancialYearsManagerUnit.TFinancialYearsManager FinancialYearsManager;
    
    public TLSKeyRatioValueNor(FinancialYearsManagerUnit.TFinancialYearsManager aFinancialYearsManager) {
      this.FinancialYearsManager = aFinancialYearsManager;
    }
    
    /// <summary>
    /// Result is true only when the helper call on aTerm and "LS" returns zero. Value is written
    /// only in that case, so for any other term the caller's Value is left as it was. For example,
    /// "LS" with any year gives true and 28.
    /// </summary>
    public bool LSFuncExtCalc(string aTerm, int aYear, ref double Value) {
      // NOR har inget egentligt skikt utan LS = 28% som g?ller alla ?r.
      bool Result = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aTerm, "LS")
                == 0;
      if (Result) {
        Value = 28;
        // A year index at or beyond Count skips the end-date lookup, which leaves 28 in place.
        if (aYear < this.FinancialYearsManager.Count) {
          // Adding one day to the end date moves a year that ends on 31 December 2008 into 2009
          // for this test.
          if (Borland.Vcl.Units.DateUtils.YearOf((this.FinancialYearsManager[aYear].GetEndDate()
                      + 1)) > 2008) {
            Value = 28;
          }
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Hands the release of this instance to TObjectHelper.
    /// </summary>
    public void Free() {
      TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(((TMethodAttributes.msStatic 
                    | TMethodAttributes.msBase)))]
    public static string ClassName(TLSKeyRatioValueNor.bg Self) {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(((TMethodAttributes.msStatic 
                    | TMethodAttributes.msBase)))]
    public static bool ClassNameIs(TLSKeyRatioValueNor.bg Self, [In] string Name) {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(((TMethodAttributes.msStatic 
                    | TMethodAttributes.msBase)))]
    [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TLSKeyRatioValueNor.bg Self) {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(((TMethodAttributes.msStatic 
                    | TMethodAttributes.msBase)))]
    public static System.Type ClassInfo(TLSKeyRatioValueNor.bg Self) {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(((TMethodAttributes.msStatic 
                    | TMethodAttributes.msBase)))]
    public static bool InheritsFrom(TLSKeyRatioValueNor.bg Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(((TMethodAttributes.msStatic 
                    | TMethodAttributes.msBase)))]
    public static System.Reflection.MemberInfo MethodAddress(TLSKeyRatioValueNor.bg Self, [In] string AName) {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(((TMethodAttributes.msStatic 
                    | TMethodAttributes.msBase)))]
    public static string MethodName(TLSKeyRatioValueNor.bg Self, System.Reflection.MemberInfo ACode) {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In] string AName) {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    /// <summary>
    /// Forces the unit's class constructor to run first, so unit initialization is complete before
    /// any member of this class is used.
    /// </summary>
    static TLSKeyRatioValueNor() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyRatioListOfKeyRatioGroupsUnitNor.Units.KeyRatioListOfKeyRatioGroupsUnitNor).TypeHandle);
    }

  }
}
