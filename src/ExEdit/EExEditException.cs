// ExEdit's exception class, which the unit names and no file declares.
namespace ExEdit
{
  public class EExEditException : System.Exception { public EExEditException(string Msg) : base(Msg) { } }
}
