/*
 * Holds fixed template-related strings as public constants in one sealed class; nothing here runs
 * at run time.
 */
namespace TemplatesUnit.Units
{
    #region Dependencies

    using System;
    using System.Windows.Forms;

    using Borland.Delphi;
    using Borland.Vcl;
    using BaseAppStorageUnit;
    using RePaths;
    using SaveTemplateFormUnit;
    using AuditAppUnit;
    using AuditBasicUnit;
    using BasicXmlUnit;
    using CYVEVIAMessagesUnit;
    using CYVEVIAZipFileUnit;
    using CyveviaSystemTypes;
    using AuditStorageUnit;
    using MvAuditStepModelsUnit;
    using CustomerInfoUnit;
    using VersionUnit;
    using CountrySpecificBaseUnit; 
    
    #endregion Dependencies

    /// <summary>
    /// Has only constants, which callers read through the type name without an instance.
    /// </summary>
    public sealed class TemplatesUnit
    {
        /// <summary>
        /// A const value is copied into each calling assembly at build time, so changing it means
        /// rebuilding those callers.
        /// </summary>
        public const System.String cTemplateFileVersion = "1.0.0";

        public const System.String cAuditStepTemplate = "audit-step-template";

        public const System.String cCheckListTemplate = "check-list-template";

        public const System.String cStdAuditTemplateMASK = "StdAuditTemplate";
    }
}
