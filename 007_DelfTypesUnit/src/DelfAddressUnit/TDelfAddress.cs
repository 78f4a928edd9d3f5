/*
 * Represents an address as a wrapper around one TBinPathObj, which the address owns and frees in
 * Dispose. The properties read and write the wrapped path's fields directly. The constructors,
 * Clone and NewExtendWithAttribute decide whether that path is copied or adopted. The remaining
 * members forward object-level queries to TObjectHelper.
 */
namespace DelfAddressUnit {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using DelfTypesUnit;

    internal partial class TDelfAddress : IDelfAddress, IDisposable {
        /// <summary>
        /// Owned path object: Dispose frees it, including when it was adopted from a caller rather
        /// than duplicated.
        /// </summary>
        internal TBinPathObj FBinPath;
        /// <summary>
        /// Set after the first Dispose so the path is not freed a second time.
        /// </summary>
        protected internal bool Disposed_;

        public TBinPathObj BinPath {
            get { return FBinPath; }
            // Copies the value's contents with Assign instead of replacing the reference, so the
            // owned object stays the same and the caller keeps its own instance.
            set { FBinPath.Assign(value); }
        }
        public string Package {
            get { return FBinPath.Package; }
            set { FBinPath.Package = value; }
        }
        public int Root {
            get { return FBinPath.Root; }
            set { FBinPath.Root = value; }
        }
        public int Instance {
            get { return FBinPath.Instance; }
            set { FBinPath.Instance = value; }
        }

        public TDelfAddress() {
            FBinPath = new TBinPathObj();
        }

        public TDelfAddress(TBinPathObj BinPath, [DefaultParameterValue(true)] bool DuplicateBinPath) {
            // Null gives a fresh path. DuplicateBinPath true stores a private copy. False adopts
            // the caller's object, which this address's Dispose will later free.
            if (BinPath != null) if (DuplicateBinPath) FBinPath = BinPath.Duplicate(); else FBinPath = BinPath; else FBinPath = new TBinPathObj();
        }

        public virtual void Dispose() {
            // A repeated Dispose call finds the flag set and does nothing.
            if (!Disposed_) {
                FBinPath.Free();
                Disposed_ = true;
            }
        }

        public IDelfAddress NewExtendWithAttribute([In] string AttributeName, [DefaultParameterValue(true)] bool FailWithException) {
            TBinPathObj l;
            // On success the new path is passed with false, so the returned address adopts it
            // without another copy. On failure it is freed here, since nothing else holds it.
            if (FBinPath.NewExtendWithAttribute(AttributeName, out l)) return TDelfAddressFactory.New(l, false); else {
                l.Free();
                if (FailWithException) throw ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(Exception).TypeHandle), "TDelfAddress.NewExtendWithAttribute: Invalid attribute \"%s\"", new object[] { AttributeName });
                return null;
            }
        }

        public bool Equal([In] IDelfAddress Address) {
            // Address must not be null, because its BinPath is read without a check.
            return FBinPath.Equal(Address.BinPath);
        }

        public IDelfAddress Clone() {
            IDelfAddress l = new TDelfAddress();
            (l as TDelfAddress).FBinPath = this.FBinPath.Duplicate();
            return l;
        }

        public override string ToString() {
            return FBinPath.ToString();
        }

        public void Free() {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4)]
        public static string ClassName(ai Self) {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(ai Self, [In] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(ai Self) {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(ai Self) {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(ai Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(ai Self, [In] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(ai Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName) {
            // Instance-level lookups and message dispatch also go through TObjectHelper with this
            // as the target.
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
