// 020's TypesToStringsUnit unit class, whose initializer 029's AccountTypeComboBoxUnit calls; the unit initialises nothing.
namespace TypesToStringsUnit.Units
{
	public sealed class TypesToStringsUnit { public static void __NamespaceInitializer__() { } }
}
