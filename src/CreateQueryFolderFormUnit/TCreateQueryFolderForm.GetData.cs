// 017: what ShowDialog reads back from the create-folder dialog (the first commit lacks GetData): the trimmed name and
// the place chosen relative to the marked node.
using TaQueryTreeNodeUnit;

namespace CreateQueryFolderFormUnit
{
	public partial class TCreateQueryFolderForm
	{
		internal void GetData(ref string NewFolderName, ref TQueryAddOption AddOption)
		{
			NewFolderName = Borland.Vcl.Units.SysUtils.Trim(FolderNameEdit.Text);
			AddOption = BeforeMarkedPlaceRadioButton.Checked ? TQueryAddOption.qaoBefore : AfterMarkedPlaceRadioButton.Checked ? TQueryAddOption.qaoAfter : TQueryAddOption.qaoAsChild;
		}
	}
}
