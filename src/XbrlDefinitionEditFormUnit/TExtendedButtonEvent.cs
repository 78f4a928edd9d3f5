// The product's handler type of the definition dialog's extra button (unit XbrlDefinitionEditFormUnit), from its callers.
namespace XbrlDefinitionEditFormUnit
{
	public delegate void TExtendedButtonEvent(object Data);
}
