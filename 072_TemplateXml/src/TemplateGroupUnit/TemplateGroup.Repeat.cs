/*
 * Declares file metadata, a disposable language, and a group deriving from template-file base.
 */
using System;
using TemplateFileBaseUnit;

namespace TemplateGroupUnit
{
	public class TFileMetadata
	{
	}

	public partial class TLanguage : IDisposable
	{
	}

	public class TTemplateGroup : TTemplateFileBase
	{
	}
}
