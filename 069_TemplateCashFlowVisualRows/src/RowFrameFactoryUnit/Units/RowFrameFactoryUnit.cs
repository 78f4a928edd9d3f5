/*
 * Keeps the assembly-wide RowFrameFactoryInstance field and frees it in Finalization. The static
 * constructor forces the System, Forms, CustomVisualRows, Contnrs, SysUtils, Classes and RowUnit
 * class constructors. It then hands Finalization, wrapped in a _FinalizeHandler, to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75 and calls the empty Initialize.
 */
namespace RowFrameFactoryUnit.Units {
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using CustomVisualRows.Units;
  using RowUnit.Units;
  using System.Runtime.CompilerServices;

  public sealed class RowFrameFactoryUnit {
    /// <summary>
    /// Unlike RowAttributeFactoryInstance, this field is not reset in the static constructor; as a
    /// static reference field it starts null anyway.
    /// </summary>
    internal static TRowFrameFactory RowFrameFactoryInstance;
    
    static RowFrameFactoryUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(RowFrameFactoryUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(RowUnit).TypeHandle);
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
      Initialize();
    }

    public static void Initialize() {
    }
    
    /// <summary>
    /// The field goes through an object local because FreeAndNil needs an object ref. The as cast
    /// turns anything that is not a TRowFrameFactory into null.
    /// </summary>
    public static void Finalization() {
      object factory = RowFrameFactoryInstance;
      SysUtils.FreeAndNil(ref factory);
      RowFrameFactoryInstance = factory as TRowFrameFactory;
    }

    
    private sealed class TypeReferences {
      private IRowFrame IRowFrame;
      private TRowFrameFactory TRowFrameFactory;
    }
}
}
