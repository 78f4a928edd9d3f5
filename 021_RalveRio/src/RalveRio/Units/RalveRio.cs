/*
 * This is the initializer for the RalveRio unit. Its static constructor forces the class
 * constructors of every listed unit, in the order written, and then calls _InitializeUnit.
 * TDelfFieldNote and TDelfFieldNoteList trigger it from their own static constructors, so these
 * dependencies are ready before either class is used.
 */
namespace RalveRio.Units
{
  using System.Runtime.CompilerServices;

  public sealed class RalveRio
  {
    /// <summary>
    /// This static constructor is already running on this thread when the first RunClassConstructor
    /// call targets RalveRio itself, so that call returns at once without recursing.
    /// </summary>
    static RalveRio()
    {
      {
        // uses
        RuntimeHelpers.RunClassConstructor(typeof(RalveRio).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(FieldNoteListUnit.Units.FieldNoteListUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(FieldNoteUnit.Units.FieldNoteUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(FieldNotesTypes.Units.FieldNotesTypes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(FieldNoteShowOptionsUnit.Units.FieldNoteShowOptionsUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(DelfAttributesUnit.Units.DelfAttributesUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(DelfEncodedUnit.Units.DelfEncodedUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(FieldNotesManagerUnit.Units.FieldNotesManagerUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(FieldNotesDlgUnit.Units.FieldNotesDlgUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(SimpleObjects.Units.SimpleObjects).TypeHandle);

        // This call runs last, so any unit code placed here can rely on every unit above being
        // initialized.
        _InitializeUnit();
      }
    }
    static public void _InitializeUnit()
    {
    }
  }
}
