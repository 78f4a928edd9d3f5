/*
 * IFormMemoList, which has a fixed Guid, reads memos by integer index and writes them into a memo,
 * rich edit or string list. IPostConnections builds a comma list as a string.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;
using Borland.Vcl;
using System.Runtime.CompilerServices;
namespace PostConnectionUnit
{
  /// <summary>
  /// Interface
  /// </summary>
  [Borland.Delphi.TUnitName("PostConnectionUnit")]
  [Guid("7A0F8194-6081-4B11-817D-42F8F67A0462")]
  public partial interface IFormMemoList
  {
    /// <summary>
    /// The SpecialName attribute gives get_Memos the accessor form of an indexed Memos property.
    /// </summary>
    [SpecialName]
    string get_Memos(int I);
    void FillControl(
        TMemo Memo,
        [DefaultParameterValue(true)] bool Clear);
    void FillControl(
        TRichEdit RichEdit,
        int FontSize,
        [DefaultParameterValue(true)] bool Clear);
    void FillControl(
        TStringList StringList,
        [DefaultParameterValue(true)] bool Clear);
  }
  /// <summary>
  /// Interface
  /// </summary>
  [Borland.Delphi.TUnitName("PostConnectionUnit")]
  public partial interface IPostConnections
  {
    string MakeCommaList();
  }
}
