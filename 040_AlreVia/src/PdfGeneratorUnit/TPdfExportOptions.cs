/*
 * Wraps and owns one TPdfExportSettings instance. Assigning a different object through
 * ExportSettings frees the previous one, and Clear and Dispose both assign null, which frees the
 * current one. The constructor stores its argument directly, so ownership passes in without
 * freeing anything. Dispose is guarded by Disposed_, so a second call does not free again.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using PdfExportSettingsUnit;

namespace PdfGeneratorUnit
{
    [TUnitName("PdfGeneratorUnit")]
    public partial class TPdfExportOptions : IDisposable
    {
        /// <summary>
        /// Owned by this object and freed by the ExportSettings setter on replacement, on Clear or
        /// on Dispose.
        /// </summary>
        internal TPdfExportSettings FExportSettings;
        protected internal bool Disposed_;

        /// <summary>
        /// Takes ownership of the given settings, which may be null. The field is written directly
        /// because nothing is held yet.
        /// </summary>
        public TPdfExportOptions([Optional] [DefaultParameterValue(null)] TPdfExportSettings ExportSettings)
        {
            FExportSettings = ExportSettings;
        }

        public virtual void Dispose()
        {
            if (!(Disposed_))
            {
                // Goes through the property rather than the field so the owned settings are freed.
                ExportSettings = null;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Frees the held settings and leaves null, so the object can be given new settings
        /// afterwards.
        /// </summary>
        public void Clear()
        {
            ExportSettings = null;
        }

        [Browsable(false)]
        public TPdfExportSettings ExportSettings
        {
            get
            {
                return FExportSettings;
            }
            set
            {
                // Assigning the object already held changes nothing, so it is not freed while
                // still in use.
                if (!Object.Equals(FExportSettings, value))
                {
                    // The field is null on first assignment after constructing with no settings,
                    // or after Clear, so there is nothing to free then.
                    if (FExportSettings != null)
                        FExportSettings.Free();
                    FExportSettings = value;
                }
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(TPdfExportOptions.ef Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TPdfExportOptions.ef Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TPdfExportOptions.ef Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TPdfExportOptions.ef Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TPdfExportOptions.ef Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TPdfExportOptions.ef Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TPdfExportOptions.ef Self, System.Reflection.MemberInfo ACode)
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

        static TPdfExportOptions()
        {
            RuntimeHelpers.RunClassConstructor(typeof(PdfGeneratorUnit.Units.PdfGeneratorUnit).TypeHandle);
        }
    }
}
