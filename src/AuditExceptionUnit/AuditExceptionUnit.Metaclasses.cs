// The storage-exception metaclass (EStorageException.__n10ad690fa36be4a8c7fc650c, its shared instance) and the
// shared-instance fields of AuditExceptionUnit's metaclass halves, which their static constructors set.
namespace StorageTypes
{
    public partial class EStorageException
    {
        public class __n10ad690fa36be4a8c7fc650c : Borland.Delphi.TMetaClass
        {
            public static __n10ad690fa36be4a8c7fc650c __nb235c1e93c71e7796b98d39c = new __n10ad690fa36be4a8c7fc650c();
            public __n10ad690fa36be4a8c7fc650c() { FInstanceTypeHandle = typeof(EStorageException).TypeHandle; }
        }
    }
}

namespace AuditExceptionUnit
{
    public partial class EStorageSimpleCheckedOut { public partial class qd { public static qd bxb; } }
    public partial class EStorageCheckedOut { public partial class qe { public static qe bxc; } }
    public partial class EStorageWrongApplication { public partial class qf { public static qf bxd; } }
    public partial class EStorageTooNewVersion { public partial class qg { public static qg bxe; } }
    public partial class EStorageWrongPassword
    {
        public partial class py { public static py bww; }
        public EStorageWrongPassword() { }
        public EStorageWrongPassword(string message) : base(message) { }
        public EStorageWrongPassword(string message, System.Exception innerException) : base(message, innerException) { }
    }
}
