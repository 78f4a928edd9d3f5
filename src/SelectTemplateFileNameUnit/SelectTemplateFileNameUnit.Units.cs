// The unit class of 072's SelectTemplateFileNameUnit (it holds nothing to initialise), which 047's model unit runs; 072's own copy
// (072_TemplateXml/src/SelectTemplateFileNameUnit/Units) is not built yet: drop this file when that folder joins the build.
namespace SelectTemplateFileNameUnit.Units { public sealed class SelectTemplateFileNameUnit { } }
