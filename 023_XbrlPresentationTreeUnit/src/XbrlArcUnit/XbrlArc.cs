/*
 * Turns the attributes of an XML arc node into TXbrlArc objects and keeps them in TXbrlArcList.
 * The TXbrlArc constructor splits a node's attributes into the from, to and targetRole references
 * and a name=value list holding every other attribute, which the Values indexer and Order read
 * back. FromLink, ToLink and TargetRoleLink start unset and are filled only through their setters;
 * RemoveReferences clears only the target-role link. The list keeps arcs in Add order, hands each
 * to an iterate callback and frees its inner list once on Dispose.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using XbrlLinkbaseItemUnit;
using XbrlPackageTypes;
using XbrlUtilsUnit;
using SysUtils = Borland.Vcl.Units.SysUtils;


namespace XbrlArcUnit
{
    [TUnitName("XbrlArcUnit")]
    public partial class TXbrlArcList : IDisposable
    {
        /// <summary>
        /// Backing store for the arcs, kept in the order Add received them; Dispose frees it.
        /// </summary>
        internal Borland.Vcl.TObjectList FList;
        internal int GetCount()
        {
            return FList.Count;
        }

        /// <summary>
        /// Casts the stored object back to TXbrlArc; the Items indexer reads through here.
        /// </summary>
        internal TXbrlArc GetItems([In] int Index)
        {
            return (TXbrlArc)FList[Index];
        }

        public TXbrlArcList()
        {
            FList = new Borland.Vcl.TObjectList();
            return;
        }

        /// <summary>
        /// Guarded by Disposed_, so a second call does nothing and FList is freed only once.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Asks each arc to drop its target-role link, in list order; for an empty list limit is
        /// -1, below i, so the loop body never runs.
        /// </summary>
        public void RemoveReferences()
        {
            int first = 0;
            int limit = Count - 1;
            int i = first;
            if (limit >= i)
            {
                // The do-while exits when i reaches Count, so for Count 3 the body runs for i = 0,
                // 1 and 2.
                limit = limit + 1;
                do
                {
                    this[i].RemoveReferences();
                    i = i + 1;
                } while (i != limit);
            }

            return;
        }

        public void Add(TXbrlArc Item)
        {
            FList.Add(Item);
            return;
        }

        /// <summary>
        /// Passes every arc to the callback's HandleArc in stored order, with no filtering.
        /// </summary>
        public void IterateAll(XbrlPackageTypes.TXbrlIterateCallbacks IterateCallbacks)
        {
            int first = 0;
            int limit = FList.Count - 1;
            int i = first;
            if (limit >= i)
            {
                limit = limit + 1;
                do
                {
                    IterateCallbacks.HandleArc((TXbrlArc)FList[i]);
                    i = i + 1;
                } while (i != limit);
            }

            return;
        }

        [Browsable(false)]
        public int Count
        {
            get { return GetCount(); }
        }

        [IndexerName("Items")]
        [Browsable(false)]
        public TXbrlArc this[[In] int Index]
        {
            get { return GetItems(Index); }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4)]
        public static string ClassName(y Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(y Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(y Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(y Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(y Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(y Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(y Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Makes sure the static constructor of XbrlArcUnit.Units.XbrlArcUnit has run before this
        /// class is first used.
        /// </summary>
        static TXbrlArcList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(XbrlArcUnit.Units.XbrlArcUnit).TypeHandle);
        }

        /// <summary>
        /// Set by Dispose so that repeated disposal is harmless.
        /// </summary>
        protected internal bool Disposed_;

    }


    [TUnitName("XbrlArcUnit")]
    public class TXbrlArc : TXbrlBaseObject, IXbrlArc, IDisposable
    {
        /// <summary>
        /// Every attribute other than from, to and targetRole, stored as name=value lines keyed by
        /// the attribute's local name.
        /// </summary>
        internal TStringList FValues;
        internal string FFromRef;
        internal string FToRef;
        internal string FTargetRoleRef;
        /// <summary>
        /// Left null by the constructor; only the FromLink and ToLink setters fill these two
        /// fields.
        /// </summary>
        internal TXbrlLinkbaseItem FFromLink;
        internal TXbrlLinkbaseItem FToLink;
        /// <summary>
        /// Content behind TargetRoleLink; RemoveReferences sets it back to null.
        /// </summary>
        internal XbrlPackageTypes.IXbrlLinkbaseContent FXbrlLinkbaseContent;
        /// <summary>
        /// Backs the Values indexer; a name missing from FValues raises an Exception carrying that
        /// name instead of returning an empty string.
        /// </summary>
        internal string GetValues([In] string Name)
        {
            string result;
            if (FValues.IndexOfName(Name) < 0)
            { throw ExceptionHelper.CreateFmt(typeof(Exception), "TXbrlArc.GetValues: Name %s does not exist.", new object[] { Name }); }
            result = FValues.get_Values(Name);
            return result;
        }

        /// <summary>
        /// Reads the order attribute through the Values indexer, so an arc without one throws; for
        /// example "1.5" gives 1.5.
        /// </summary>
        internal double GetOrder()
        {
            double result;
            // The success flag of TryParse is ignored, so text such as "abc" leaves result at 0
            // instead of raising an error.
            double.TryParse(this["order"], NumberStyles.Float, CultureInfo.InvariantCulture, out result);
            return result;
        }

        /// <summary>
        /// Walks the node's attribute list once; a node with no attributes leaves all three
        /// references null and FValues empty.
        /// </summary>
        public TXbrlArc([In] Borland.Vcl.IXMLNode aNode)
        {
            FValues = new TStringList();
            int first = 0;
            int limit = aNode.GetAttributeNodes().GetCount() - 1;
            int i = first;
            if (limit >= i)
            {
                limit = limit + 1;
                do
                {
                    Borland.Vcl.IXMLNode attribute = aNode.GetAttributeNodes().GetNode(i);
                    // Matching uses the local name only, so the namespace prefix plays no part,
                    // and WideCompareStr makes the match case-sensitive.
                    if (SysUtils.WideCompareStr(attribute.GetLocalName(), "from") == 0)
                    {
                        FFromRef = attribute.GetText();
                    }
                    else if (SysUtils.WideCompareStr(attribute.GetLocalName(), "to") == 0)
                    {
                        FToRef = attribute.GetText();
                    }
                    else if (SysUtils.WideCompareStr(attribute.GetLocalName(), "targetRole") == 0)
                    {
                        FTargetRoleRef = attribute.GetText();
                    }
                    else
                    {
                        // Because the key is the local name alone, a later attribute with the same
                        // local name from another namespace overwrites the earlier value.
                        FValues.set_Values(attribute.GetLocalName(), attribute.GetText());
                    }

                    i = i + 1;
                } while (i != limit);
            }

            return;
        }


        /// <summary>
        /// Frees only FValues, once; the linked items and the target-role content are not freed
        /// here.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FValues.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// FromLink and ToLink keep their items; only the target-role link is cleared.
        /// </summary>
        public void RemoveReferences()
        {
            FXbrlLinkbaseContent = null;
            return;
        }

        /// <summary>
        /// Appends this arc's name=value lines to the caller's list without clearing it first.
        /// </summary>
        public void GetValuesInfo(TStringList StrList)
        {
            StrList.AddStrings(FValues);
            return;
        }

        [Browsable(false)]
        public string FromRef
        {
            get { return FFromRef; }
        }

        [Browsable(false)]
        public string ToRef
        {
            get { return FToRef; }
        }

        [Browsable(false)]
        public string TargetRoleRef
        {
            get { return FTargetRoleRef; }
        }

        [Browsable(false)]
        public TXbrlLinkbaseItem FromLink
        {
            get { return FFromLink; }
            set { FFromLink = value; }
        }

        [Browsable(false)]
        public TXbrlLinkbaseItem ToLink
        {
            get { return FToLink; }
            set { FToLink = value; }
        }

        [Browsable(false)]
        public XbrlPackageTypes.IXbrlLinkbaseContent TargetRoleLink
        {
            get { IXbrlLinkbaseContent result = FXbrlLinkbaseContent; return result; }
            set { FXbrlLinkbaseContent = value; }
        }

        [Browsable(false)]
        public double Order
        {
            // Order is parsed again on every read, so it reflects FValues at that moment.
            get { return GetOrder(); }
        }

        [IndexerName("Values")]
        [Browsable(false)]
        public string this[[In] string Name]
        {
            get { return GetValues(Name); }
        }

        /// <summary>
        /// Same unit initialization as the list class performs.
        /// </summary>
        static TXbrlArc()
        {
            RuntimeHelpers.RunClassConstructor(typeof(XbrlArcUnit.Units.XbrlArcUnit).TypeHandle);
        }

        protected internal bool Disposed_;
        /// <summary>Calls inherited procedure GetInstance</summary>
        protected internal new object GetInstance()
        {
            return base.GetInstance();
        }
        #region Explicit interface implementation

        /// <summary>
        /// Satisfies IXbrlArc by forwarding to the inherited GetInstance.
        /// </summary>
        object IXbrlArc.GetInstance()
        {
            return GetInstance();
        }
        #endregion
    }
} // end unit XbrlArcUnit
