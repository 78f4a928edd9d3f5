using System;

namespace SelectTemplateFileUtilsUnit
{
	public partial class TSelectTemplateFileUtils : IDisposable
	{
	}
}
