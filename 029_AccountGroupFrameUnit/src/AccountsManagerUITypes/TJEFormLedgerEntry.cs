/*
 * Plain record bundling an account id, a text and a currency amount as public fields.
 */
namespace AccountsManagerUITypes {
  using Borland.Delphi;
  
  [Borland.Delphi.TUnitName("AccountsManagerUITypes")]
  public class TJEFormLedgerEntry {

    public System.String AccountId;
    
    public System.String LedgerEntryText;
    
    public Borland.Delphi.Currency Amount;
  }
}
