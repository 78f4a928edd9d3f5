// jalmeRio: the observer interface that TJalmeRio notifies before each download (AddObserver/RemoveObserver).
namespace jalmeRio
{
	public interface IJalmeRioNotification
	{
		void DownloadNotification(TJalmeRio Sender);
	}
}
