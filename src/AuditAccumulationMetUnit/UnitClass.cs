// AuditAccumulationMetUnit (001): the unit class that the class constructors of its users run (Delphi unit initialisation order); the first commit does not hold it.
namespace AuditAccumulationMetUnit.Units { public static class AuditAccumulationMetUnit { } }
