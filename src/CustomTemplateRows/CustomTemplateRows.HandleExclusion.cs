namespace CustomTemplateRows
{
  partial class TCustomTemplateDataRow {
    /// <summary>Passes an exclusion command (rename/delete/synchronise a kind) on to the row's attributes.</summary>
    public virtual void HandleExclusion(AccountRowManagerTypes.TExclusionCommand Command, AccountRowManagerTypes.TExclusionData Data)
    { FRowAttributes.HandleExclusion(Command, Data); }
  }
}
