/*
 * Holds the application's service implementations behind one lazily created shared instance. Each
 * RegisterServices overload stores one service, chosen by the argument's compile-time interface
 * type, and a later call replaces the earlier one. Until registration, the getters return null.
 */
#pragma warning disable 109

namespace ServiceProviderUnit
{

    using System.ComponentModel;
    using global::Borland.Delphi;
    using global::CyveviaSystemTypes;
    using Borland.Vcl;
    using ISieImportControlServiceUnit;

    [TUnitName("ServiceProviderUnit")]
    public partial class TServiceProvider
    {
        internal static TServiceProvider FInstance;
        internal ITaServices FTaServices;
        internal ISieImportControlService FSieImportControlServices;
        public static TServiceProvider GetInstance()
        {
            TServiceProvider Result;
            // The first call creates the instance, and later calls return that same one.
            if (FInstance == null)
                FInstance = new TServiceProvider();
            Result = FInstance;
            return Result;
        }
        public void RegisterServices(ITaServices TaServices)
        {
            FTaServices = TaServices;
        }
        public void RegisterServices(ISieImportControlService SieImportControlServices)
        {
            FSieImportControlServices = SieImportControlServices;
        }
        [Browsable(false)]
        public ITaServices TaServices
        {
            get
            {
                return FTaServices;
            }
        }
        [Browsable(false)]
        public ISieImportControlService SieImportControlServices
        {
            // TAuditModelManager reads this in its constructor, so the service must be registered
            // before any manager is created.
            get
            {
                return FSieImportControlServices;
            }
        }


        /// <summary>
        /// Free, FieldAddress and Dispatch delegate to TObjectHelper.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        public object FieldAddress(string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }


    }
}
