// 051's template document TDGDStream (DGDStreamUnit): only its class reference is in the first commit; the body its
// callers use is written here.
using System;
using NjXMLStyleManagerUnit;

namespace DGDStreamUnit
{
  public partial class TDGDStream
  {
    public static TDGDStreamClass jc;
    readonly TNjXMLStyleManager FStyleManager;
    public TDGDStream(string aDocumentKindsIncluded, string aFileName, bool aSystemTemplate, bool aExtendedEdit, TNjXMLStyleManager aStyleManager)
    { FStyleManager = aStyleManager; }
    public virtual void Dispose() { }
  }
}
