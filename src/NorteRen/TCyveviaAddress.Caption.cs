// 065: ICyveviaAddress.Caption, which the address lists of 017 and 028 read, answered by TCyveviaAddress.get_Caption.
namespace NorteRen
{
	public abstract partial class TCyveviaAddress { string IxreVo.ICyveviaAddress.Caption => get_Caption(); }
}
