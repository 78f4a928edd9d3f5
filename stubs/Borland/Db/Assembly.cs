// The parts' assembly overrides the stand-in's "protected internal" virtual methods (Loaded, InternalOpen,
// Update...) as "protected internal", as it did against VCL.NET: that needs the stand-in's internals visible to it.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("AuditDelphiAssembly")]
