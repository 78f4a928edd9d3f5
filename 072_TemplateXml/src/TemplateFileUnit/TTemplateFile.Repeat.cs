/*
 * Declares a concrete template file class built on the shared abstract base.
 */
using TemplateFileBaseUnit;

namespace TemplateFileUnit
{
	public class TTemplateFile : TTemplateFileBase
	{
	}
}
