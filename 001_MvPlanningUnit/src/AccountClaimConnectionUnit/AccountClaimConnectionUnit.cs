/*
 * Turns a stored comma-separated list of account-claim Ids into a checkable list of the entries in
 * the post-type list, and writes the checked Ids back. TAccountClaimConnections reads the Id text
 * from either a TStrMd model or a plain string. It loads the entries through the app storage unit
 * and creates one TAccountClaimConnection per entry, checked when its Id appears in that text.
 * Each connection holds a back reference to its owner, so changing Checked makes the owner rebuild
 * the Id list, but it stores the list only when built from a model. The static helpers test
 * whether one Id is in the stored text without building any list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Delphi;
using AccountClaimConnectionUnit;
using AuditBasicUnit;
using MvModelUnit;
using BaseAppStorageUnit;
using MvAuditStepModelsUnit;
using MvUtilsUnit;
using AuditAppUnit;
using AccountUnit;
using RiskFrameUnit;
using AuditAppRes.Properties;
using AuditAppRes;

namespace AccountClaimConnectionUnit
{
    [TUnitName("AccountClaimConnectionUnit")]
    public partial class TAccountClaimConnection
    {
        // Fields and Constants
        #region Variables
        internal TAccountClaimConnections FOwner;

        /// <summary>
        /// Compared against the Ids in the stored comma text, and written back by MakeRefCommaList.
        /// </summary>
        internal string FId;

        internal string FName;

        /// <summary>
        /// Joined by MakeShortValueCommaList for display, and shown in brackets by Caption.
        /// </summary>
        internal string FShortName;

        internal bool FChecked = false;

        #endregion

        // Methods and Functions
        #region Methods
        internal void SetChecked([In] bool Value)
        {
            // Only a real change notifies the owner, so setting the same value again does not
            // rewrite the model's Value.
            if (this.FChecked != Value)
            {
                this.FChecked = Value;
                // The field is updated before the owner is told, because ChildChanged reads every
                // entry's Checked state to rebuild the whole Id list.
                this.FOwner.ChildChanged(this);
            }
        }

        internal string GetCaption()
        {
            // Example: Name "Alpha" and ShortName "A" give "Alpha [A]".
            return this.FName + " [" + this.FShortName + "]";
        }
        #endregion

        // Constructors and Destructors
        #region Constructors
        public TAccountClaimConnection(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TAccountClaimConnections Owner, string Id, string ShortName, string Name, bool Checked)
        {
            this.FOwner = Owner;
            this.FId = Id;
            this.FName = Name;
            this.FShortName = ShortName;
            // Assigns the field directly instead of going through SetChecked, so building the list
            // from stored text never calls ChildChanged or writes into the model.
            this.FChecked = Checked;
        }
        #endregion
        /// <summary>
        /// Name property
        /// </summary>
        #region Properties
        [Browsable(false)]
        public string Name
        {
            get
            {
                return this.FName;
            }
        }

        /// <summary>
        /// Id property
        /// </summary>
        [Browsable(false)]
        public string Id
        {
            get
            {
                return this.FId;
            }
        }

        /// <summary>
        /// ShortName property
        /// </summary>
        [Browsable(false)]
        public string ShortName
        {
            get
            {
                return this.FShortName;
            }
        }

        /// <summary>
        /// Checked property
        /// </summary>
        [Browsable(false)]
        public bool Checked
        {
            get
            {
                return this.FChecked;
            }

            set
            {
                SetChecked(value);
            }
        }

        /// <summary>
        /// Caption property
        /// </summary>
        [Browsable(false)]
        public string Caption
        {
            get
            {
                return GetCaption();
            }
        }
        #endregion

        static TAccountClaimConnection()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountClaimConnectionUnit.Units.AccountClaimConnectionUnit).TypeHandle);
        }
    }

    [TUnitName("AccountClaimConnectionUnit")]
    public partial class TAccountClaimConnections
        : IAccountClaimConnections,
          IDisposable
    {
        // Fields and Constants
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;

        /// <summary>
        /// Holds the entries in post-type list order; Dispose frees it, and a TObjectList by
        /// default frees its items with it.
        /// </summary>
        internal TObjectList FList;

        internal string FConnectionStr;

        /// <summary>
        /// When set, this model is both the source of the checked Ids and the target ChildChanged
        /// writes to; when null, FConnectionStr is read instead and check changes are kept only in
        /// memory.
        /// </summary>
        internal MvModelUnit.TStrMd FConnectionModel;

        protected internal bool Disposed_ = false;

        // Constructors and Destructors
        public TAccountClaimConnections()
        {
        }

        public TAccountClaimConnections(MvModelUnit.TStrMd ConnectionModel)
        {
            FList = new TObjectList();
            FConnectionModel = ConnectionModel;
            FConnectionStr = "";
            if (FConnectionModel != null)
            {
                // A null model leaves no storage unit, and the post-type lookup is then called
                // with null.
                FAppStorageUnit = MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(FConnectionModel);
            }
            else
            {
                FAppStorageUnit = null;
            }

            // Runs last because it reads FConnectionModel, FConnectionStr and FAppStorageUnit.
            GetAccountClaimFromModelOrStr();
        }

        public TAccountClaimConnections(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string ConnectionStr)
        {
            FList = new TObjectList();
            FConnectionModel = null;
            FConnectionStr = ConnectionStr;
            FAppStorageUnit = AppStorageUnit;
            GetAccountClaimFromModelOrStr();
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // Disposed_ keeps a second Dispose from freeing the list again.
                FList.Free();
                Disposed_ = true;
            }
        }

        internal void GetAccountClaimFromModelOrStr()
        {
            // Clearing first makes a repeated call rebuild the list from scratch.
            this.FList.Clear();
            MvModelUnit.TMd LmdConnection = MvAuditStepModelsUnit.TAuditStepHandler.FindPostTypeList(FAppStorageUnit, 1);
            // Entries are loaded only when the lookup yields exactly one sub-model; otherwise the
            // list stays empty and both comma lists come out empty.
            if (LmdConnection != null && LmdConnection.ModelCount() == 1)
            {
                string LTmpStr = null;
                MvAuditStepModelsUnit.TPostTypeMd PostTypes = (MvAuditStepModelsUnit.TPostTypeMd)LmdConnection.GetModel(0);
                if (FConnectionModel != null)
                {
                    LTmpStr = FConnectionModel.Value;
                }
                else
                {
                    LTmpStr = FConnectionStr;
                }

                Borland.Vcl.TStringList LTmpList = new Borland.Vcl.TStringList();
                try
                {
                    // CommaText splits the text into separate Ids, so the lookup below matches
                    // whole Ids, not substrings. Example: stored "A1,B2" with entries A1, B2 and
                    // C3 checks only A1 and B2.
                    LTmpList.CommaText = LTmpStr;
                    for (int I = 0; I < PostTypes.ModelCount(); I++)
                    {
                        TShortStrMd LAccountClaim = (TShortStrMd)PostTypes.GetModel(I);
                        // Stored Ids that match no child get no entry, so they vanish from the
                        // model the next time ChildChanged rebuilds it.
                        FList.Add(new TAccountClaimConnection(FAppStorageUnit, this, LAccountClaim.Id, LAccountClaim.ShortValue, LAccountClaim.Value, !(LTmpList.IndexOf(LAccountClaim.Id) == -1)));
                    }
                }
                finally
                {
                    LTmpList.Free();
                }
            }
        }

        public static bool IsAccountClaimConnected(MvModelUnit.TStrMd ConnectionModel, string AccountClaimRef)
        {
            // A null model counts as having no connections.
            if (ConnectionModel != null)
            {
                return IsAccountClaimConnected(ConnectionModel.Value, AccountClaimRef);
            }
            else
            {
                return false;
            }
        }

        public static bool IsAccountClaimConnected([In] string ConnectionStr, string AccountClaimRef)
        {
            Borland.Vcl.TStringList LTmpList = new Borland.Vcl.TStringList();
            try
            {
                // Parses the text the same way the list loader does, but needs no storage unit or
                // post-type list.
                LTmpList.CommaText = ConnectionStr;
                return !(LTmpList.IndexOf(AccountClaimRef) == -1);
            }
            finally
            {
                LTmpList.Free();
            }
        }

        internal void ChildChanged(TAccountClaimConnection Sender)
        {
            // Rebuilds the whole list from all entries instead of applying only Sender's change,
            // so the stored order follows the post-type list, not the text first read.
            if (FConnectionModel != null)
            {
                FConnectionModel.Value = MakeRefCommaList();
            }
        }

        internal TAccountClaimConnection get_AccountClaimConnections(int I)
        {
            return this.FList.get_Items(I) as TAccountClaimConnection;
        }

        internal int get_AccountClaimConnectionCount()
        {
            return this.FList.Count;
        }

        internal string MakeRefCommaList()
        {
            string Result = "";
            for (int I = 0; I < this.FList.Count; I++)
            {
                if (this.get_AccountClaimConnections(I).Checked)
                {
                    // The first checked Id starts the text and later ones get a leading comma.
                    // Example: A1 and C3 checked out of A1, B2, C3 gives "A1,C3"; none checked
                    // gives "".
                    if (Result != null && Result.Length > 0)
                    {
                        Result = Result + "," + this.get_AccountClaimConnections(I).Id;
                    }
                    else
                    {
                        Result = this.get_AccountClaimConnections(I).Id;
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Explicit interface members forward to the internal methods.
        /// </summary>
        string IAccountClaimConnections.MakeRefCommaList()
        {
            return this.MakeRefCommaList();
        }

        /// <summary>
        /// Same join as MakeRefCommaList but with short names, e.g. checked short names "a" and "c"
        /// give "a,c".
        /// </summary>
        internal string MakeShortValueCommaList()
        {
            string Result = "";
            for (int I = 0; I < this.FList.Count; I++)
            {
                if (this.get_AccountClaimConnections(I).Checked)
                {
                    if (Result != null && Result.Length > 0)
                    {
                        Result = Result + "," + this.get_AccountClaimConnections(I).ShortName;
                    }
                    else
                    {
                        Result = this.get_AccountClaimConnections(I).ShortName;
                    }
                }
            }

            return Result;
        }

        string IAccountClaimConnections.MakeShortValueCommaList()
        {
            return this.MakeShortValueCommaList();
        }

        static TAccountClaimConnections()
        {
            // Runs the unit class's static constructor before this type is first used, so
            // unit-level initialization is already done.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountClaimConnectionUnit.Units.AccountClaimConnectionUnit).TypeHandle);
        }
    }
}
