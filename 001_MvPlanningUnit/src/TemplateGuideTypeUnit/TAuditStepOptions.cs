/*
 * Eleven audit step choices: marking or unmarking all steps, opening one of several audit step or
 * own company templates, or keeping the current steps.
 */
using Borland.Delphi;
using System;
namespace TemplateGuideTypeUnit
{
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("TemplateGuideTypeUnit")]
    public enum TAuditStepOptions : byte
    {
        asoMarkAllSteps,
        asoUnmarkAllSteps,
        asoOpenStdAuditStepTemplate,
        asoAarsoppgjoerAuditStepTemplate,
        asoAarsregnskapOgLignAuditStepTemplate,
        asoOpenOwnCompanyTemplate,
        asoOpenRevisionAuditStepTemplate,
        asoOpenReviewAuditStepTemplate,
        asoOpenUtvAuditStepTemplate,
        asoOpenAssistanceAuditStepTemplate,
        asoKeepAuditSteps
    }
}
