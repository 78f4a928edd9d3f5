/*
 * Declares three exception types that differ only by type, for a missing template, a name that
 * already exists and a template that is too old. Each derives from EWpTemplate, so one handler for
 * that base catches all three. Each passes its message and inner exception unchanged to the
 * matching base constructor.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Cyvevia.Utils;
using SimpleCheckoutConstUnit;

namespace AuditWpTemplateArchiveUnit
{
    [Borland.Delphi.TUnitNameAttribute("AuditWpTemplateArchiveUnit")]
    public class ETemplateDoNotExist : EWpTemplate
    {
        /// <summary>
        /// Forces the unit class's type initializer to run before this type is first used, so
        /// unit-level static state is ready; RunClassConstructor runs an initializer at most once.
        /// </summary>
        static ETemplateDoNotExist()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit).TypeHandle);
        }

        public ETemplateDoNotExist()
        {
        }

        public ETemplateDoNotExist(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the original exception as InnerException, so the underlying cause survives
        /// rethrowing.
        /// </summary>
        public ETemplateDoNotExist(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    [Borland.Delphi.TUnitNameAttribute("AuditWpTemplateArchiveUnit")]
    public class ETemplateNameAlreadyExist : EWpTemplate
    {
        /// <summary>
        /// Same unit initialization as the previous type, so whichever of the three exceptions is
        /// used first still sets up the unit.
        /// </summary>
        static ETemplateNameAlreadyExist()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit).TypeHandle);
        }

        public ETemplateNameAlreadyExist()
        {
        }

        public ETemplateNameAlreadyExist(string message)
            : base(message)
        {
        }

        public ETemplateNameAlreadyExist(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    [Borland.Delphi.TUnitNameAttribute("AuditWpTemplateArchiveUnit")]
    public class ETemplateTooOld : EWpTemplate
    {
        /// <summary>
        /// Same unit initialization again; this call is harmless when it has already run.
        /// </summary>
        static ETemplateTooOld()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit).TypeHandle);
        }

        public ETemplateTooOld()
        {
        }

        public ETemplateTooOld(string message)
            : base(message)
        {
        }

        public ETemplateTooOld(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
