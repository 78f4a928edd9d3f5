// GenericCheckListFrameUnit (001): the record of TGenericCheckListFrame.LoadTemplateFile's nested routines (the form model
// they add the jump labels to), which the first commit names without declaring.
namespace GenericCheckListFrameUnit { partial class TGenericCheckListFrame { private struct TLoadTemplateFrame { public MvModelUnit.TMd FormMd; } } }
