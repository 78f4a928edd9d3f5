// 029: the accounts manager screens; the journal's first journal entry id takes digits only.
using Borland.Vcl;
using FirstJournalEntryIdFormUnit;
using Xunit;

public class AccountsManagerUITests
{
  [Fact]
  public void FirstJournalEntryIdKeepsDigitsAndControlKeys()
  {
    using (var form = new TFirstJournalEntryIdForm(null))
    {
      char digit = '7', letter = 'A', backspace = '\b';
      form.JournalEntryIdEditKeyPress(null, ref digit);
      form.JournalEntryIdEditKeyPress(null, ref letter);
      form.JournalEntryIdEditKeyPress(null, ref backspace);
      Assert.Equal(('7', '\0', '\b'), (digit, letter, backspace));
    }
  }
}
