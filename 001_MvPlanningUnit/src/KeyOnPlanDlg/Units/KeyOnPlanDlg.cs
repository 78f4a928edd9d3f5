/*
 * Holds shared values and fixed settings as static members. Public static fields carry numbers,
 * flags, strings and a form reference between whatever code reads and writes them, and constants
 * supply kebab-case string keys, six index labels and six percent bounds. Nothing here computes
 * anything: the only behaviour is the static constructor, which makes a fixed list of units run
 * their static initialisation in order and then calls Initialize. Every field is static, so all
 * callers share one copy per application domain and no lock guards it. No field has an
 * initialiser, so numbers start at 0, flags at false, and strings and references at null.
 */
namespace KeyOnPlanDlg.Units {
    public sealed class KeyOnPlanDlg {
        /// <summary>
        /// Starts null and this class never assigns it, so a reader has to test for null or rely on
        /// an assignment made elsewhere before using it.
        /// </summary>
        public static TKeyOnPlanDlgForm KeyOnPlanDlgForm;
        public static double OVAlue,
            ResultOValue,
            TempValue;
        public static bool Ifsetdefault;
        public static int NumberOfSavedYears;
        public static int ThisOrLastYear;
        /// <summary>
        /// Nothing keeps klow at or below khigh: storing klow = 5 and khigh = 2 is accepted, and
        /// both values stay as written.
        /// </summary>
        public static double klow,
            khigh;
        public static bool LoadState,
            rbv,
            cb1,
            cb2,
            cb3,
            cb4,
            cb5; // State , rb = radiobutton, Cb = CheckBox
        public static int comb1,
            comb2,
            comb3,
            comb4,
            comb5; // Combobox
        /// <summary>
        /// Each group from ka through avg has five members numbered 1 to 5, so the fields with the
        /// same digit line up across ka, minp, maxp, low, upp and avg. Adding a sixth slot means
        /// adding a field to every group.
        /// </summary>
        public static double ka1,
            ka2,
            ka3,
            ka4,
            ka5;
        public static double minp1,
            minp2,
            minp3,
            minp4,
            minp5;
        /// <summary>
        /// No rule ties maxpN to minpN, and the same holds for lowN and uppN. Storing minp1 = 8 and
        /// maxp1 = 3 is kept unchanged, so any code that compares them must handle that order
        /// itself.
        /// </summary>
        public static double maxp1,
            maxp2,
            maxp3,
            maxp4,
            maxp5;
        public static double low1,
            low2,
            low3,
            low4,
            low5;
        public static double upp1,
            upp2,
            upp3,
            upp4,
            upp5;
        public static double avg1,
            avg2,
            avg3,
            avg4,
            avg5;
        public static double trans; // TransferFloatEdit
        /// <summary>
        /// These strings start null rather than empty. Concatenation such as cbstring1 + "x" gives
        /// "x", but calling a member such as cbstring1.Length before assignment throws
        /// NullReferenceException.
        /// </summary>
        public static string cbstring1,
            cbstring2,
            cbstring3,
            cbstring4,
            cbstring5;
        /// <summary>
        /// Ten independent flags, all false at the start; nothing stops RowLow3 and RowHigh3 from
        /// being true together.
        /// </summary>
        public static bool RowLow1,
            RowLow2,
            RowLow3,
            RowLow4,
            RowLow5,
            RowHigh1,
            RowHigh2,
            RowHigh3,
            RowHigh4,
            RowHigh5;
        /// <summary>
        /// The first member has no digit and a lower-case t, so the set is tranf, Tranf2 and
        /// Tranf3. C# names are case-sensitive, so references must match this spelling exactly.
        /// </summary>
        public static double tranf,
            Tranf2,
            Tranf3;
        public static double Tranfproc,
            Tranfproc2,
            Tranfproc3;
        /// <summary>
        /// A char, not a number: it holds the character '0', whose UTF-16 code is 48. So
        /// (int)NoDigits is 48, and comparing it with the integer 0 is false.
        /// </summary>
        public const char NoDigits = '0';
        /// <summary>
        /// Const values are copied into each assembly that uses them when that assembly is built. A
        /// changed string here takes effect in other assemblies only after they are rebuilt.
        /// </summary>
        public const string CKeyOnPlan = "key-on-plan";
        /// <summary>
        /// Each numbered family of keys from here down to the Amount checkboxes has five values
        /// that differ only in the final digit, following the same 1 to 5 numbering as the field
        /// groups above.
        /// </summary>
        public const string CComparative_Edit1 = "comparative-edit1";
        public const string CComparative_Edit2 = "comparative-edit2";
        public const string CComparative_Edit3 = "comparative-edit3";
        public const string CComparative_Edit4 = "comparative-edit4";
        public const string CComparative_Edit5 = "comparative-edit5";
        public const string CKeyAmount_FloatEdit1 = "key-amount-float-edit1";
        public const string CKeyAmount_FloatEdit2 = "key-amount-float-edit2";
        public const string CKeyAmount_FloatEdit3 = "key-amount-float-edit3";
        public const string CKeyAmount_FloatEdit4 = "key-amount-float-edit4";
        public const string CKeyAmount_FloatEdit5 = "key-amount-float-edit5";
        public const string CMinPercent_FloatEdit1 = "min-percent-float-edit1";
        public const string CMinPercent_FloatEdit2 = "min-percent-float-edit2";
        public const string CMinPercent_FloatEdit3 = "min-percent-float-edit3";
        public const string CMinPercent_FloatEdit4 = "min-percent-float-edit4";
        public const string CMinPercent_FloatEdit5 = "min-percent-float-edit5";
        public const string CMaxPercent_FloatEdit1 = "max-percent-float-edit1";
        public const string CMaxPercent_FloatEdit2 = "max-percent-float-edit2";
        public const string CMaxPercent_FloatEdit3 = "max-percent-float-edit3";
        public const string CMaxPercent_FloatEdit4 = "max-percent-float-edit4";
        public const string CMaxPercent_FloatEdit5 = "max-percent-float-edit5";
        public const string CMinKeyAmount_FloatEdit1 = "min-key-amount-float-edit1";
        public const string CMinKeyAmount_FloatEdit2 = "min-key-amount-float-edit2";
        public const string CMinKeyAmount_FloatEdit3 = "min-key-amount-float-edit3";
        public const string CMinKeyAmount_FloatEdit4 = "min-key-amount-float-edit4";
        public const string CMinKeyAmount_FloatEdit5 = "min-key-amount-float-edit5";
        public const string CMaxKeyAmount_FloatEdit1 = "max-key-amount-float-edit1";
        public const string CMaxKeyAmount_FloatEdit2 = "max-key-amount-float-edit2";
        public const string CMaxKeyAmount_FloatEdit3 = "max-key-amount-float-edit3";
        public const string CMaxKeyAmount_FloatEdit4 = "max-key-amount-float-edit4";
        public const string CMaxKeyAmount_FloatEdit5 = "max-key-amount-float-edit5";
        public const string CAmount_FloatEdit1 = "amount-float-edit1";
        public const string CAmount_FloatEdit2 = "amount-float-edit2";
        public const string CAmount_FloatEdit3 = "amount-float-edit3";
        public const string CAmount_FloatEdit4 = "amount-float-edit4";
        public const string CAmount_FloatEdit5 = "amount-float-edit5";
        public const string CRowlow_Checkbox1 = "rowlow-checkbox1";
        public const string CRowlow_Checkbox2 = "rowlow-checkbox2";
        public const string CRowlow_Checkbox3 = "rowlow-checkbox3";
        public const string CRowlow_Checkbox4 = "rowlow-checkbox4";
        public const string CRowlow_Checkbox5 = "rowlow-checkbox5";
        public const string CRowhigh_Checkbox1 = "rowhigh-checkbox1";
        public const string CRowhigh_Checkbox2 = "rowhigh-checkbox2";
        public const string CRowhigh_Checkbox3 = "rowhigh-checkbox3";
        public const string CRowhigh_Checkbox4 = "rowhigh-checkbox4";
        public const string CRowhigh_Checkbox5 = "rowhigh-checkbox5";
        public const string CAmount_CheckBox1 = "amount-checkbox1";
        public const string CAmount_CheckBox2 = "amount-checkbox2";
        public const string CAmount_CheckBox3 = "amount-checkbox3";
        public const string CAmount_CheckBox4 = "amount-checkbox4";
        public const string CAmount_CheckBox5 = "amount-checkbox5";
        public const string CAvarageSum = "avarage-sum";
        public const string CRadioButtonValue = "rbv-checkbox1";
        public const string CTransferAmount_FloatEdit = "transfer-amount-float-edit";
        /// <summary>
        /// The unsuffixed name holds "percent-float-edit0", while KeyOnPlanDlg2.cPercent_FloatEdit
        /// holds "percent-float-edit". Code that can see both must qualify the name with its class
        /// to get the intended value.
        /// </summary>
        public const string cPercent_FloatEdit = "percent-float-edit0";
        public const string cPercent_FloatEdit2 = "percent-float-edit2";
        public const string cPercent_FloatEdit3 = "percent-float-edit3";
        /// <summary>
        /// These nine keys form three triples whose values share stems: one ending in
        /// "-onkey-calc", one starting with "use-" and ending in "-checkbox", and one ending in
        /// "-onkey".
        /// </summary>
        public const string CLimitBalanceSheetItemOnkeyCalc = "limit-balance-sheet-item-onkey-calc";
        public const string CClassificationErrorOnkeyCalc = "classification-error-onkey-calc";
        public const string CDistributionAountSinglePostOnkeyCalc = "distribution-amount-single-post-onkey-calc";
        public const string CUse_Llimit_Balance_Sheet_Item_Onkey_Checkbox = "use-limit-balance-sheet-item-onkey-checkbox";
        public const string CUse_Distribution_Amount_Single_Post_Onkey_Checkbox = "use-distribution-amount-single-post-onkey-checkbox";
        public const string CUse_Classification_Error_Onkey_Checkbox = "use-classification-error-onkey-checkbox";
        public const string CLimitBalanceSheetItemOnkey = "limit-balance-sheet-item-onkey";
        public const string CClassificationErrorOnkey = "classification-error-onkey";
        public const string CDistributionAountSinglePostOnkey = "distribution-amount-single-post-onkey";
        /// <summary>
        /// Six labels, A1 to A6, the same count as the MinPercent/MaxPercent pairs below.
        /// </summary>
        public const string Index1 = "A1";
        public const string Index2 = "A2";
        public const string Index3 = "A3";
        public const string Index4 = "A4";
        public const string Index5 = "A5";
        public const string Index6 = "A6";
        /// <summary>
        /// In every pair MinPercentN is at most MaxPercentN. Byte constants take part in arithmetic
        /// as int, so division truncates: MinPercent3 / MaxPercent3 is 1 / 2 = 0, while MaxPercent1
        /// / MaxPercent4 is 10 / 5 = 2. Divide by a double to keep the fraction.
        /// </summary>
        public const byte MinPercent1 = 5;
        public const byte MaxPercent1 = 10;
        /// <summary>
        /// Declared double because 0.5 cannot be a byte, so this pair mixes types: MinPercent2 is
        /// the double 0.5 and MaxPercent2 is the byte 1. An expression that uses MinPercent2 yields
        /// a double.
        /// </summary>
        public const double MinPercent2 = 0.5;
        public const byte MaxPercent2 = 1;
        public const byte MinPercent3 = 1;
        public const byte MaxPercent3 = 2;
        public const byte MinPercent4 = 1;
        public const byte MaxPercent4 = 5;
        public const double MinPercent5 = 0.25;
        public const double MaxPercent5 = 0.5;
        /// <summary>
        /// Pair 6 has equal bounds, 1 and 1, so its range has zero width and a value inside it can
        /// only be 1.
        /// </summary>
        public const byte MinPercent6 = 1;
        public const byte MaxPercent6 = 1;
        /// <summary>
        /// The runtime runs this static constructor at most once, before the class is first used.
        /// The request for this class's own constructor returns at once, because that constructor
        /// is already running on the same thread. The listed units then initialise in order. If any
        /// of them throws, a TypeInitializationException reaches the code that first touched this
        /// class, and the class stays unusable for the rest of the application domain.
        /// </summary>
        static KeyOnPlanDlg() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyOnPlanDlg).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtActns).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LabeledLine.Units.LabeledLine).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Spin).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            // KeyOnPlanReportUnit's static constructor asks for this class in turn. Because this
            // constructor is already running on the thread, that request returns straight away, so
            // the report unit finishes initialising before Initialize below has run.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyOnPlanReportUnit.Units.KeyOnPlanReportUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditMessageDlg.Units.AuditMessageDlg).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditKeyRatioUnit.Units.AuditKeyRatioUnit).TypeHandle);
            Initialize();
        }
        /// <summary>
        /// Public, so it can also be called outside the static constructor; as written it changes
        /// no state, so extra calls have no effect.
        /// </summary>
        public static void Initialize() {
            }
    }
}
