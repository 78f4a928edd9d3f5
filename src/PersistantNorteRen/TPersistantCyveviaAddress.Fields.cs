// PersistantNorteRen: the fields of TPersistantCyveviaAddress that the first commit's file uses and does not declare.
namespace PersistantNorteRen
{
	public partial class TPersistantCyveviaAddress
	{
		internal IxreVo.ICyveviaAddress FAddress;
		internal Borland.Vcl.TNotifyEvent FOnChange;
	}
}
