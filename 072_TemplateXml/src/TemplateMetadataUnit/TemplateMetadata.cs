using System;

namespace TemplateMetadataUnit
{
	/// <summary>
	/// Separates a template stored as one file from one stored as a group.
	/// </summary>
	public enum TTemplateKind : byte
	{
		tkFile,
		tktStandard = tkFile, // the name 001 gives the standard (file) templates
		tkGroup
	}

	public partial class TTemplateMetadata : IDisposable
	{
	}
}
