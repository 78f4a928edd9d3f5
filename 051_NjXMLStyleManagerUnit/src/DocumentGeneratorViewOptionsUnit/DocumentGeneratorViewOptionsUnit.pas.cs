/*
 * Declares a template-save event delegate taking the model as object.
 */
namespace DocumentGeneratorViewOptionsUnit
{
    [Borland.Delphi.TUnitName("DocumentGeneratorViewOptionsUnit")]
    public delegate void TSaveTemplateEvent(object aModel);
}
