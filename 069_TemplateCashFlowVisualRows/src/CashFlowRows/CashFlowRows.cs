/*
 * Models one cash-flow row as a kind plus a payload object chosen by that kind, and adds a
 * separate set of adjust values that is kept next to the payload. Setting CFKind frees the old
 * payload and builds a new one through TCFData.CreateData, so the payload's class always matches
 * the kind. DoRead and DoWrite save the row as a "cf-data" child node holding the kind and the
 * payload. An "adjust" child is added only when adjust values exist. TCFData is the base payload:
 * its hooks do nothing, and it also supplies the factory and the mapping from kind names back to
 * kinds.
 */
using Borland.Delphi;
using Borland.Vcl.Classes;
using Borland.Vcl;
using Borland.Vcl.Forms;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CashFlowRows
{
    public partial class TCashFlowRow : global::CustomRuntimeRows.TCustomRuntimeDataRow
    {
        /// <summary>
        /// The enum's ordinal values are also used as indexes into CFKindArr when a kind is written
        /// to or read from XML. Adding, removing or reordering members therefore changes which
        /// strings are saved and found.
        /// </summary>
        public enum TCFKind : byte
        {
            cfRoot,
            cfHeader,
            cfHeaderSum,
            cfManualEntry,
            cfChange,
            cfAccounts,
            cfAdditional
        }

        /// <summary>
        /// Starts at cfRoot (ordinal 0), but no payload exists until CFKind is assigned for the
        /// first time.
        /// </summary>
        internal TCFKind FCFKind;
        internal global::CashFlowRows.TCFData FData;
        internal global::AccountRowManagerTypes.TARMValues FAdjustValues;

        internal global::CashFlowRows.TCashFlowRowManager GetRowManager()
        {
            // The as-cast gives null, not an exception, when the base manager is not a
            // TCashFlowRowManager.
            return base.RowManager as CashFlowRows.TCashFlowRowManager;
        }

        internal void SetCFKind([In] TCFKind Value)
        {
            // The check on FData == null makes the first assignment build a payload even when the
            // new kind equals the default cfRoot. Assigning the same kind again later keeps the
            // current payload and its contents.
            if (this.FCFKind != Value || this.FData == null)
            {
                this.FCFKind = Value;
                // FreeAndNil takes an object reference, so the payload goes through a temporary
                // and the cleared value is copied back. The new payload is then created for the
                // kind that was just stored.
                object __tempObj1 = this.FData;
                global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref __tempObj1);
                this.FData = __tempObj1 as global::CashFlowRows.TCFData;
                this.FData = global::CashFlowRows.TCFData.CreateData(this, this.FCFKind);
            };
        }

        internal void AdjustValuesChanged([In] global::AccountRowManagerTypes.TARMValues OldValues, [In] global::AccountRowManagerTypes.TARMValues NewValues)
        {
            // Observers get ccChildAdded on every change of the adjust values; the old and new
            // values are not compared.
            base.NotifyObservers(global::AccountRowManagerTypes.TChangedCommand.ccChildAdded, this);
        }

        protected internal override void DoRead(global::AccountRowManagerXml.IXMLDataRowType XMLDataRow)
        {
            base.DoRead(XMLDataRow);

            var Node = XMLDataRow.GetChildNodes().FindNode("cf-data");
            // The kind must be set before the payload is read. If the kind changes, the payload is
            // rebuilt first, so the matching payload class reads the node. If the kind is the
            // same, the existing payload reads over its own contents.
            this.CFKind = global::CashFlowRows.TCFData.GetCFKindFromStr(global::Borland.Vcl.OleVariantHelper.op_Implicit(Node.GetAttribute("kind")));
            this.FData.Read(Node);

            Node = XMLDataRow.GetChildNodes().FindNode("adjust");
            // A missing "adjust" node clears the values, so adjust values left over from an
            // earlier read do not survive. This matches DoWrite, which leaves the node out when
            // there are no values.
            if (Node != null)
            {
                this.FAdjustValues.Read(Node);
            }
            else
            {
                this.FAdjustValues.ClearValues();
            };
        }

        protected internal override void DoWrite(global::AccountRowManagerXml.IXMLDataRowType XMLDataRow, [In] global::AccountRowManagerTypes.TDataRowManagerStates State)
        {
            base.DoWrite(XMLDataRow, State);
            var Node = XMLDataRow.AddChild("cf-data", -1);

            // The kind is saved as the CFKindArr entry at the kind's ordinal. GetCFKindFromStr
            // turns that string back into the kind.
            Node.SetAttribute("kind", global::Borland.Vcl.OleVariantHelper.op_Implicit(global::CashFlowRows.Units.CashFlowRows.CFKindArr[(byte)this.CFKind]));
            this.FData.Write(Node);

            if (this.FAdjustValues.HasValues())
            {
                Node = XMLDataRow.AddChild("adjust", -1);
                this.FAdjustValues.Write(Node);
            };
        }

        protected internal override void NewFinancialYear()
        {
            base.NewFinancialYear();
            // The adjust values are resized or shifted using the year count of the manager's
            // account list.
            this.FAdjustValues.NewFinancialYear(this.RowManager.FAccountList.GetNoOfYears());
        }

        public TCashFlowRow(RowUnit.TRowManager aRowManager) : base(aRowManager)
        {
            // Only the adjust values are created here. The payload is created later, when CFKind
            // is first assigned, which is why GetAccounts checks Data for null.
            this.FAdjustValues = new global::AccountRowManagerTypes.TARMValues();
            this.FAdjustValues.OnValuesChanged = this.AdjustValuesChanged;
        }

        public override void Destroy()
        {
            // Disposed_ makes any call after the first do nothing. The payload and adjust values
            // are freed before base.Destroy runs, and Disposed_ is set only after base.Destroy
            // returns.
            if (!this.Disposed_)
            {
                this.SetDestroying();
                object __tempObj1 = this.FData;
                global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref __tempObj1);
                this.FData = __tempObj1 as global::CashFlowRows.TCFData;

                object __tempObj2 = this.FAdjustValues;
                global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref __tempObj2);
                this.FAdjustValues = __tempObj2 as global::AccountRowManagerTypes.TARMValues;

                base.Destroy();
                this.Disposed_ = true;
            };
        }

        public void GetAccounts([In] global::Borland.Vcl.TObjectList aAccountProxyList)
        {
            if (this.Data != null)
                this.Data.GetAccounts(aAccountProxyList);
        }

        public void RemoveAccountIntervals(global::AccountRowIntervalUnit.TRowAccountInterval AccountInterval)
        {
            // Only change and accounts rows pass the call on; every other kind ignores it. The
            // casts depend on SetCFKind's rule that CreateData built the payload for the current
            // kind, for example cfChange gives TCFChangeData.
            switch (this.CFKind)
            {
                case TCFKind.cfChange:
                    ((CashFlowRows.TCFChangeData)(this.FData)).RemoveAccountIntervals(AccountInterval);
                    break;
                case TCFKind.cfAccounts:
                    ((CashFlowRows.TCFAccountsData)(this.FData)).RemoveAccountIntervals(AccountInterval);
                    break;
            };
        }

        // *** Properties ***

        [global::System.ComponentModel.Browsable(false)]
        public new TCashFlowRowManager RowManager
        {
            get
            {
                return GetRowManager();
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public TCFKind CFKind
        {
            get
            {
                return FCFKind;
            }
            [param: In]
            set
            {
                SetCFKind(value);
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::CashFlowRows.TCFData Data
        {
            get
            {
                return FData;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::AccountRowManagerTypes.TARMValues AdjustValues
        {
            get
            {
                return FAdjustValues;
            }
        }

        static TCashFlowRow()
        {
            // Runs the class constructor of the CashFlowRows unit type before this class is used,
            // so its static data, including CFKindArr, is set up.
            RuntimeHelpers.RunClassConstructor(
    typeof(global::CashFlowRows.Units.CashFlowRows).TypeHandle
);
        }
    }
}

namespace CustomRuntimeRows
{
    /// <summary>
    /// Adds nothing beyond the base row except a static constructor that forces the
    /// CustomRuntimeRows unit type to initialise.
    /// </summary>
    public class TCustomRuntimeDataRow : global::CustomDataRows.TCustomDataRow
    {
        public TCustomRuntimeDataRow(RowUnit.TRowManager aRowManager) : base(aRowManager)
        {
        }

        static TCustomRuntimeDataRow()
        {
            RuntimeHelpers.RunClassConstructor(
    typeof(global::CustomRuntimeRows.Units.CustomRuntimeRows).TypeHandle
);
        }
    }
}

namespace CashFlowRows
{
    public partial class TCFData : global::RowAccountUnit.IAccountIntervalInfoListOwner, global::AccountIntervalUnit.IIntervalInfoListOwner
    {
        /// <summary>
        /// The row that owns this payload, as given to CreateData.
        /// </summary>
        protected internal global::CustomDataRows.TCustomDataRow FRow;

        internal object GetInstance()
        {
            return this;
        }
        /// <summary>
        /// The interface implementations here pass each call to the internal member of the same
        /// name.
        /// </summary>
        object global::AccountIntervalUnit.IIntervalInfoListOwner.GetInstance()
        {
            return GetInstance();
        }

        internal void AccountAdded(global::RowAccountUnit.TRowAccount aAccount, global::RowAccountUnit.TRowAccountList Sender)
        {
        }
        void global::RowAccountUnit.IAccountIntervalInfoListOwner.AccountAdded(global::RowAccountUnit.TRowAccount aAccount, global::RowAccountUnit.TRowAccountList Sender)
        {
            AccountAdded(aAccount, Sender);
        }

        internal bool AdjustAccountValues([In] global::RowAccountUnit.TRowAccount aAccount, global::AccountIntervalUnit.TIntervalInfoKind aKind, global::AccountRowManagerTypes.TARMValues aValues, object RowManager)
        {
            // The base payload never adjusts account values and always returns false.
            return false;
        }
        bool global::RowAccountUnit.IAccountIntervalInfoListOwner.AdjustAccountValues(global::RowAccountUnit.TRowAccount aAccount, global::AccountIntervalUnit.TIntervalInfoKind aKind, global::AccountRowManagerTypes.TARMValues aValues, object RowManager)
        {
            return AdjustAccountValues(aAccount, aKind, aValues, RowManager);
        }

        /// <summary>
        /// A cfRoot row uses this base class directly, so every virtual member below does nothing
        /// for it.
        /// </summary>
        public TCFData(global::CustomDataRows.TCustomDataRow aRow)
        {
            FRow = aRow;
        }

        public virtual void Read([In] global::Borland.Vcl.IXMLNode Node)
        {
        }

        public virtual void Write([In] global::Borland.Vcl.IXMLNode Node)
        {
        }

        public virtual void GetValues(global::AccountRowManagerTypes.TARMValues aValues)
        {
        }

        public virtual void GetAccounts([In] global::Borland.Vcl.TObjectList aAccountProxyList)
        {
        }

        public virtual void GetAccountValue([In] string AccountId, global::AccountRowManagerTypes.TARMValues AccountValues, global::AccountRowManagerTypes.TARMValues NewValues)
        {
        }
        public virtual void RemoveAccountIntervals(global::AccountRowIntervalUnit.TRowAccountInterval AccountInterval)
        {
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::CustomDataRows.TCustomDataRow Owner
        {
            get
            {
                return FRow;
            }
        }

        public static global::CashFlowRows.TCFData CreateData(global::CustomDataRows.TCustomDataRow aRow, global::CashFlowRows.TCashFlowRow.TCFKind CFKind)
        {
            // Turns a kind into its payload class. For example, cfAccounts gives TCFAccountsData.
            // A byte value outside the seven members, such as (TCFKind)7, reaches the default case
            // and throws.
            switch (CFKind)
            {
                case TCashFlowRow.TCFKind.cfRoot:
                    return new TCFData(aRow);
                case TCashFlowRow.TCFKind.cfHeader:
                    return new TCFHeaderData(aRow);
                case TCashFlowRow.TCFKind.cfHeaderSum:
                    return new TCFHeaderSumData(aRow);
                case TCashFlowRow.TCFKind.cfManualEntry:
                    return new TCFManualEntryData(aRow);
                case TCashFlowRow.TCFKind.cfChange:
                    return new TCFChangeData(aRow);
                case TCashFlowRow.TCFKind.cfAccounts:
                    return new TCFAccountsData(aRow);
                case TCashFlowRow.TCFKind.cfAdditional:
                    return new TCFAdditionalData(aRow);
                default:
                    throw new global::System.Exception("TCFData.CreateData: Unkonown CFKind.");
            };
        }

        public static global::CashFlowRows.TCFData GetData(global::CustomDataRows.TCustomDataRow aRow)
        {
            // Any row that is not a TCashFlowRow is cast to TTemplateCashFlowRow. Any other row
            // type makes that cast throw InvalidCastException.
            if (aRow is global::CashFlowRows.TCashFlowRow)
                return ((global::CashFlowRows.TCashFlowRow)(aRow)).Data;
            else
                return ((global::TemplateCashFlowRows.TTemplateCashFlowRow)(aRow)).Data;
        }

        public static global::CashFlowRows.TCashFlowRow.TCFKind GetCFKindFromStr(string aStr)
        {
            // Tests CFKindArr entries in ordinal order starting from cfRoot and stops when the
            // call on the entry and aStr returns 0. For example, a string that matches the
            // cfChange entry stops the loop after four steps, at ordinal 4.
            var Result = TCashFlowRow.TCFKind.cfRoot;
            while (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(global::CashFlowRows.Units.CashFlowRows.CFKindArr[(byte)Result], aStr) != 0)
            {
                Result = (TCashFlowRow.TCFKind)((byte)Result + 1);
                // After cfAdditional (ordinal 6) has been tested, the next value is 7. No entry
                // exists for 7, so an exception naming aStr is thrown.
                if (Result == TCashFlowRow.TCFKind.cfAdditional + 1)
                    throw global::Borland.Vcl.ExceptionHelper.CreateFmt(global::Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(System.Exception).TypeHandle), "TCFData.GetCFKindFromStr: Str %s not found.", new object[] { aStr });
            }
            ;
            return Result;
        }
        public void Free()
        {
            // Free, ClassType and the static class members below pass the call to TObjectHelper
            // with this instance or with Self.
            global::Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [global::Borland.Delphi.TMethodAttribute((uint)4)]
        public static string ClassName(global::CashFlowRows.TCFData.cr Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [global::Borland.Delphi.TMethodAttribute((uint)4)]
        public static bool ClassNameIs(global::CashFlowRows.TCFData.cr Self, [In]string Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [global::Borland.Delphi.TMethodAttribute((uint)4)]
        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(global::CashFlowRows.TCFData.cr Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [global::Borland.Delphi.TMethodAttribute((uint)4)]
        public static Type ClassInfo(global::CashFlowRows.TCFData.cr Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [global::Borland.Delphi.TMethodAttribute((uint)4)]
        public static bool InheritsFrom(global::CashFlowRows.TCFData.cr Self, global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [global::Borland.Delphi.TMethodAttribute((uint)4)]
        public static MemberInfo MethodAddress(global::CashFlowRows.TCFData.cr Self, [In]string AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [global::Borland.Delphi.TMethodAttribute((uint)4)]
        public static string MethodName(global::CashFlowRows.TCFData.cr Self, MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In]string AName)
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            // Sends Message to this instance through TObjectHelper; Message is passed by
            // reference.
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        static TCFData() {
            // Makes sure the CashFlowRows unit type is initialised before CreateData or
            // GetCFKindFromStr reads CFKindArr.
            RuntimeHelpers.RunClassConstructor(
    typeof(global::CashFlowRows.Units.CashFlowRows).TypeHandle
);
        }
    }
}
