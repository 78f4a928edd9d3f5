using System;

namespace TemplateMetadataUnit
{
	/// <summary>
	/// Separates a template stored as one file from one stored as a group.
	/// </summary>
	public enum TTemplateKind : byte
	{
		tkFile,
		tkGroup
	}

	public partial class TTemplateMetadata : IDisposable
	{
	}
}
