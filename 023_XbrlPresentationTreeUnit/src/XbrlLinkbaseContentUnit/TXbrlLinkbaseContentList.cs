/*
 * Holds a set of TXbrlLinkbaseContent objects and fans calls out to them. ResolveReferences,
 * IterateAll and RemoveReferences visit every content in insertion order, while FindLabel and
 * FindLinkbaseContent scan in the same order and stop at the first hit. The contents live in one
 * TObjectList that Dispose frees once.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using XbrlPackageTypes;
using XbrlUtilsUnit;
using SysUtils = Borland.Vcl.Units.SysUtils;


namespace XbrlLinkbaseContentUnit
{
    [TUnitName("XbrlLinkbaseContentUnit")]
    public partial class TXbrlLinkbaseContentList : IDisposable
    {
        /// <summary>
        /// Contents in Add order; that order decides which content wins in FindLabel and
        /// FindLinkbaseContent when several would match.
        /// </summary>
        internal Borland.Vcl.TObjectList FList;
        internal int GetCount()
        {
            return FList.Count;
        }

        internal TXbrlLinkbaseContent GetItems([In] int Index)
        {
            return (TXbrlLinkbaseContent)FList[Index];
        }

        public TXbrlLinkbaseContentList()
        {
            FList = new Borland.Vcl.TObjectList();
            return;
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }
        }

        public void RemoveReferences()
        {
            int first = 0;
            int limit = Count - 1;
            int i = first;
            if (limit >= i)
            {
                limit = limit + 1;
                do
                {
                    this[i].RemoveReferences();
                    i = i + 1;
                } while (i != limit);
            }

            return;
        }

        public void Add(TXbrlLinkbaseContent Item)
        {
            FList.Add(Item);
            return;
        }

        /// <summary>
        /// Linear search: each content gets the same reference and language, and the first one that
        /// reports success ends the loop and supplies the caption; an empty list returns false with
        /// an empty caption.
        /// </summary>
        public bool FindLabel([In] string Reference, [In] string Language, out string Caption)
        {
            int limit;
            bool result;
            result = false;
            // An out parameter must be assigned even when the loop never runs, which is the case
            // for an empty list.
            Caption = "";
            int first = 0;
            limit = FList.Count - 1;
            int i = first;
            if (limit >= i)
            {
                limit = limit + 1;
                do
                {
                    // Every call overwrites Caption, so after a miss Caption holds whatever the
                    // last content wrote.
                    result = ((TXbrlLinkbaseContent)FList[i]).FindLabel(Reference, Language, out Caption);
                    if (result)
                    {
                        break;
                    }

                    i = i + 1;
                } while (i != limit);
            }

            return result;
        }

        /// <summary>
        /// Returns the first content whose FRole equals Role under the case-sensitive WideSameStr,
        /// or null when none matches or the list is empty.
        /// </summary>
        public IXbrlLinkbaseContent FindLinkbaseContent([In] string Role)
        {
            int i, limit;
            IXbrlLinkbaseContent result = default;
            int first = 0;
            limit = FList.Count - 1;
            i = first;
            if (limit >= i)
            {
                limit = limit + 1;
                do
                {
                    // Reads the FRole field directly rather than through a property.
                    if (SysUtils.WideSameStr(((TXbrlLinkbaseContent)FList[i]).FRole, Role))
                    {
                        result = (TXbrlLinkbaseContent)FList[i];
                        break;
                    }

                    i = i + 1;
                } while (i != limit);
            }

            return result;
        }

        /// <summary>
        /// Forwards the schema, linkbase and base path unchanged to each content in turn; an
        /// exception from one content stops the contents after it.
        /// </summary>
        public void ResolveReferences([In] XbrlPackageTypes.IXbrlSchema Schema, [In] IXbrlLinkBase LinkBase, [In] string BasePath)
        {
            int first = 0;
            int limit = Count - 1;
            int i = first;
            if (limit >= i)
            {
                limit = limit + 1;
                do
                {
                    this[i].ResolveReferences(Schema, LinkBase, BasePath);
                    i = i + 1;
                } while (i != limit);
            }

            return;
        }

        /// <summary>
        /// Each content walks its own items with the same callbacks, so the callbacks see the
        /// contents one after another in list order.
        /// </summary>
        public void IterateAll(XbrlPackageTypes.TXbrlIterateCallbacks IterateCallbacks)
        {
            int first = 0;
            int limit = Count - 1;
            int i = first;
            if (limit >= i)
            {
                limit = limit + 1;
                do
                {
                    this[i].IterateAll(IterateCallbacks);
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
        public TXbrlLinkbaseContent this[[In] int Index]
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
        public static string ClassName(ad Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(ad Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(ad Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(ad Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(ad Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(ad Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(ad Self, MemberInfo ACode)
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
        /// Makes sure the static constructor of
        /// XbrlLinkbaseContentUnit.Units.XbrlLinkbaseContentUnit has run before this class is first
        /// used.
        /// </summary>
        static TXbrlLinkbaseContentList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(XbrlLinkbaseContentUnit.Units.XbrlLinkbaseContentUnit).TypeHandle);
        }

        /// <summary>
        /// Set by Dispose so a second Dispose does not free FList again.
        /// </summary>
        protected internal bool Disposed_;

    }
} // end unit XbrlLinkbaseContentUnit
