// DelfTypesUnit.TNotice: the engine command numbers that some units send through TDelfInterface.NotifyDelf by
// name; the numbers are the engine's own (045's DomKnow/BArg command table: 316 send message, 500 binary path
// to string path).
namespace DelfTypesUnit
{
  public static class TNotice
  {
    public const int Delf_user_event = 316;
    public const int Delf_get_metapath = 500;
  }
}
