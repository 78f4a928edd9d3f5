namespace VersionInfo.Units
{
	/// <summary>Unit class of VersionInfo (its initialisation is empty).</summary>
	public sealed class VersionInfo { }
}
