/*
 * Holds one process-wide IWpTemplateFunctions implementation, which other code reaches through
 * Instance.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using DataModelTypes;
namespace AuditWpTemplateFunctionsUnit
{
    [Borland.Delphi.TUnitName ("AuditWpTemplateFunctionsUnit")]
    public partial class TWpTemplateFunctions
    {
        // Fields
        internal static IWpTemplateFunctions FTemplateFunctions;
        [Browsable(false)]
        public static IWpTemplateFunctions Instance
        {
            get
            {
                // Returns null until Init has run.
                return FTemplateFunctions;
            }
        }
        static TWpTemplateFunctions ()
        {
			RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateFunctionsUnit.Units.AuditWpTemplateFunctionsUnit).TypeHandle);
        }
        /// <summary>
        /// Must run before any caller reads Instance and uses the result.
        /// </summary>
        public static void Init (IWpTemplateFunctions TemplateFunctions)
        {
			// Each call overwrites the previous implementation without any check.
			FTemplateFunctions = TemplateFunctions;
			return;
        }
    }
}
