/*
 * Returns a new TReWordProcessorAttribute when the id ordinally equals the one recognised GUID
 * string, and null for every other id.
 */
using System;
using Borland.Delphi;

namespace AuditWpUtilsUnit
{
  using WordProcessorAttributes;

  public class TReWordProcessorAttributeCreator : IWordProcessorAttributeCreator
  {

    public IWordProcessorAttribute CreateWordProcessorAttribute(String aId)
    {
      if (string.CompareOrdinal(aId, "{FBDEAE1D-93B7-4C18-A04F-E534869127F7}") == 0)
      {
        return new TReWordProcessorAttribute();
      }
      else
      {
        return null;
      }
    }
  }
}
