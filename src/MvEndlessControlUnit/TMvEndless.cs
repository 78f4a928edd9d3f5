// MvEndlessControlUnit (015): TMvEndless' class reference under the name 001's company description view passes it (Self).
namespace MvEndlessControlUnit { partial class TMvEndless { public static MetaClass ClassRef => MetaClass.Instance; } }
