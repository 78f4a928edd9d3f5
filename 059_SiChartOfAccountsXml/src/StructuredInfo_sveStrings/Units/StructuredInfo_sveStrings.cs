/*
 * Declares resource key strings for template messages. Each constant's value is its unit and
 * identifier joined by a colon, and the attribute marks the constant as a resource key.
 */
namespace StructuredInfo_sveStrings.Units
{
    using Borland.Delphi;
    
    public sealed class StructuredInfo_sveStrings
    {
        [Borland.Delphi.TResourceKeyStringAttribute]
        public const string TemplateRemoveQuestion = "StructuredInfo_sveStrings:TemplateRemoveQuestion";
        
        [Borland.Delphi.TResourceKeyStringAttribute]
        public const string UnableToRenameStandardTemplateMsg = "StructuredInfo_sveStrings:UnableToRenameStandardTemplateMsg";
        
        [Borland.Delphi.TResourceKeyStringAttribute]
        public const string UnableToRemoveStandardTemplateMsg = "StructuredInfo_sveStrings:UnableToRemoveStandardTemplateMsg";
        
        public static void Initialization() {
        }
        
        /// <summary>
        /// Runs the System unit's class constructor before the empty Initialization.
        /// </summary>
        static StructuredInfo_sveStrings() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfo_sveStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            StructuredInfo_sveStrings.Initialization();
        }
    }
}
