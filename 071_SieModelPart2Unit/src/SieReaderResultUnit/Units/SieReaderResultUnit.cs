/*
 * Supplies one constant string: the default help topic identifier for a reader result form.
 */
namespace SieReaderResultUnit.Units {
    public sealed class SieReaderResultUnit {

        public const string HelpTopicIdDefaultValue = "SieReader_SieReaderResultForm";
    }
}
