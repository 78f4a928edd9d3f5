/*
 * Exposes one static, shared TShareFileNamesForm reference and keeps the item, item-list and form
 * types in a private nested class.
 */
namespace ShareFileNamesFormUnit.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
  public sealed class ShareFileNamesFormUnit {
    public static TShareFileNamesForm ShareFileNamesForm;
#region Implementation
private class ImplementationTypes {
      private TShareFileNameItem TShareFileNameItem;
      private TShareFileNameItems TShareFileNameItems;
      
      private TShareFileNamesForm TShareFileNamesForm;
    }
#endregion
  }
}
