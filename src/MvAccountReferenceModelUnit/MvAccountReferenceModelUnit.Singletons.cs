// MvAccountReferenceModelUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvAccountReferenceModelUnit { partial class TMvAccountReferenceModel { partial class MetaTMvAccountReferenceModel { internal static MetaTMvAccountReferenceModel bpe; } } }
namespace MvAccountReferenceModelUnit { partial class TAccountReference { partial class MetaTAccountReference { internal static MetaTAccountReference bpf; } } }
