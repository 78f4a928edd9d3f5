/*
 * Holds one cached lookup response: the parsed TVelvoZo document and the company detail array
 * requested for it. The manager keeps these items in its cache list. It compares the stored array
 * with a new request's array to decide whether a cached company may be reused, and reads the first
 * company or person item out of the document. The item owns the document, so Dispose frees it,
 * while the array is only referenced.
 */
namespace PrilaRio
{
    using global::Borland.Delphi;
    using global::Borland.Vcl;
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [TUnitName("PrilaRio")]
    internal partial class TCacheItem : IDisposable
    {
        /// <summary>
        /// Kept by reference, and the manager compares it with Equals, so only the very same array
        /// instance counts as a match.
        /// </summary>
        internal webservices.TZalviNorCompanyDetail[] FCompanyDetails;
        internal global::VelvoZo.TVelvoZo FVelvoZo;

        /// <summary>
        /// Set by the first Dispose, so later calls do nothing and the document is not freed twice.
        /// </summary>
        protected internal bool Disposed_;

        public TCacheItem()
        {
        }

        public TCacheItem(global::VelvoZo.TVelvoZo AVelvoZo)
        {
            FVelvoZo = AVelvoZo;
        }

        /// <summary>
        /// The manager's AddToCache uses this constructor, and from then on the item, not the
        /// caller, frees AVelvoZo.
        /// </summary>
        public TCacheItem(global::VelvoZo.TVelvoZo AVelvoZo, webservices.TZalviNorCompanyDetail[] ACompanyDetails)
        {
            FVelvoZo = AVelvoZo;
            FCompanyDetails = ACompanyDetails;
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                if (!Equals(FVelvoZo, null))
                {
                    FVelvoZo.Free();
                }

                Disposed_ = true;
            }
        }

        [Browsable(false)]
        public global::VelvoZo.TVelvoZo VelvoZo
        {
            get
            {
                return FVelvoZo;
            }

            // Only replaces the reference, so a document held before is not freed by this setter.
            set
            {
                FVelvoZo = value;
            }
        }

        [Browsable(false)]
        public webservices.TZalviNorCompanyDetail[] CompanyDetails
        {
            get
            {
                return FCompanyDetails;
            }

            set
            {
                FCompanyDetails = value;
            }
        }

        /// <summary>
        /// Free and the members below forward to TObjectHelper, as in the other classes of this
        /// unit.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(CC.DEFAULT)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(CC.DEFAULT)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(CC.DEFAULT)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(CC.DEFAULT)]
        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(CC.DEFAULT)]
        public static bool InheritsFrom(MetaClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(CC.DEFAULT)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(CC.DEFAULT)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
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
    }
}
