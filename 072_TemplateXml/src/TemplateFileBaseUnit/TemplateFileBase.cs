/*
 * A read/write mode enum and an abstract disposable base for template files.
 */
using System;

namespace TemplateFileBaseUnit
{
	public enum TTemplateFileMode : byte
	{
		tfmRead,
		tfmWrite
	}

	public abstract partial class TTemplateFileBase : IDisposable
	{
	}
}
