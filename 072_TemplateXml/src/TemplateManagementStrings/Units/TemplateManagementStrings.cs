/*
 * Holds the fixed name of the template data file and a set of resource-key strings, each built as
 * unit name, a colon, then the constant's own name.
 */
using Borland.Delphi;

namespace TemplateManagementStrings.Units {
public sealed class TemplateManagementStrings
{
  #region Constants

  /// <summary>
  /// A plain file name rather than a resource key, so it carries no resource key attribute, unlike
  /// every constant after it.
  /// </summary>
  public const string TemplateDataFilename = "data.dat";

  /// <summary>
  /// The resource key attribute marks the value as a lookup key for a localised message, not as
  /// display text; new messages should keep the same prefix-and-name pattern.
  /// </summary>
  [TResourceKeyStringAttribute]
  public const string NotATemplateFileStr = "TemplateManagementStrings:NotATemplateFileStr";

  [TResourceKeyStringAttribute]
  public const string ErrorDeletingTemplateFileStr = "TemplateManagementStrings:ErrorDeletingTemplateFileStr";

  [TResourceKeyStringAttribute]
  public const string ErrorExtractingTemplateFileStr = "TemplateManagementStrings:ErrorExtractingTemplateFileStr";

  [TResourceKeyStringAttribute]
  public const string TheTemplateIsNewerError = "TemplateManagementStrings:TheTemplateIsNewerError";

  [TResourceKeyStringAttribute]
  public const string CouldNotCreateFilename = "TemplateManagementStrings:CouldNotCreateFilename";

  [TResourceKeyStringAttribute]
  public const string SameTemplateNameAsSystem = "TemplateManagementStrings:SameTemplateNameAsSystem";

  [TResourceKeyStringAttribute]
  public const string SameTemplateName = "TemplateManagementStrings:SameTemplateName";

  [TResourceKeyStringAttribute]
  public const string SaveTemplateDlgCaption = "TemplateManagementStrings:SaveTemplateDlgCaption";

  [TResourceKeyStringAttribute]
  public const string SaveTemplateDlgPrompt = "TemplateManagementStrings:SaveTemplateDlgPrompt";
  #endregion Constants
}

}
