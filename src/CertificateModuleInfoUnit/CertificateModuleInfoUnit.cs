namespace CertificateModuleInfoUnit.Units
{
	/// <summary>Unit class of CertificateModuleInfoUnit (its initialisation is empty).</summary>
	public sealed class CertificateModuleInfoUnit { }
}
