/*
 * Holds the identifiers of the current client session as a flat set of string, flag and date
 * fields, each exposed through a property that reads and writes its backing field. The period
 * identifier is the exception: setting it through its property looks up the period's text and
 * parses a start and end date from it into two date fields. Reset blanks the set, while CopyIDS
 * and PasteToCurrentClientIDS move the same fifteen fields between two instances in opposite
 * directions. The remaining members forward Delphi object methods to TObjectHelper, and the static
 * constructor makes the unit's class initialize first.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;
namespace TigerConnectionUnit {
    [global::Borland.Delphi.TUnitName("TigerConnectionUnit")]
    public partial class TCurrentClientIDS
    {
        /// <summary>
        /// Backing fields for the properties below; every property except TgPeriod_id reads and
        /// writes its field with no other effect.
        /// </summary>
        internal string FTgUserName;
        internal string FKlient_Id;
        internal string FTgDocument_id;
        internal string FTgAdmin_Id;
        internal string FRespite_Form;
        internal string FRespite_Id;
        internal string FTgService_id;
        /// <summary>
        /// Written by SetTgPeriod_id, which keeps the two period date fields in step with it;
        /// Reset, CopyIDS and PasteToCurrentClientIDS assign it directly and so run no lookup.
        /// </summary>
        internal string FTgPeriod_id;
        internal string FTgStage_id;
        internal string FTgStatus_id;
        internal string FTgStatusText_id;
        internal string FTgFolderPath;
        internal string FTgUser_password;
        /// <summary>
        /// This flag, FTgBureauOperationTypeId and FTgPersonType_id are the only fields that Reset,
        /// CopyIDS and PasteToCurrentClientIDS leave alone, so they keep their earlier values
        /// through those calls and must be set separately on a copy.
        /// </summary>
        internal bool FTgWinKlientConversion;
        internal int FTgBureauOperationTypeId;
        /// <summary>
        /// Filled from the period text by SetTgPeriod_id, but also settable directly through
        /// TgPeriodStartTDate_id, which does not change FTgPeriod_id.
        /// </summary>
        internal global::Borland.Delphi.TDateTime FTgPeriodStartTDate_id;
        internal global::Borland.Delphi.TDateTime FTgPeriodEndTDate_id;
        internal global::tiCustomClientUnit.TPersonType FTgPersonType_id;
        /// <summary>Implements Delphi method TCurrentClientIDS.SetTgPeriod_id</summary>
        public void SetTgPeriod_id([In] string Value)
        {
            // Stored before any lookup, so the getter returns the new value even if the lookup or
            // date parsing below throws.
            this.FTgPeriod_id = Value;
            // Only a non-empty value triggers the lookup; assigning "" leaves both period dates at
            // their previous values. A null Value compares unequal to "" under String.Compare and
            // so also enters this branch.
            if (String.Compare ( this.FTgPeriod_id , "" ) != 0)
            {
                CYVEVIADateUnit.TCyveviaDate vTempCyveviaDate;
                CYVEVIADateUnit.TCyveviaDate vTempCyveviaDate2;
                string vPeriod;
                // Fetches the period's text from the application connection, passing gv.@bob and
                // the new identifier; the lines below split that text at its first hyphen into a
                // start part and an end part.
                vPeriod = AppConnectionUnit.TAuditApplicationConnection.GetPeriodSweDecription (AppConnectionUnit.TAuditApplicationConnection.gv.@bob , this.FTgPeriod_id );
                vTempCyveviaDate = new CYVEVIADateUnit.TCyveviaDate();
                vTempCyveviaDate2 = new CYVEVIADateUnit.TCyveviaDate();
                // The try/finally frees both temporary date objects even when parsing throws.
                try
                {
                    string vStartDate;
                    string vEndDate;
                    // AnsiPos is 1-based: for "X1-Y22" it returns 3, so Copy(vPeriod, 1, 2) gives
                    // "X1". With no hyphen AnsiPos returns 0, the count becomes -1 and the start
                    // part is empty.
                    vStartDate = Borland.Delphi.Units.System.Copy (vPeriod , 1 , Borland.Vcl.Units.SysUtils.AnsiPos ( "-" , vPeriod ) - 1 );
                    // Starts just after the hyphen and asks for the full length; Copy clamps the
                    // count to the characters left, so "X1-Y22" yields "Y22" from index 4. With no
                    // hyphen this starts at 1 and yields the whole text; a null text gives a count
                    // of 0.
                    vEndDate = Borland.Delphi.Units.System.Copy (vPeriod , Borland.Vcl.Units.SysUtils.AnsiPos ( "-" , vPeriod ) + 1 , vPeriod?.Length ?? 0 );
                    // GetDate writes into the backing fields through ref, so the dates change in
                    // place without their property setters. If this first call throws, the end
                    // date keeps its previous value.
                    CYVEVIADateUnit.TDateRules.GetInstance ().GetDate (ref  this.FTgPeriodStartTDate_id , vStartDate , "" );
                    CYVEVIADateUnit.TDateRules.GetInstance ().GetDate (ref  this.FTgPeriodEndTDate_id , vEndDate , "" );
                }
                finally
                {
                    vTempCyveviaDate.Free ();
                    vTempCyveviaDate2.Free ();
                }
            }
        }

        /// <summary>Implements Delphi property TCurrentClientIDS.TgUserName</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string TgUserName
        {
            get
            {
                return FTgUserName;
            }

            set
            {
                FTgUserName = value;
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.Klient_Id</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string Klient_Id
        {
            get
            {
                return FKlient_Id;
            }

            set
            {
                FKlient_Id = value;
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.TgDocument_id</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string TgDocument_id
        {
            get
            {
                return FTgDocument_id;
            }

            set
            {
                FTgDocument_id = value;
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.TgAdmin_Id</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string TgAdmin_Id
        {
            get
            {
                return FTgAdmin_Id;
            }

            set
            {
                FTgAdmin_Id = value;
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.Respite_Form</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string Respite_Form
        {
            get
            {
                return FRespite_Form;
            }

            set
            {
                FRespite_Form = value;
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.Respite_Id</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string Respite_Id
        {
            get
            {
                return FRespite_Id;
            }

            set
            {
                FRespite_Id = value;
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.TgService_id</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string TgService_id
        {
            get
            {
                return FTgService_id;
            }

            set
            {
                FTgService_id = value;
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.TgPeriod_id</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string TgPeriod_id
        {
            get
            {
                return FTgPeriod_id;
            }

            [param: In]
            set
            {
                // Routes through SetTgPeriod_id so every property assignment refreshes the period
                // start and end dates; writing FTgPeriod_id directly skips that.
                SetTgPeriod_id ( value );
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.TgStage_id</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string TgStage_id
        {
            get
            {
                return FTgStage_id;
            }

            set
            {
                FTgStage_id = value;
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.TgStatus_id</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string TgStatus_id
        {
            get
            {
                return FTgStatus_id;
            }

            set
            {
                FTgStatus_id = value;
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.TgStatusText_id</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string TgStatusText_id
        {
            get
            {
                return FTgStatusText_id;
            }

            set
            {
                FTgStatusText_id = value;
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.TgFolderPath</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string TgFolderPath
        {
            get
            {
                return FTgFolderPath;
            }

            set
            {
                FTgFolderPath = value;
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.TgUser_password</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string TgUser_password
        {
            get
            {
                return FTgUser_password;
            }

            set
            {
                FTgUser_password = value;
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.TgWinKlientConversion</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public bool TgWinKlientConversion
        {
            get
            {
                return FTgWinKlientConversion;
            }

            set
            {
                FTgWinKlientConversion = value;
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.TgBureauOperationTypeId</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public int TgBureauOperationTypeId
        {
            get
            {
                return FTgBureauOperationTypeId;
            }

            set
            {
                FTgBureauOperationTypeId = value;
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.TgPeriodStartTDate_id</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Borland.Delphi.TDateTime TgPeriodStartTDate_id
        {
            get
            {
                return FTgPeriodStartTDate_id;
            }

            // Writes only the date; FTgPeriod_id stays as it is, so the date and the period
            // identifier can differ until the identifier is set again.
            set
            {
                FTgPeriodStartTDate_id = value;
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.TgPeriodEndTDate_id</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::Borland.Delphi.TDateTime TgPeriodEndTDate_id
        {
            get
            {
                return FTgPeriodEndTDate_id;
            }

            // Same as the start date: the period identifier is not consulted or changed.
            set
            {
                FTgPeriodEndTDate_id = value;
            }

        }


        /// <summary>Implements Delphi property TCurrentClientIDS.TgPersonType_id</summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::tiCustomClientUnit.TPersonType TgPersonType_id
        {
            get
            {
                return FTgPersonType_id;
            }

            set
            {
                FTgPersonType_id = value;
            }

        }


        /// <summary>Implements Delphi method TCurrentClientIDS.Reset</summary>
        public void Reset()
        {
            // Assigns fields directly rather than through the setters, so clearing the period does
            // not call SetTgPeriod_id and no lookup runs.
            this.FTgUserName = "";
            this.FKlient_Id = "";
            this.FTgDocument_id = "";
            this.FTgAdmin_Id = "";
            this.FRespite_Form = "";
            this.FRespite_Id = "";
            this.FTgService_id = "";
            this.FTgPeriod_id = "";
            this.FTgStage_id = "";
            this.FTgStatus_id = "";
            this.FTgStatusText_id = "";
            this.FTgFolderPath = "";
            this.FTgUser_password = "";
            // Both dates go back to TDateTime value 0 rather than keeping the last parsed period.
            this.FTgPeriodStartTDate_id = (global::Borland.Delphi.TDateTime)0;
            this.FTgPeriodEndTDate_id = (global::Borland.Delphi.TDateTime)0;
        }

        /// <summary>Implements Delphi method TCurrentClientIDS.CopyIDS</summary>
        public void CopyIDS(ref  global::TigerConnectionUnit.TCurrentClientIDS aNewCurrentClientIDS)
        {
            // Copies from this instance into the argument, which must already be a live instance:
            // only its fields are written and the ref reference itself is never replaced.
            // a.CopyIDS(ref b) has the same effect on these fields as
            // b.PasteToCurrentClientIDS(a).
            aNewCurrentClientIDS.FTgUserName = this.FTgUserName;
            aNewCurrentClientIDS.FKlient_Id = this.FKlient_Id;
            aNewCurrentClientIDS.FTgDocument_id = this.FTgDocument_id;
            aNewCurrentClientIDS.FTgAdmin_Id = this.FTgAdmin_Id;
            aNewCurrentClientIDS.FRespite_Form = this.FRespite_Form;
            aNewCurrentClientIDS.FRespite_Id = this.FRespite_Id;
            aNewCurrentClientIDS.FTgService_id = this.FTgService_id;
            // Copied as a plain value together with both dates below, so the target gets the
            // source's parsed dates without a new lookup.
            aNewCurrentClientIDS.FTgPeriod_id = this.FTgPeriod_id;
            aNewCurrentClientIDS.FTgStage_id = this.FTgStage_id;
            aNewCurrentClientIDS.FTgStatus_id = this.FTgStatus_id;
            aNewCurrentClientIDS.FTgStatusText_id = this.FTgStatusText_id;
            aNewCurrentClientIDS.FTgFolderPath = this.FTgFolderPath;
            aNewCurrentClientIDS.FTgUser_password = this.FTgUser_password;
            aNewCurrentClientIDS.FTgPeriodStartTDate_id = this.FTgPeriodStartTDate_id;
            aNewCurrentClientIDS.FTgPeriodEndTDate_id = this.FTgPeriodEndTDate_id;
        }

        /// <summary>Implements Delphi method TCurrentClientIDS.PasteToCurrentClientIDS</summary>
        public void PasteToCurrentClientIDS(global::TigerConnectionUnit.TCurrentClientIDS IncomingCurrentClientIDS)
        {
            // Reverse of CopyIDS: overwrites this instance from the argument, which must not be
            // null; like CopyIDS it bypasses SetTgPeriod_id.
            this.FTgUserName = IncomingCurrentClientIDS.FTgUserName;
            this.FKlient_Id = IncomingCurrentClientIDS.FKlient_Id;
            this.FTgDocument_id = IncomingCurrentClientIDS.FTgDocument_id;
            this.FTgAdmin_Id = IncomingCurrentClientIDS.FTgAdmin_Id;
            this.FRespite_Form = IncomingCurrentClientIDS.FRespite_Form;
            this.FRespite_Id = IncomingCurrentClientIDS.FRespite_Id;
            this.FTgService_id = IncomingCurrentClientIDS.FTgService_id;
            this.FTgPeriod_id = IncomingCurrentClientIDS.FTgPeriod_id;
            this.FTgStage_id = IncomingCurrentClientIDS.FTgStage_id;
            this.FTgStatus_id = IncomingCurrentClientIDS.FTgStatus_id;
            this.FTgStatusText_id = IncomingCurrentClientIDS.FTgStatusText_id;
            this.FTgFolderPath = IncomingCurrentClientIDS.FTgFolderPath;
            this.FTgUser_password = IncomingCurrentClientIDS.FTgUser_password;
            this.FTgPeriodStartTDate_id = IncomingCurrentClientIDS.FTgPeriodStartTDate_id;
            this.FTgPeriodEndTDate_id = IncomingCurrentClientIDS.FTgPeriodEndTDate_id;
        }

        /// <summary>Implements Delphi method TObject.Free</summary>
        public void Free()
        {
            // Hands release of this object to TObjectHelper rather than doing it here.
            global::Borland.Delphi.TObjectHelper.Free(this);
        }

        /// <summary>Implements Delphi method TObject.ClassType</summary>
        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            // Returns the runtime class reference from TObjectHelper; ClassParent and InheritsFrom
            // use the same reference type.
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>Implements Delphi method TObject.ClassName</summary>
        [global::Borland.Delphi.TMethodAttribute(global::Borland.Delphi.EMethodKind.mkClassFunction)]
        public static string ClassName(gu Self)
        {
            // These static class functions take the class as an explicit Self argument and forward
            // it unchanged to TObjectHelper; none of them reads instance fields.
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        /// <summary>Implements Delphi method TObject.ClassNameIs</summary>
        [global::Borland.Delphi.TMethodAttribute(global::Borland.Delphi.EMethodKind.mkClassFunction)]
        public static bool ClassNameIs(gu Self, [In] string Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        /// <summary>Implements Delphi method TObject.ClassParent</summary>
        [global::Borland.Delphi.TMethodAttribute(global::Borland.Delphi.EMethodKind.mkClassFunction)]
        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(gu Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        /// <summary>Implements Delphi method TObject.ClassInfo</summary>
        [global::Borland.Delphi.TMethodAttribute(global::Borland.Delphi.EMethodKind.mkClassFunction)]
        public static global::System.Type ClassInfo(gu Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        /// <summary>Implements Delphi method TObject.InheritsFrom</summary>
        [global::Borland.Delphi.TMethodAttribute(global::Borland.Delphi.EMethodKind.mkClassFunction)]
        public static bool InheritsFrom(gu Self, global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        /// <summary>Implements Delphi method TObject.MethodAddress</summary>
        [global::Borland.Delphi.TMethodAttribute(global::Borland.Delphi.EMethodKind.mkClassFunction)]
        public static global::System.Reflection.MemberInfo MethodAddress(gu Self, [In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        /// <summary>Implements Delphi method TObject.MethodName</summary>
        [global::Borland.Delphi.TMethodAttribute(global::Borland.Delphi.EMethodKind.mkClassFunction)]
        public static string MethodName(gu Self, global::System.Reflection.MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>Implements Delphi method TObject.FieldAddress</summary>
        public object FieldAddress([In] string AName)
        {
            // Name lookup on this instance is done entirely by TObjectHelper.
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>Implements Delphi method TObject.Dispatch</summary>
        public void Dispatch(ref  object Message)
        {
            // Message is passed by ref, so any replacement made during dispatch is visible to the
            // caller.
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the TigerConnectionUnit unit class's static constructor to run before this type
        /// is first used, so that unit's initialization comes first; NoInlining stops the JIT from
        /// inlining this constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCurrentClientIDS()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TigerConnectionUnit.Units.TigerConnectionUnit).TypeHandle);
        }
    }
}
