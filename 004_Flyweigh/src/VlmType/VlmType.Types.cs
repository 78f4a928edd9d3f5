/*
 * Declares auto-layout records that pair text with its length. The line record also carries L and
 * a line spacing.
 */
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl;

namespace VlmType
{
  [StructLayout(LayoutKind.Auto)]
  internal struct TextLineInfo
  {
    public int L;
    public string Text;
    public int LineSpacing;
    public int Len;
  }


  [StructLayout(LayoutKind.Auto)]
  internal struct TextPart
  {
    public int Len;
    public string Text;
  }
}
