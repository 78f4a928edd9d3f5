/*
 * Holds a single constant, the default set of template states a template combo box works with.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TemplateXml.Units;
using TemplateManagerUnit.Units;
using TemplateMetadataUnit.Units;
using SortedObjectListUnit.Units;
namespace TemplateComboBoxUnit.Units {
public sealed class TemplateComboBoxUnit
{
  #region Constants

  /// <summary>
  /// Bitwise union of both flags, so system and user templates are both included.
  /// </summary>
  public const TTemplateStates DefaultTemplateStates = TTemplateStates.tsSystem | TTemplateStates.tsUser;

  #endregion Constants
}

}
