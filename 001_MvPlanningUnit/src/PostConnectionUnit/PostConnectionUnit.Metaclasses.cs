/*
 * Holds the metaclasses for TPostConnection, TPostConnections and TSortedFormMdGroupList. Each
 * derives directly from Borland.Delphi.__na21253d601aa31a4612b438b and sets no FClassParent. Each
 * static constructor stores its shared instance, bpo, bpp or bpq, and then forces the described
 * class's static constructor. TPostConnection is built with the TPostConnections that owns it, a
 * post string and a checked flag. TPostConnections can be built from a connection model, from a
 * storage unit plus a connection string, or empty. TSortedFormMdGroupList can only be built empty.
 */
using System;
using DataModelTypes;
using BaseAppStorageUnit;
using AuditAppUnit;

namespace PostConnectionUnit
{
    [Borland.Delphi.TUnitName("PostConnectionUnit")]
    public partial class TPostConnection
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class MetaTPostConnection : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public MetaTPostConnection()
            {
                this.FInstanceTypeHandle = typeof(TPostConnection).TypeHandle;
            }

            static MetaTPostConnection()
            {
bpo = new TPostConnection.MetaTPostConnection();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPostConnection).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307(TBaseAppStorageUnit AppStorageUnit, TPostConnections Owner, string Post, bool Checked)
            {
                // Owner is passed through, so the new connection is tied to the collection the
                // caller supplies; Post and Checked follow in that order.
                return new TPostConnection(AppStorageUnit, Owner, Post, Checked);
            }
        }
    }
}

namespace PostConnectionUnit
{
    [Borland.Delphi.TUnitName("PostConnectionUnit")]
    public partial class TPostConnections : IPostConnections, IDisposable
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaTPostConnections : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public MetaTPostConnections()
            {
                this.FInstanceTypeHandle = typeof(TPostConnections).TypeHandle;
            }

            static MetaTPostConnections()
            {
bpp = new TPostConnections.MetaTPostConnections();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPostConnections).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307(MvModelUnit.TStrMd ConnectionModel)
            {
                // Builds the collection from an existing MvModelUnit.TStrMd model object.
                return new TPostConnections(ConnectionModel);
            }

            public virtual object __n44d8890f883820620ec58307(TBaseAppStorageUnit AppStorageUnit, [System.Runtime.InteropServices.In] string ConnectionStr)
            {
                // Here the connections come from a storage unit plus a string instead of a model
                // object. Both routes return object, so callers cast to TPostConnections or
                // IPostConnections.
                return new TPostConnections(AppStorageUnit, ConnectionStr);
            }

            public virtual object __n44d8890f883820620ec58307()
            {
                // Empty collection, with no storage unit or source data.
                return new TPostConnections();
            }
        }
    }
}

namespace PostConnectionUnit
{
    [Borland.Delphi.TUnitName("PostConnectionUnit")]
    public partial class TSortedFormMdGroupList : ISortedFormMdGroupList, IDisposable
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class MetaTSortedFormMdGroupList : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public MetaTSortedFormMdGroupList()
            {
                this.FInstanceTypeHandle = typeof(TSortedFormMdGroupList).TypeHandle;
            }

            static MetaTSortedFormMdGroupList()
            {
bpq = new TSortedFormMdGroupList.MetaTSortedFormMdGroupList();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSortedFormMdGroupList).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307()
            {
                // The only factory for this list; it takes no arguments and returns it as object.
                return new TSortedFormMdGroupList();
            }
        }
    }
}
