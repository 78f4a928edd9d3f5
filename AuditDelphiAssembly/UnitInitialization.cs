// Start-up of the parts' units. A Delphi program ran every unit's initialization section when it started; in
// this assembly each unit's initialization is the class constructor of its unit class (namespace `<Unit>.Units`),
// which first runs the units it uses. Running them all when the assembly is loaded joins the parts' registrations
// (storage entries, model managers, row attributes, creators...) to the program, as the original start did.
// The .NET Framework runs the module initializer when the assembly loads; Mono does not run module initializers,
// so a start that runs under Mono (and the tests) calls InitializeUnits itself: it runs each unit only once.
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
  [AttributeUsage(AttributeTargets.Method, Inherited = false)]
  internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace AuditDelphiAssemblyStart
{
  public static class UnitInitialization
  {
    [ModuleInitializer]
    public static void InitializeUnits()
    {
      foreach (var t in typeof(UnitInitialization).Assembly.GetTypes())
        if (t.Namespace != null && t.Namespace.EndsWith(".Units") && t.TypeInitializer != null && !t.IsGenericTypeDefinition)
          try { RuntimeHelpers.RunClassConstructor(t.TypeHandle); }
          catch (TypeInitializationException e) { Trace.WriteLine("Unit " + t.FullName + " did not initialize: " + e.InnerException?.Message); }
    }
  }
}
