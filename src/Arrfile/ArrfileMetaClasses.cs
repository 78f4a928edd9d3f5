// The metaclasses (class references) of the ARR archive classes that 056's ARRFILE.cs and TFileObj.cs name in
// their class methods (ClassName(ReadArrFileFactory Self)...), and TReadArrFile.GetIndexInPos that it calls: not declared.
namespace Arrfile
{
  public partial class TReadArrFile
  {
    public class ReadArrFileFactory : Borland.Delphi.__na21253d601aa31a4612b438b
    { public ReadArrFileFactory() { FInstanceTypeHandle = typeof(TReadArrFile).TypeHandle; } }
  }
  public partial class TWriteArrFile
  {
    public class WriteArrFileFactory : Borland.Delphi.__na21253d601aa31a4612b438b
    { public WriteArrFileFactory() { FInstanceTypeHandle = typeof(TWriteArrFile).TypeHandle; } }
  }
  internal partial class TFileObj
  {
    public class FileObjFactory : Borland.Delphi.__na21253d601aa31a4612b438b
    { public FileObjFactory() { FInstanceTypeHandle = typeof(TFileObj).TypeHandle; } }
  }
}
namespace Arrfile
{
  public partial class TReadArrFile
  {
    /// <summary>The name of index slot Index (1-based) of the open archive: a short string of FLengthOfIndex bytes.</summary>
    internal Borland.Delphi.ShortString GetIndexInPos(int Index)
    {
      var b = new byte[256];
      FArrFile.Position = GetPosOfIndex(Index);
      FArrFile.ReadBuffer(b, FLengthOfIndex);
      return new Borland.Delphi.ShortString { Data = b };
    }
  }
}
