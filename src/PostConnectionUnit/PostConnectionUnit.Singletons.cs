// PostConnectionUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace PostConnectionUnit { partial class TFormMemoList { partial class jk { internal static jk bqm; } } }
namespace PostConnectionUnit { partial class TFormMemo { partial class jl { internal static jl bqn; } } }
