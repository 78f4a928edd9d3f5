/*
 * Defines the exception types for word-processor template handling. EWpTemplate derives from
 * System.Exception and EWpTemplateCanNotConvert derives from EWpTemplate, so a handler for
 * EWpTemplate also catches conversion failures.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.CompilerServices;
namespace AuditWpTemplateArchiveUnit
{
    [Borland.Delphi.TUnitName ("AuditWpTemplateArchiveUnit")]
    public partial class EWpTemplateCanNotConvert : EWpTemplate
    {
        static EWpTemplateCanNotConvert ()
        {
			// Forces the unit's class constructor to run before this type is first used, so
			// unit-level initialization happens even when an exception is the first thing created.
			RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit).TypeHandle);
        }
        public EWpTemplateCanNotConvert ()
        {
        }
        public EWpTemplateCanNotConvert (string message)
        : base(message)
        {
        }
        public EWpTemplateCanNotConvert (string message, System.Exception innerException)
        : base(message, innerException)
        {
        }
    }
    [Borland.Delphi.TUnitName ("AuditWpTemplateArchiveUnit")]
    public partial class EWpTemplate : System.Exception
    {
        static EWpTemplate ()
        {
			RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit).TypeHandle);
        }
        public EWpTemplate ()
        {
        }
        public EWpTemplate (string message)
        : base(message)
        {
        }
        public EWpTemplate (string message, System.Exception innerException)
        : base(message, innerException)
        {
        }
    }
}
