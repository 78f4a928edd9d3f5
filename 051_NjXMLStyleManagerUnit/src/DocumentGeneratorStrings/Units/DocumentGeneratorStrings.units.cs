/*
 * Declares 30 resource-key constants for document-generator text, each marked with
 * TResourceKeyString. The static constructor forces only the System unit's initializer and then
 * runs an empty Initialization.
 */
namespace DocumentGeneratorStrings.Units {
  using System.Runtime.CompilerServices;
  using Borland.Delphi;
  using Borland.Vcl;

  public sealed class DocumentGeneratorStrings {
    /// <summary>
    /// Every value is the class name, a colon and the constant's own name; for example,
    /// SumFieldCaption holds "DocumentGeneratorStrings:SumFieldCaption". When you add or rename a
    /// constant, keep its value in step with this pattern so that each key stays distinct.
    /// </summary>
    [TResourceKeyString()]
    public const string MoveNodeAsChildStr = "DocumentGeneratorStrings:MoveNodeAsChildStr";
    [TResourceKeyString()]
    public const string AddHeadFootAsChildStr = "DocumentGeneratorStrings:AddHeadFootAsChildStr";
    [TResourceKeyString()]
    public const string SectionErrorCopyingStr = "DocumentGeneratorStrings:SectionErrorCopyingStr";
    [TResourceKeyString()]
    public const string SectionErrorAddingStr = "DocumentGeneratorStrings:SectionErrorAddingStr";
    /// <summary>
    /// These are C# const fields, so their values are copied into calling code at compile time. If
    /// a value changes, the callers must be rebuilt to see the new value.
    /// </summary>
    [TResourceKeyString()]
    public const string SumFieldCaption = "DocumentGeneratorStrings:SumFieldCaption";
    [TResourceKeyString()]
    public const string TotalSumFieldCaption = "DocumentGeneratorStrings:TotalSumFieldCaption";
    [TResourceKeyString()]
    public const string PageNumberFieldCaption = "DocumentGeneratorStrings:PageNumberFieldCaption";
    [TResourceKeyString()]
    public const string NoStyleTemplateLoaded = "DocumentGeneratorStrings:NoStyleTemplateLoaded";
    [TResourceKeyString()]
    public const string StartSectionWithPageBreak = "DocumentGeneratorStrings:StartSectionWithPageBreak";
    [TResourceKeyString()]
    public const string RemoveStartSectionWithPageBreak = "DocumentGeneratorStrings:RemoveStartSectionWithPageBreak";
    [TResourceKeyString()]
    public const string UserDefinedCellStyleStr = "DocumentGeneratorStrings:UserDefinedCellStyleStr";
    [TResourceKeyString()]
    public const string SetAsDefaultStr = "DocumentGeneratorStrings:SetAsDefaultStr";
    [TResourceKeyString()]
    public const string AddEmptyLineAfterParagraphStr = "DocumentGeneratorStrings:AddEmptyLineAfterParagraphStr";
    [TResourceKeyString()]
    public const string AddEmptyLineBeforeParagraphStr = "DocumentGeneratorStrings:AddEmptyLineBeforeParagraphStr";
    [TResourceKeyString()]
    public const string RemoveEmptyLineParagraphStr = "DocumentGeneratorStrings:RemoveEmptyLineParagraphStr";
    [TResourceKeyString()]
    public const string RemoveLineStr = "DocumentGeneratorStrings:RemoveLineStr";
    [TResourceKeyString()]
    public const string ModifyColumnsActionStr = "DocumentGeneratorStrings:ModifyColumnsActionStr";
    [TResourceKeyString()]
    public const string ColumnsStr = "DocumentGeneratorStrings:ColumnsStr";
    /// <summary>
    /// Both InvalidTocField_ keys keep the underscore and suffix of their names unchanged in their
    /// values.
    /// </summary>
    [TResourceKeyString()]
    public const string InvalidTocField_TextEntry = "DocumentGeneratorStrings:InvalidTocField_TextEntry";
    [TResourceKeyString()]
    public const string InvalidTocField_Level = "DocumentGeneratorStrings:InvalidTocField_Level";
    [TResourceKeyString()]
    public const string AskAddTOCFieldStr = "DocumentGeneratorStrings:AskAddTOCFieldStr";
    [TResourceKeyString()]
    public const string TemplateGroupDescriptionHeaderStr = "DocumentGeneratorStrings:TemplateGroupDescriptionHeaderStr";
    [TResourceKeyString()]
    public const string TemplateGroupDescriptionStr = "DocumentGeneratorStrings:TemplateGroupDescriptionStr";
    [TResourceKeyString()]
    public const string DeleteColumnQuestionStr = "DocumentGeneratorStrings:DeleteColumnQuestionStr";
    [TResourceKeyString()]
    public const string KeepLeftColumnStr = "DocumentGeneratorStrings:KeepLeftColumnStr";
    [TResourceKeyString()]
    public const string KeepRightColumnStr = "DocumentGeneratorStrings:KeepRightColumnStr";
    /// <summary>
    /// These two keys differ only by Manager versus Model, in both name and value.
    /// </summary>
    [TResourceKeyString()]
    public const string DgdManagerStorageDescription = "DocumentGeneratorStrings:DgdManagerStorageDescription";
    [TResourceKeyString()]
    public const string DgdModelStorageDescription = "DocumentGeneratorStrings:DgdModelStorageDescription";
    [TResourceKeyString()]
    public const string ErrFailedToUpdate = "DocumentGeneratorStrings:ErrFailedToUpdate";
    /// <summary>
    /// This is the last of the 30 keys. Any new key should take the same form: the attribute plus a
    /// name-matching value.
    /// </summary>
    [TResourceKeyString()]
    public const string CanNotSaveAsTemplateStr = "DocumentGeneratorStrings:CanNotSaveAsTemplateStr";
    /// <summary>
    /// No teardown is passed to the System unit here, because the class holds only const fields.
    /// </summary>
    static DocumentGeneratorStrings() {
      RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorStrings).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      Initialization();
    }
    
    /// <summary>
    /// The body is empty: the constants need no run-time setup, since const values are fixed at
    /// compile time.
    /// </summary>
    public static void Initialization() {
    }
  }
}
