// Unit FsStream (missing from the repository): the buffered file stream that the SIE writer writes through.
namespace FsStream
{
  public class TFsBufStream : Borland.Vcl.TFileStream
  {
    /// <summary>Opens AFileName in the Delphi file mode given; the .NET file stream does the buffering.</summary>
    public TFsBufStream(string AFileName, ushort Mode, int ABufferSize) : base(AFileName, Mode) { }
  }
}
