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
		, tktStandard = tkFile // 001's name (the Danish template guide lists its single .arm template files)
	}

	public partial class TTemplateMetadata : IDisposable
	{
	}
}
