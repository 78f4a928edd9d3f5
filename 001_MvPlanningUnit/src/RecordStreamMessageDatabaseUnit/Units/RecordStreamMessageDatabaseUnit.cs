/*
 * Brings up the Delphi System, MessageRecordStreamHackUnit and CYVEVIAMessagesUnit units, hands
 * Finalization to a System unit routine as a _FinalizeHandler, and then runs Initialization. The
 * two routines share TRecordStreamMessageDatabase.MessageRecordStream: Initialization sets it to
 * null, and Finalization frees it if it is set.
 */
namespace RecordStreamMessageDatabaseUnit.Units
{
  using System.Drawing.Drawing2D;
  using System.Drawing.Printing;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Delphi.Classes;
  using Borland.Delphi.Exceptions;


  public sealed class RecordStreamMessageDatabaseUnit
  {
    static RecordStreamMessageDatabaseUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MessageRecordStreamHackUnit.Units.MessageRecordStreamHackUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
      Initialization();
}
    public static void Finalization()
    {
      // The null check makes Free run only on a stream that was actually assigned after
      // Initialization cleared the field.
      if (TRecordStreamMessageDatabase.MessageRecordStream != null) TRecordStreamMessageDatabase.MessageRecordStream.Free();
    }

    public static void Initialization()
    {
      TRecordStreamMessageDatabase.MessageRecordStream = null;
    }
  }
}
