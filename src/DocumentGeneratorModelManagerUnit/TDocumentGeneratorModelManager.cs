// DocumentGeneratorModelManagerUnit (001's callers): the class reference's class constructor makes its shared instance (lm),
// which the audit storage names as MetaTDocumentGeneratorModelManager.Instance to insert the document generator manager.
namespace DocumentGeneratorModelManagerUnit { partial class TDocumentGeneratorModelManager { partial class dgc { static dgc() { lm = new dgc(); } } } }
