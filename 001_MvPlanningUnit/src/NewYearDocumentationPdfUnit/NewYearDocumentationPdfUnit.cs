using Borland.Delphi;
using System;
namespace NewYearDocumentationPdfUnit
{
  /// <summary>
  /// Enum
  /// </summary>
  [Borland.Delphi.TUnitName("NewYearDocumentationPdfUnit")]
  public enum TNewYearDocumentationPdfOptions : byte
  {
    /// <summary>
    /// Ordinals map to the bits of TAskResultNewYearDocumentationPdf; nydoPdfWithExtDoc is 2, so
    /// its flag is 4.
    /// </summary>
    nydoLock,
    nydoPdf,
    nydoPdfWithExtDoc,
    nydoCancel,
    nydoAskOldWay
  }
  /// <summary>
  /// Interface
  /// </summary>
  [Borland.Delphi.TUnitName("NewYearDocumentationPdfUnit")]
  public interface INewYearDocumentationPdf
  {
    /// <summary>
    /// The result is a flag set, so a caller can get several options at once; test bits, not
    /// equality.
    /// </summary>
    TAskResultNewYearDocumentationPdf AskNewYearDocumentationPdf();
  }
  /// <summary>
  /// Set
  /// </summary>
  [Borland.Delphi.TUnitName("NewYearDocumentationPdfUnit")]
  [System.Serializable]
	[TSetElementType(typeof(TNewYearDocumentationPdfOptions))]
  [System.Flags()]
  public enum TAskResultNewYearDocumentationPdf : byte
  {
    nydoLock = 1,
    nydoPdf = 2,
    nydoPdfWithExtDoc = 4,
    nydoCancel = 8,
    nydoAskOldWay = 16
    , rsUndefined = nydoAskOldWay, // the shell's (073) name: nothing asked yet, so UserLockFile asks its two questions
  }
}
