/*
 * Declares the template manager class in its own namespace here.
 */
namespace TemplateManagerUnit
{
	public class TTemplateManager
	{
	}
}
