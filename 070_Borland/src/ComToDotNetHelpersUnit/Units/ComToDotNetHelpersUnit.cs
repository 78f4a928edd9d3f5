/*
 * Public unit class whose static constructor runs the System and Variants unit initializers in
 * that order before FinalizeSection. Its nested class holds one TComToDotNetHelpers field, with
 * compiler warning 169 suppressed around it.
 */
using Borland.Delphi;
using Borland.Vcl.Units;

namespace ComToDotNetHelpersUnit.Units {
  public sealed class ComToDotNetHelpersUnit {
    static ComToDotNetHelpersUnit() {
       System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ComToDotNetHelpersUnit).TypeHandle);
       System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
       System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
      
       FinalizeSection();
    }
    
    public static void FinalizeSection() {
    }
    #pragma warning disable 169
    sealed class NonpublicElements {
      private TComToDotNetHelpers TComToDotNetHelpers;
    }
    #pragma warning restore 169
  }
}
