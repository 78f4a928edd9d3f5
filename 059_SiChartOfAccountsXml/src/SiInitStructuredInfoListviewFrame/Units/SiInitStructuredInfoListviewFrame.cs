/*
 * Sets up a listview frame for a structured-info model chosen by name, picking the columns, widths
 * and sort column for each model family. Car lists (cars.mdb or cars.xml) also install the shared
 * car expression evaluator on the manager and show a filter text built from its income year, base
 * amount and interest rate. Names starting with municipality or chart-of-accounts get their own
 * column sets. Any other model is shown with empty column lists.
 */
namespace SiInitStructuredInfoListviewFrame.Units
{
    using StructuredInfoUnit;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using StructuredInfoListviewFrameUnit;
    using siCars;
    
    public sealed class SiInitStructuredInfoListviewFrame
    {
        /// <summary>
        /// Returns true only when a known model family opened and the frame was initialised. A null
        /// Frame, a null model from GetModel, or an unknown name all give false, even when the
        /// frame was still initialised.
        /// </summary>
        public static bool InitSiModel(TStructuredInfoListviewFrame Frame, string ModelName, Borland.Vcl.TWinControl Parent) {
            StructuredInfoUnit.TStructuredInfo StructuredInfo;
            StructuredInfoUnit.TStructuredInfoManager StructuredInfoManager;
            bool Result = false;
            if ((Frame != null)) {
                StructuredInfoManager = StructuredInfoUnit.TStructuredInfoManager.GetInstance();
                // The exact, case-insensitive match on these two names is tested before the prefix
                // tests, so "CARS.XML" takes this branch.
                if ((SysUtils.AnsiSameText(ModelName, "cars.mdb") || SysUtils.AnsiSameText(ModelName, "cars.xml"))) {
                    TNorneFenEvalExpresson NorneFenEvalExpresson = TNorneFenEvalExpresson.GetInstance(TNorneFenEvalExpresson.a.w);
                    // The evaluator singleton remains the shared manager's expression handler
                    // after this method returns.
                    StructuredInfoManager.set_OnEvalExpression(new StructuredInfoUnit.TEvalExpression(NorneFenEvalExpresson.EvalCarListExpression));
                    StructuredInfo = StructuredInfoManager.GetModel(ModelName, null, true);
                    if ((StructuredInfo != null)) {
                        StructuredInfo.UseAccessIndexSort = false;
                        // Example: a base amount of 52500 and a rate of 2.5 give "... basbelopp
                        // 52500 kr och statslåneränta 2.5 %."; ffGeneral with 15 digits drops
                        // trailing zeros.
                        string FilterText = ("Förmånsvärde inkomstår " 
                                    + (SysUtils.IntToStr(NorneFenEvalExpresson.IncomeYear) 
                                    + (" beräknat på basbelopp " 
                                    + (SysUtils.FloatToStrF(NorneFenEvalExpresson.Basbelopp, TFloatFormat.ffGeneral, 15, 0) 
                                    + (" kr och statslåneränta " 
                                    + (SysUtils.FloatToStrF(NorneFenEvalExpresson.Statslaneranta, TFloatFormat.ffGeneral, 15, 0) + " %."))))));
                        string[] ColumnNames = { "fullname", "year", "price", "benefit", "skvcode" };
                        // The widths in each branch add up to 100 (here 50+7+12+19+12).
                        int[] ColumnWidths = { 50, 7, 12, 19, 12 };
                        Frame.Init(Parent, StructuredInfo, 0, FilterText, "fullname", ColumnNames, ColumnWidths, false);
                        Result = true;
                    }
                }
                else if (StrUtils.AnsiStartsText("municipality", ModelName)) {
                    StructuredInfo = StructuredInfoManager.GetModel(ModelName, null, true);
                    if ((StructuredInfo != null)) {
                        string[] ColumnNames = { "city", "parish", "total-tax-churchmember", "total-church-tax", "lkf" };
                        int[] ColumnWidths = { 18, 30, 15, 22, 15 };
                        // The sort column "city-parish" is not one of the listed columns.
                        Frame.Init(Parent, StructuredInfo, 0, "", "city-parish", ColumnNames, ColumnWidths, false);
                        Result = true;
                    }
                }
                else if (StrUtils.AnsiStartsText("chart-of-accounts", ModelName)) {
                    StructuredInfo = StructuredInfoManager.GetModel(ModelName, null, true);
                    if ((StructuredInfo != null)) {
                        string[] ColumnNames = { "account", "account-name", "sru1", "sru2" };
                        int[] ColumnWidths = { 15, 65, 10, 10 };
                        Frame.Init(Parent, StructuredInfo, 0, "", "account", ColumnNames, ColumnWidths, false);
                        Result = true;
                    }
                }
                else {
                    // Fallback: the frame is initialised with no column or sort hints, but Result
                    // stays false.
                    StructuredInfo = StructuredInfoManager.GetModel(ModelName, null, true);
                    if ((StructuredInfo != null)) {
                        string[] ColumnNames = { };
                        int[] ColumnWidths = { };
                        Frame.Init(Parent, StructuredInfo, 0, "", "", ColumnNames, ColumnWidths, false);
                    }
                }
            }
            return Result;
        }
        
        public static void Initialization() {
        }
        
        static SiInitStructuredInfoListviewFrame() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SiInitStructuredInfoListviewFrame).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoUnit.Units.StructuredInfoUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoListviewFrameUnit.Units.StructuredInfoListviewFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(siCars.Units.siCars).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            SiInitStructuredInfoListviewFrame.Initialization();
        }
    }
}
