/*
 * Declares nothing else; touching the class calls Initialization, which has an empty body.
 */
using Borland.Delphi.Units;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
internal sealed class UrlMon 
{
  static UrlMon()
  {
    Initialization();
  }
  
  internal static void Initialization()
  {
  }
}
}
