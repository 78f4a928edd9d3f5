// TAuditStorageUnit.AddAccessItem without a source storage unit (its default, null), as 073's template functions call it.
namespace AuditStorageUnit
{
    public partial class TAuditStorageUnit
    {
        public void AddAccessItem(string TopicName, string TopicGuid) => AddAccessItem(TopicName, TopicGuid, null);
    }
}
