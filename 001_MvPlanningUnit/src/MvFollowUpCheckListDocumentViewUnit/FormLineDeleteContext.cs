namespace MvFollowUpCheckListDocumentViewUnit
{
	using System.Runtime.InteropServices;
	using MvModelUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvFollowUpCheckListDocumentViewUnit'
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct FormLineDeleteContext
	{
		/// <summary>
		/// DeleteLine holds one flag per form line that should be removed.
		/// </summary>
		public string Id;
		public TMd FormMd;
		public bool[] DeleteLine;
	}
}
