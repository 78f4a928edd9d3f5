namespace MvCompanyDescriptionUnit
{
	using System.Runtime.InteropServices;
	using MvModelUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvCompanyDescriptionUnit'
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct BaseModelValue
	{
		public TMd Basemodel;
		public string Value;
	}
}
