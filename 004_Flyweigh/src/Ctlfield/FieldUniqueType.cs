/*
 * Declares an empty subclass of TUniqueTypeModifier that adds no members.
 */
using Borland.Delphi;

namespace Ctlfield
{
  public class FieldUniqueType : TUniqueTypeModifier
  {
  }
}
