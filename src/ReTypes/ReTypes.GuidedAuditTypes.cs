// ReTypes (001): the audit step template version of an audit that is not guided by claims (templates before 1.0.1,
// without the claim structure), as CountryAppSpecificBaseUnit compares it.
namespace ReTypes { public static class GuidedAuditTypes { public const TAuditStepTempVersion gtNoneGuidedAudit = TAuditStepTempVersion.astvVer100; } }
