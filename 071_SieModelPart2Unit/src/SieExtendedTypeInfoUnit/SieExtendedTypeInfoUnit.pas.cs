/*
 * Keeps, per account, a base account type (balance or income) and an extended type (unknown,
 * asset, liability, income or cost), and persists them in the accounts manager's metadata under a
 * "SieExtendedTypeInfo" node. Two lists work together: ten digit-keyed group entries seeded by the
 * constructor give the default, and single-account interval entries hold overrides. GetType and
 * GetTypeUnvalidated look in the interval list first and fall back to the groups. SetType adds an
 * override only when the wanted pair differs from the matching group. Saving first drops overrides
 * that equal their group, then rewrites the "group" and "interval" child nodes.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using OleVariant = System.String; // the variants here carry attribute and node names

namespace SieExtendedTypeInfoUnit
{
    [Borland.Delphi.TUnitName("SieExtendedTypeInfoUnit")]
    public partial class TSieExtendedTypeInfo : IDisposable
    {
        /// <summary>
        /// Group entries that give the default types for every account the group covers; filled by
        /// the constructor or replaced by LoadFromAccountsManager.
        /// </summary>
        internal TSieExtendedTypeInfo.TDataList FGroupDataList;
        /// <summary>
        /// Per-account overrides; every entry has StartId equal to StopId, enforced by the
        /// TIntervalData constructor.
        /// </summary>
        internal TSieExtendedTypeInfo.TDataList FIntervalDataList;
        /// <summary>
        /// Set by Dispose so a second call does not free the lists again.
        /// </summary>
        protected internal bool Disposed_ = new bool();
        internal partial class TGroupData : AccountIntervalUnit.TGroupIntervalInfo
        {
            internal SieModelPart2Unit.TAccountType FExtendedAccountType = new SieModelPart2Unit.TAccountType();
            internal AccountsManagerInterfaceUnit.TAccountType FAccountType = new AccountsManagerInterfaceUnit.TAccountType();
            /// <summary>
            /// Reads the base group data, then the "AT" and "EAT" attributes; any value other than
            /// the letters the StrTo converters accept raises an exception, so a node missing
            /// either attribute cannot be loaded.
            /// </summary>
            protected internal override void Read(IXMLNode IntervalInfo ) {
                base.Read(IntervalInfo);
                FAccountType = TSieExtendedTypeInfo.StrToAccountType(((string)(IntervalInfo.GetAttribute("AT"))));
                FExtendedAccountType = TSieExtendedTypeInfo.StrToExtendedAccountType(((string)(IntervalInfo.GetAttribute("EAT"))));
            }

            /// <summary>
            /// Writes the same two attributes that Read expects; an account type other than balance
            /// or income throws in AccountTypeToStr.
            /// </summary>
            protected internal override void Write(IXMLNode IntervalInfo ) {
                base.Write(IntervalInfo);
                IntervalInfo.SetAttribute("AT", TSieExtendedTypeInfo.AccountTypeToStr(FAccountType));
                IntervalInfo.SetAttribute("EAT", TSieExtendedTypeInfo.ExtendedAccountTypeToStr(FExtendedAccountType));
            }

            public TGroupData(string aGroupId, AccountIntervalUnit.TIntervalInfoKind aKind, AccountsManagerInterfaceUnit.TAccountType aAccountType, SieModelPart2Unit.TAccountType aExtendedAccountType)
                : base(aGroupId, aKind)
            {
                FAccountType = aAccountType;
                FExtendedAccountType = aExtendedAccountType;
            }

        }

        internal partial class TIntervalData : AccountIntervalUnit.TIntervalInfo
        {
            /// <summary>
            /// Extended type returned by GetType when FAccountType matches the caller's type.
            /// </summary>
            internal SieModelPart2Unit.TAccountType FExtendedAccountType;
            internal AccountsManagerInterfaceUnit.TAccountType FAccountType;
            protected internal override void Read(IXMLNode IntervalInfo ) {
                base.Read(IntervalInfo);
                FAccountType = TSieExtendedTypeInfo.StrToAccountType(((string)(IntervalInfo.GetAttribute("AT"))));
                FExtendedAccountType = TSieExtendedTypeInfo.StrToExtendedAccountType(((string)(IntervalInfo.GetAttribute("EAT"))));
            }

            protected internal override void Write(IXMLNode IntervalInfo ) {
                base.Write(IntervalInfo);
                IntervalInfo.SetAttribute("AT", TSieExtendedTypeInfo.AccountTypeToStr(FAccountType));
                IntervalInfo.SetAttribute("EAT", TSieExtendedTypeInfo.ExtendedAccountTypeToStr(FExtendedAccountType));
            }

            /// <summary>
            /// Only single-account intervals are allowed; null and empty ids count as equal through
            /// the ?? fallback. For example ("1930", "1930") is accepted, while ("1930", "1939")
            /// throws.
            /// </summary>
            public TIntervalData(string aStartId, string aStopId, AccountIntervalUnit.TIntervalInfoKind aKind, AccountsManagerInterfaceUnit.TAccountType aAccountType, SieModelPart2Unit.TAccountType aExtendedAccountType)
                : base(aStartId, aStopId, aKind)
            {
                if (string.CompareOrdinal(aStartId ?? string.Empty, aStopId ?? string.Empty) != 0) {
                    throw new Exception(SysUtils.Format("TSieExtendedTypeInfo.TDataList: StartId and StopId should not differ. (%s, %s)", new object[] { aStartId, aStopId }));
                }

                FAccountType = aAccountType;
                FExtendedAccountType = aExtendedAccountType;
            }

        }

        internal partial class TDataList : AccountIntervalUnit.TIntervalInfoList
        {
            /// <summary>
            /// Factory override so the list holds TIntervalData; a new entry starts as atBalance
            /// with atUnknown until its own fields are set.
            /// </summary>
            protected internal override AccountIntervalUnit.TIntervalInfo CreateInterval(string aStartId  = "", string aStopId  = "", AccountIntervalUnit.TIntervalInfoKind aKind  = AccountIntervalUnit.TIntervalInfoKind.iikNormal ) {
                return new SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TIntervalData(aStartId, aStopId, aKind, AccountsManagerInterfaceUnit.TAccountType.atBalance, SieModelPart2Unit.TAccountType.atUnknown);
            }

            /// <summary>
            /// Same for groups: new entries are TGroupData with atBalance and atUnknown.
            /// </summary>
            protected internal override AccountIntervalUnit.TGroupIntervalInfo CreateGroupInterval(string aGroupId  = "", AccountIntervalUnit.TIntervalInfoKind aKind  = AccountIntervalUnit.TIntervalInfoKind.iikNormal ) {
                return new SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData(aGroupId, aKind, AccountsManagerInterfaceUnit.TAccountType.atBalance, SieModelPart2Unit.TAccountType.atUnknown);
            }

            public TDataList(bool aOwnsObjects  = true)
                : base(aOwnsObjects)
            {
            }

        }

        /// <summary>
        /// Maps atBalance to "B" and atIncome to "I"; any other value throws, so only these two can
        /// be saved.
        /// </summary>
        internal static string AccountTypeToStr(AccountsManagerInterfaceUnit.TAccountType AccountType)
        {
            string Result = null;
            switch (AccountType) {
                case AccountsManagerInterfaceUnit.TAccountType.atBalance:
                    Result = "B";
                    break;
                case AccountsManagerInterfaceUnit.TAccountType.atIncome:
                    Result = "I";
                    break;
                default:
                    throw new Exception("TSieExtendedTypeInfo.AccountTypeToStr: Unknown AccountType");
            }

            return Result;
        }

        /// <summary>
        /// Inverse of AccountTypeToStr with an ordinal, case-sensitive match; "b", an empty string
        /// or null all throw.
        /// </summary>
        internal static AccountsManagerInterfaceUnit.TAccountType StrToAccountType(string Str)
        {
            AccountsManagerInterfaceUnit.TAccountType Result = new AccountsManagerInterfaceUnit.TAccountType();
            if (string.CompareOrdinal(Str, "B") == 0) {
                Result = AccountsManagerInterfaceUnit.TAccountType.atBalance;
            }
            else
            {
                if (string.CompareOrdinal(Str, "I") == 0) {
                    Result = AccountsManagerInterfaceUnit.TAccountType.atIncome;
                }
                else
                {
                    throw new Exception("TSieExtendedTypeInfo.StrToAccountType: Unknown AccountType");
                }
            }

            return Result;
        }

        /// <summary>
        /// One letter per extended type, "U", "A", "L", "I" or "C"; any other enum value throws.
        /// </summary>
        internal static string ExtendedAccountTypeToStr(SieModelPart2Unit.TAccountType ExtendedAccountType)
        {
            string Result = null;
            switch (ExtendedAccountType) {
                case SieModelPart2Unit.TAccountType.atUnknown:
                    Result = "U";
                    break;
                case SieModelPart2Unit.TAccountType.atAsset:
                    Result = "A";
                    break;
                case SieModelPart2Unit.TAccountType.atLiability:
                    Result = "L";
                    break;
                case SieModelPart2Unit.TAccountType.atIncome:
                    Result = "I";
                    break;
                case SieModelPart2Unit.TAccountType.atCost:
                    Result = "C";
                    break;
                default:
                    throw new Exception("TSieExtendedTypeInfo.ExtendedAccountTypeToStr: Unknown AccountType");
            }

            return Result;
        }

        /// <summary>
        /// Ordinal match against the five letters from ExtendedAccountTypeToStr; everything else,
        /// lowercase included, throws.
        /// </summary>
        internal static SieModelPart2Unit.TAccountType StrToExtendedAccountType(string Str)
        {
            SieModelPart2Unit.TAccountType Result = new SieModelPart2Unit.TAccountType();
            if (string.CompareOrdinal(Str, "U") == 0) {
                Result = SieModelPart2Unit.TAccountType.atUnknown;
            }
            else
            {
                if (string.CompareOrdinal(Str, "A") == 0) {
                    Result = SieModelPart2Unit.TAccountType.atAsset;
                }
                else
                {
                    if (string.CompareOrdinal(Str, "L") == 0) {
                        Result = SieModelPart2Unit.TAccountType.atLiability;
                    }
                    else
                    {
                        if (string.CompareOrdinal(Str, "I") == 0) {
                            Result = SieModelPart2Unit.TAccountType.atIncome;
                        }
                        else
                        {
                            if (string.CompareOrdinal(Str, "C") == 0) {
                                Result = SieModelPart2Unit.TAccountType.atCost;
                            }
                            else
                            {
                                throw new Exception("TSieExtendedTypeInfo.StrToExtendedAccountType: Unknown AccountType");
                            }

                        }

                    }

                }

            }

            return Result;
        }

        /// <summary>
        /// Deletes overrides whose two types equal those of the group that contains the account,
        /// since GetType would give the same answer from the group. An override with no matching
        /// group is kept.
        /// </summary>
        internal void RemoveUnneededInterval()
        {
            AccountIntervalUnit.TCustomIntervalInfo FoundAccount = null;
            SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData GroupData;
            // Walks backwards so that Delete does not shift the entries that have not been checked
            // yet.
            for (int Index = FIntervalDataList.Count - 1; Index >= 0; Index += -1) {
                SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TIntervalData IntervalData = (SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TIntervalData)(FIntervalDataList[Index]);
                if (FGroupDataList.ContainsAccount(IntervalData.StartId, out FoundAccount, true)) {
                    GroupData = ((SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData)(FoundAccount));
                    if (GroupData.FExtendedAccountType == IntervalData.FExtendedAccountType && GroupData.FAccountType == IntervalData.FAccountType) {
                        FIntervalDataList.Delete(Index);
                    }

                }

            }
        }

        /// <summary>
        /// Seeds one group per leading digit: 1, 9 and 0 are balance/asset, 2 is balance/liability,
        /// 3 is income/income and 4 to 8 are income/cost. Both lists own their items.
        /// </summary>
        public TSieExtendedTypeInfo() : base() {
            FGroupDataList = new SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TDataList(true);
            FIntervalDataList = new SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TDataList(true);
            FGroupDataList.Add(new SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData("1", AccountIntervalUnit.TIntervalInfoKind.iikNormal, AccountsManagerInterfaceUnit.TAccountType.atBalance, SieModelPart2Unit.TAccountType.atAsset));
            FGroupDataList.Add(new SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData("2", AccountIntervalUnit.TIntervalInfoKind.iikNormal, AccountsManagerInterfaceUnit.TAccountType.atBalance, SieModelPart2Unit.TAccountType.atLiability));
            FGroupDataList.Add(new SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData("3", AccountIntervalUnit.TIntervalInfoKind.iikNormal, AccountsManagerInterfaceUnit.TAccountType.atIncome, SieModelPart2Unit.TAccountType.atIncome));
            FGroupDataList.Add(new SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData("4", AccountIntervalUnit.TIntervalInfoKind.iikNormal, AccountsManagerInterfaceUnit.TAccountType.atIncome, SieModelPart2Unit.TAccountType.atCost));
            FGroupDataList.Add(new SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData("5", AccountIntervalUnit.TIntervalInfoKind.iikNormal, AccountsManagerInterfaceUnit.TAccountType.atIncome, SieModelPart2Unit.TAccountType.atCost));
            FGroupDataList.Add(new SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData("6", AccountIntervalUnit.TIntervalInfoKind.iikNormal, AccountsManagerInterfaceUnit.TAccountType.atIncome, SieModelPart2Unit.TAccountType.atCost));
            FGroupDataList.Add(new SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData("7", AccountIntervalUnit.TIntervalInfoKind.iikNormal, AccountsManagerInterfaceUnit.TAccountType.atIncome, SieModelPart2Unit.TAccountType.atCost));
            FGroupDataList.Add(new SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData("8", AccountIntervalUnit.TIntervalInfoKind.iikNormal, AccountsManagerInterfaceUnit.TAccountType.atIncome, SieModelPart2Unit.TAccountType.atCost));
            FGroupDataList.Add(new SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData("9", AccountIntervalUnit.TIntervalInfoKind.iikNormal, AccountsManagerInterfaceUnit.TAccountType.atBalance, SieModelPart2Unit.TAccountType.atAsset));
            FGroupDataList.Add(new SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData("0", AccountIntervalUnit.TIntervalInfoKind.iikNormal, AccountsManagerInterfaceUnit.TAccountType.atBalance, SieModelPart2Unit.TAccountType.atAsset));
        }

        /// <summary>
        /// FreeAndNil needs an object variable, so each field goes through a local and is cast
        /// back, which leaves the field null.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_) {
                object GroupDataList = FGroupDataList;
                SysUtils.FreeAndNil(ref GroupDataList);
                FGroupDataList = GroupDataList as SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TDataList;
                object IntervalDataList = FIntervalDataList;
                SysUtils.FreeAndNil(ref IntervalDataList);
                FIntervalDataList = IntervalDataList as SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TDataList;
                Disposed_ = true;
            }

        }

        /// <summary>
        /// Returns the extended type only when the stored base type matches AccountType; otherwise
        /// atUnknown. An override whose base type no longer matches is removed and freed, and the
        /// group is checked instead. Example: an override for "1510" holds balance/asset; asked
        /// with atIncome, it is removed, the balance/asset group does not match income, and the
        /// result is atUnknown.
        /// </summary>
        public SieModelPart2Unit.TAccountType GetType(string AccountId, AccountsManagerInterfaceUnit.TAccountType AccountType)
        {
            SieModelPart2Unit.TAccountType Result = new SieModelPart2Unit.TAccountType();
            SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TIntervalData IntervalData = default(SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TIntervalData);
            SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData GroupData = default(SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData);
            AccountIntervalUnit.TCustomIntervalInfo FoundAccount = null;
            Result = SieModelPart2Unit.TAccountType.atUnknown;
            if (FIntervalDataList.ContainsAccount(AccountId, out FoundAccount, true)) {
                IntervalData = ((SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TIntervalData)(FoundAccount));
                if (IntervalData.FAccountType == AccountType) {
                    Result = IntervalData.FExtendedAccountType;
                }
                else
                {
                    // Remove comes before the free so the owning list does not keep a reference to
                    // the freed object.
                    FIntervalDataList.Remove(IntervalData);
                    object FreedInterval = IntervalData;
                    SysUtils.FreeAndNil(ref FreedInterval);
                    IntervalData = FreedInterval as SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TIntervalData;
                    if (FGroupDataList.ContainsAccount(AccountId, out FoundAccount, true)) {
                        GroupData = ((SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData)(FoundAccount));
                        if (GroupData.FAccountType == AccountType) {
                            Result = GroupData.FExtendedAccountType;
                        }

                    }

                }

            }
            else
            {
                // Without an override the group decides, under the same type check.
                if (FGroupDataList.ContainsAccount(AccountId, out FoundAccount, true)) {
                    GroupData = ((SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData)(FoundAccount));
                    if (GroupData.FAccountType == AccountType) {
                        Result = GroupData.FExtendedAccountType;
                    }

                }

            }

            return Result;
        }

        /// <summary>
        /// Same lookup order as GetType but ignores the base type and never changes the lists;
        /// atUnknown when neither list contains the account.
        /// </summary>
        public SieModelPart2Unit.TAccountType GetTypeUnvalidated(string AccountId)
        {
            SieModelPart2Unit.TAccountType Result = new SieModelPart2Unit.TAccountType();
            AccountIntervalUnit.TCustomIntervalInfo FoundAccount = null;
            if (FIntervalDataList.ContainsAccount(AccountId, out FoundAccount, true)) {
                Result = ((SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TIntervalData)(FoundAccount)).FExtendedAccountType;
            }
            else
            {
                if (FGroupDataList.ContainsAccount(AccountId, out FoundAccount, true)) {
                    Result = ((SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData)(FoundAccount)).FExtendedAccountType;
                }
                else
                {
                    Result = SieModelPart2Unit.TAccountType.atUnknown;
                }

            }

            return Result;
        }

        /// <summary>
        /// An existing override is always overwritten. Otherwise a new one is added only when no
        /// group contains the account or the group's pair differs, so setting the group's own types
        /// leaves the lists unchanged.
        /// </summary>
        public void SetType(string AccountId, AccountsManagerInterfaceUnit.TAccountType AccountType, SieModelPart2Unit.TAccountType ExtendedAccountType)
        {
            SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TIntervalData IntervalData = default(SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TIntervalData);
            SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData GroupData = default(SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData);
            AccountIntervalUnit.TCustomIntervalInfo FoundAccount = null;
            if (FIntervalDataList.ContainsAccount(AccountId, out FoundAccount, true)) {
                IntervalData = ((SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TIntervalData)(FoundAccount));
                IntervalData.FAccountType = AccountType;
                IntervalData.FExtendedAccountType = ExtendedAccountType;
            }
            else
            {
                if (FGroupDataList.ContainsAccount(AccountId, out FoundAccount, true)) {
                    GroupData = ((SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TGroupData)(FoundAccount));
                    if (GroupData.FAccountType != AccountType || GroupData.FExtendedAccountType != ExtendedAccountType) {
                        FIntervalDataList.Add(new SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TIntervalData(AccountId, AccountId, AccountIntervalUnit.TIntervalInfoKind.iikNormal, AccountType, ExtendedAccountType));
                    }

                }
                else
                {
                    FIntervalDataList.Add(new SieExtendedTypeInfoUnit.TSieExtendedTypeInfo.TIntervalData(AccountId, AccountId, AccountIntervalUnit.TIntervalInfoKind.iikNormal, AccountType, ExtendedAccountType));
                }

            }

        }

        /// <summary>
        /// Does nothing when the metadata has no "SieExtendedTypeInfo" node, which keeps the
        /// constructor's default groups. Otherwise both lists are emptied and rebuilt from the
        /// "group" and "interval" child nodes.
        /// </summary>
        public void LoadFromAccountsManager(AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            IXMLNode Node = default(IXMLNode);
            Node = AM.GetMetaData().GetChildNodes().FindNode("SieExtendedTypeInfo");
            if ((Node) != null) {
                FGroupDataList.Clear(false);
                FIntervalDataList.Clear(false);
                FGroupDataList.Read(Node.GetChildNodes().GetNode("group"));
                FIntervalDataList.Read(Node.GetChildNodes().GetNode("interval"));
            }

        }

        /// <summary>
        /// RemoveUnneededInterval runs first so redundant overrides are not written. The node's
        /// children are cleared before both lists are written, so nothing from an earlier save
        /// remains.
        /// </summary>
        public void SaveToAccountsManager(AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            IXMLNode Node = default(IXMLNode);
            RemoveUnneededInterval();
            Node = AM.GetMetaData().GetChildNodes().GetNode("SieExtendedTypeInfo");
            Node.GetChildNodes().Clear();
            FGroupDataList.Write(Node.GetChildNodes().GetNode("group"));
            FIntervalDataList.Write(Node.GetChildNodes().GetNode("interval"));
        }

    }

}
