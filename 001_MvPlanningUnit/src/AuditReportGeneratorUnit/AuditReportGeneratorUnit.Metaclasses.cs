/*
 * Holds the metaclasses of four report-generator types: TReportGeneratorData,
 * TReportGeneratorComment, TReportGeneratorRisk and TReportGeneratorSettings. Each nested _Class
 * derives from TObject._Class and is created once as Instance in its static constructor. Each
 * records its outer type's handle and exposes a parameterless virtual Create that returns a new
 * instance as object. None of them assigns FClassParent, and only TReportGeneratorData also
 * implements IDisposable.
 */
using Borland.Delphi;
using System;

namespace AuditReportGeneratorUnit
{
    [Borland.Delphi.TUnitName("AuditReportGeneratorUnit")]
    public partial class TReportGeneratorData : IDisposable
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Delphi.TObject._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TReportGeneratorData).TypeHandle;
            }
            
            static _Class()
            {
                Instance = new TReportGeneratorData.@_Class();
                // Running TReportGeneratorData's static constructor here means that touching this
                // metaclass also initializes the data type's statics.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReportGeneratorData).TypeHandle);
            }

            /// <summary>
            /// Declared virtual, not override, so subclass metaclasses can override this factory in
            /// turn.
            /// </summary>
            public virtual object Create()
            {
                return new TReportGeneratorData();
            }
        }
    }

    [Borland.Delphi.TUnitName("AuditReportGeneratorUnit")]
    public partial class TReportGeneratorComment
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Delphi.TObject._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TReportGeneratorComment).TypeHandle;
            }
            
            static _Class()
            {
                Instance = new TReportGeneratorComment.@_Class();
                // Same order as for the data type: Instance first, then the comment type's static
                // constructor.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReportGeneratorComment).TypeHandle);
            }

            public virtual object Create()
            {
                // Returns a fresh TReportGeneratorComment on each call; nothing is cached.
                return new TReportGeneratorComment();
            }
        }
    }

    [Borland.Delphi.TUnitName("AuditReportGeneratorUnit")]
    public partial class TReportGeneratorRisk
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Delphi.TObject._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TReportGeneratorRisk).TypeHandle;
            }
            
            static _Class()
            {
                Instance = new TReportGeneratorRisk.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReportGeneratorRisk).TypeHandle);
            }

            public virtual object Create()
            {
                // Each call builds a new TReportGeneratorRisk, and the caller must cast the result
                // from object.
                return new TReportGeneratorRisk();
            }
        }
    }

    [Borland.Delphi.TUnitName("AuditReportGeneratorUnit")]
    public partial class TReportGeneratorSettings
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Delphi.TObject._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TReportGeneratorSettings).TypeHandle;
            }
            
            static _Class()
            {
                // The settings metaclass is created once per application domain, when this nested
                // type is first used.
                Instance = new TReportGeneratorSettings.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReportGeneratorSettings).TypeHandle);
            }

            public virtual object Create()
            {
                return new TReportGeneratorSettings();
            }
        }
    }
}
