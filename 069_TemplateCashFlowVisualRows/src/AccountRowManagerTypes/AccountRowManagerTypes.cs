/*
 * Declares two memberless classes, each tagged with the AccountRowManagerTypes unit-name
 * attribute.
 */
using Borland.Delphi;

namespace AccountRowManagerTypes
{
  [TUnitNameAttribute("AccountRowManagerTypes")]
  public class TBaseRowAccountInterval 
  {
  }

  
  [TUnitNameAttribute("AccountRowManagerTypes")]
  public class TBaseRowAccountList 
  {
  }
}
