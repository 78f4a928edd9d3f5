// Product classes of AccountIntervalUnit that the first commit uses and does not declare: the concrete
// account interval (start-stop of one id length), the group interval (an id prefix written "(12)"), the
// interval kind, the list owner interface, the metaclasses the unit's files name, and TIntervalInfoList.Read.
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace CyveviaFinanceStrings.Units
{
    /// <summary>Unit class of the finance resource strings (the strings are looked up by key).</summary>
    public class CyveviaFinanceStrings { }
}

namespace AccountUtils
{
    public partial class TAccountUtils
    {
        public class c : __na21253d601aa31a4612b438b { public c() { FInstanceTypeHandle = typeof(TAccountUtils).TypeHandle; } }
    }
    public partial class EMEPAccountException
    {
        public class d : __na21253d601aa31a4612b438b { public d() { FInstanceTypeHandle = typeof(EMEPAccountException).TypeHandle; } }
    }
}

namespace AccountIntervalUnit
{
    using AccountUtils;

    public enum TIntervalInfoKind { iikNormal, iikPositiv, iikNegativ }

    public interface IIntervalInfoListOwner { object GetInstance(); }

    public static class AccountIntervalConsts
    {
        /// <summary>Characters dropped from interval text before it is parsed.</summary>
        public static readonly string[] CharToRemove = { " ", "\t" };
    }

    public abstract partial class TCustomIntervalInfo
    {
        public class e : __na21253d601aa31a4612b438b { public e() { FInstanceTypeHandle = typeof(TCustomIntervalInfo).TypeHandle; } }
        protected internal bool Disposed_;
        public virtual void Destroy() { Disposed_ = true; }
        protected string KindPrefix() { return FKind == TIntervalInfoKind.iikPositiv ? "+" : FKind == TIntervalInfoKind.iikNegativ ? "-" : ""; }
    }

    /// <summary>An account range StartId..StopId; both ids have the same length.</summary>
    [TUnitName("AccountIntervalUnit")]
    public class TIntervalInfo : TCustomIntervalInfo
    {
        internal string FStartId = "";
        internal string FStopId = "";
        public TIntervalInfo() { }
        public TIntervalInfo([In] string aStartId, [In] string aStopId, [In] TIntervalInfoKind aKind)
        {
            FStartId = aStartId ?? ""; FStopId = aStopId ?? ""; FKind = aKind; FIdLength = FStartId.Length;
        }
        public string StartId { get { return FStartId; } }
        public string StopId { get { return FStopId; } }
        public override bool ContainsAccount(string aAccountId)
        {
            return aAccountId != null && aAccountId.Length == FStartId.Length
                && TAccountUtils.CompareAccounts(FStartId, aAccountId) <= 0 && TAccountUtils.CompareAccounts(aAccountId, FStopId) <= 0;
        }
        public override string ToString() { return KindPrefix() + (FStartId == FStopId ? FStartId : FStartId + "-" + FStopId); }
        public override bool Equal([In] TCustomIntervalInfo aInfo)
        {
            TIntervalInfo o = aInfo as TIntervalInfo;
            return o != null && base.Equal(aInfo) && o.FStartId == FStartId && o.FStopId == FStopId;
        }
        protected internal override void Read(IXMLNode IntervalInfo)
        {
            base.Read(IntervalInfo);
            FStartId = IntervalInfo.GetChildNodes().GetNode("start").GetText() ?? "";
            FStopId = IntervalInfo.GetChildNodes().GetNode("stop").GetText() ?? "";
            FIdLength = FStartId.Length;
        }
        protected internal override void Write(IXMLNode IntervalInfo)
        {
            base.Write(IntervalInfo);
            IntervalInfo.GetChildNodes().GetNode("start").SetNodeValue(FStartId);
            IntervalInfo.GetChildNodes().GetNode("stop").SetNodeValue(FStopId);
        }
    }

    /// <summary>All accounts whose id begins with GroupId.</summary>
    [TUnitName("AccountIntervalUnit")]
    public class TGroupIntervalInfo : TCustomIntervalInfo
    {
        public class __nfa3a3b9ec5a5bdef16a734b1 : __na21253d601aa31a4612b438b
        {
            public static TClass __nb235c1e93c71e7796b98d39c = new __nfa3a3b9ec5a5bdef16a734b1();
            public __nfa3a3b9ec5a5bdef16a734b1() { FInstanceTypeHandle = typeof(TGroupIntervalInfo).TypeHandle; }
        }
        internal string FGroupId = "";
        public TGroupIntervalInfo() { }
        public TGroupIntervalInfo([In] string aGroupId, [In] TIntervalInfoKind aKind)
        {
            FGroupId = aGroupId ?? ""; FKind = aKind; FIdLength = FGroupId.Length;
        }
        public string GroupId { get { return FGroupId; } }
        public override bool ContainsAccount(string aAccountId)
        {
            return aAccountId != null && FGroupId.Length > 0 && aAccountId.StartsWith(FGroupId, System.StringComparison.OrdinalIgnoreCase);
        }
        public override string ToString() { return "(" + KindPrefix() + FGroupId + ")"; }
        public override bool Equal([In] TCustomIntervalInfo aInfo)
        {
            TGroupIntervalInfo o = aInfo as TGroupIntervalInfo;
            return o != null && base.Equal(aInfo) && o.FGroupId == FGroupId;
        }
        protected internal override void Read(IXMLNode IntervalInfo)
        {
            base.Read(IntervalInfo);
            FGroupId = IntervalInfo.GetChildNodes().GetNode("group").GetText() ?? "";
            FIdLength = FGroupId.Length;
        }
        protected internal override void Write(IXMLNode IntervalInfo)
        {
            base.Write(IntervalInfo);
            IntervalInfo.GetChildNodes().GetNode("group").SetNodeValue(FGroupId);
        }
    }

    public partial class TIntervalInfoList
    {
        /// <summary>Adds the intervals that Write stored under IntervalInfos.</summary>
        public void Read(IXMLNode IntervalInfos)
        {
            IXMLNodeList nodes = IntervalInfos.GetChildNodes();
            for (int i = 0; i < nodes.GetCount(); i++)
            {
                IXMLNode node = nodes.Get(i);
                if (node.GetNodeName() != "interval-info") continue;
                TCustomIntervalInfo info = node.GetChildNodes().FindNode("group") != null ? CreateGroupInterval() : CreateInterval();
                info.Read(node);
                Add(info);
            }
        }
    }
}
