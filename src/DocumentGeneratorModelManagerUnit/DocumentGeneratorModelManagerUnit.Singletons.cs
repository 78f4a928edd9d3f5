// DocumentGeneratorModelManagerUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace DocumentGeneratorModelManagerUnit { partial class TDocumentGeneratorModelManager { partial class dgc { internal static dgc lm; } } }
