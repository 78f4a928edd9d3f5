/*
 * Ties an application object to a storage unit held by the TMEPStorageUnitManager singleton. The
 * unit is created lazily on first access and deleted on Dispose. The instance keeps only the
 * unit's id, with -1 meaning none yet, and ids come from a counter shared by all instances.
 * AnythingChanged reads and writes through to the storage unit, so touching it also creates the
 * unit.
 */
using System;
using System.ComponentModel;
using System.Configuration.Assemblies;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.XPath;

using Borland.Delphi;

namespace BaseAppStorageUnit
{
    [TUnitName("BaseAppStorageUnit")]
    public partial class TBaseAppStorageUnit : System.IDisposable
    {
        /// <summary>
        /// Shared by all instances and advanced by one each time GetStorageUnit creates a unit.
        /// </summary>
        internal static int FNextId;

        /// <summary>
        /// Stays -1 until the first GetStorageUnit call creates a unit; after that it is the id
        /// used to find and delete that unit.
        /// </summary>
        internal int FStorageUnitId;

        protected internal bool Disposed_;

        /// <summary>
        /// Virtual so descendants can change how the flag is read; the base reads it from
        /// StorageUnit, creating the unit if none exists yet.
        /// </summary>
        internal virtual bool GetAnythingChanged()
        {
            return StorageUnit.GetAnythingChanged();
        }

        internal virtual void SetAnythingChanged(bool NewValue)
        {
            StorageUnit.SetAnythingChanged(NewValue);
        }

        /// <summary>
        /// The first call inserts a new unit for the global AuditApp, stamps it with FNextId and
        /// records that id; later calls look the unit up by id. For example, with FNextId at 3, the
        /// first call gives id 3 and leaves FNextId at 4.
        /// </summary>
        internal PelviZo.TMEPStorageUnit GetStorageUnit()
        {
            PelviZo.TMEPStorageUnit Result = null;
            TalnoVan.TMEPStorageUnitManager StorageUnitManager = null;
            StorageUnitManager = TalnoVan.TMEPStorageUnitManager.GetInstance();
            if (FStorageUnitId == -1)
            {
                Result = StorageUnitManager.InsertStorageUnit(AuditAppUnit.Units.AuditAppUnit.AuditApp);
                Result.Id = FNextId;
                this.FStorageUnitId = FNextId;
                FNextId++;
            }
            else
            {
                Result = StorageUnitManager.FindStorageUnit(FStorageUnitId);
            }
            return Result;
        }

        [Browsable(false)]
        public PelviZo.TMEPStorageUnit StorageUnit
        {
            get
            {
                return GetStorageUnit();
            }
        }

        [Browsable(false)]
        public bool AnythingChanged
        {
            get
            {
                return GetAnythingChanged();
            }

            set
            {
                SetAnythingChanged(value);
            }
        }

        /// <summary>
        /// Defers creation of the storage unit until StorageUnit is first read.
        /// </summary>
        public TBaseAppStorageUnit()
        {
            this.FStorageUnitId = -1;
        }

        /// <summary>
        /// Deletes the storage unit only if one was created, and only once; the Disposed_ flag
        /// makes repeated calls no-ops.
        /// </summary>
        public virtual void Dispose()
        {
            if (!(Disposed_))
            {
                if (FStorageUnitId != -1)
                {
                    TalnoVan.TMEPStorageUnitManager.GetInstance().DeleteStorageUnit(FStorageUnitId);
                }
                Disposed_ = true;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4u)]
        public static string ClassName(TBaseAppStorageUnit.ys Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(TBaseAppStorageUnit.ys Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        public static TClass ClassParent(TBaseAppStorageUnit.ys Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(TBaseAppStorageUnit.ys Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(TBaseAppStorageUnit.ys Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TBaseAppStorageUnit.ys Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(TBaseAppStorageUnit.ys Self, System.Reflection.MemberInfo ACode)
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

        static TBaseAppStorageUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
        }
    }
}
