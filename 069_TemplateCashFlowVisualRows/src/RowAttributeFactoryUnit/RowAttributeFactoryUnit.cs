/*
 * Keeps a process-wide registry that maps string ids to row attribute constructors and builds
 * attributes on request. The registry is a single TRowAttributeFactory list held in a unit-level
 * field and created lazily by GetInstance. It holds one TFactoryData entry per id.
 * RegisterRowAttribute and UnregisterRowAttribute look entries up through Find. GetAttribute hands
 * the id and kind to the matching constructor, and GetRowAttributeList reports the ids in
 * registration order.
 */
namespace RowAttributeFactoryUnit
{
    using AccountRowManagerTypes;
    using Borland.Delphi;
    using Borland.Vcl;
    using RowAttributeUnit;
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("RowAttributeFactoryUnit")]
    public class TRowAttributeFactory : TObjectList
    {
        public TRowAttributeFactory()
        {
        }

        public TRowAttributeFactory(bool AOwnsObjects) : base(AOwnsObjects)
        {
        }

        /// <summary>
        /// Creates the shared list on the first call and returns that same list on every later
        /// call.
        /// </summary>
        internal static TRowAttributeFactory GetInstance()
        {
            if (RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit.RowAttributeFactoryInstance == null)
                RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit.RowAttributeFactoryInstance = new TRowAttributeFactory();
            return RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit.RowAttributeFactoryInstance;
        }

        /// <summary>
        /// Does a linear, ordinal (case-sensitive) search, comparing a null id on either side as
        /// the empty string, so a null id and "" match the same entry. Returns the matching entry,
        /// or null when no id matches.
        /// </summary>
        internal object Find(string aId)
        {
            for (int i = 0; i < base.Count; i++)
            {
                TFactoryData data = base.get_Items(i) as TFactoryData;
                if (string.Equals(data.FId ?? string.Empty, aId ?? string.Empty, StringComparison.Ordinal))
                    return data;
            }
            return null;
        }

        /// <summary>
        /// Ids are unique: registering "X" a second time throws, and the first registration stays
        /// in place.
        /// </summary>
        public static void RegisterRowAttribute(string aId, IRowAttributeConstructor aConstructor)
        {
            if (GetInstance().Find(aId) == null)
                GetInstance().Add(new TFactoryData(aId, aConstructor));
            else
                throw new Exception("TRowAttributeFactory.RegisterRowAttribute: " + aId + " is already registred.");
        }

        /// <summary>
        /// Does nothing when the id is not registered.
        /// </summary>
        public static void UnregisterRowAttribute(string aId)
        {
            TFactoryData data = GetInstance().Find(aId) as TFactoryData;
            if (data != null)
                GetInstance().Remove(data);
        }

        /// <summary>
        /// Each call gets a new attribute from the registered constructor. An unknown id yields
        /// null rather than an exception, so callers must check the result.
        /// </summary>
        public static IRowAttribute GetAttribute(string aId, TRowAttributeKind aKind)
        {
            TFactoryData data = GetInstance().Find(aId) as TFactoryData;
            if (data != null)
                return data.FConstructor.CreateRowAttribute(aId, aKind);
            return null;
        }

        /// <summary>
        /// Builds a new TStringList on each call, filled with the registered ids in the order they
        /// were added; ids removed by UnregisterRowAttribute are absent.
        /// </summary>
        public static TStringList GetRowAttributeList()
        {
            TStringList list = new TStringList();
            for (int i = 0; i < GetInstance().Count; i++)
                list.Add((GetInstance().get_Items(i) as TFactoryData).FId);
            return list;
        }
        static TRowAttributeFactory() => RuntimeHelpers.RunClassConstructor(typeof(RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit).TypeHandle);
    }

    internal partial class TFactoryData
    {
        /// <summary>
        /// Id that Find matches against, set once by the constructor together with the constructor
        /// object that builds attributes for it.
        /// </summary>
        internal string FId;
        internal IRowAttributeConstructor FConstructor;

        public TFactoryData(string aId, IRowAttributeConstructor aConstructor)
        {
            this.FId = aId;
            this.FConstructor = aConstructor;
        }

        public void Free() => TObjectHelper.Free(this);

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType() => TObjectHelper.ClassType(this);

        [TMethod(4)]
        public static string ClassName(MetaClass Self) => TObjectHelper.ClassName(Self);

        [TMethod(4)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);

        [TMethod(4)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaClass Self) => TObjectHelper.ClassParent(Self);

        [TMethod(4)]
        public static Type ClassInfo(MetaClass Self) => TObjectHelper.ClassInfo(Self);

        [TMethod(4)]
        public static bool InheritsFrom(MetaClass Self, TClass AClass) => TObjectHelper.InheritsFrom(Self, AClass);

        [TMethod(4)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);

        [TMethod(4)]
        public static string MethodName(MetaClass Self, MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

        public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);
        public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
        static TFactoryData() => RuntimeHelpers.RunClassConstructor(typeof(RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit).TypeHandle);
    }
}
