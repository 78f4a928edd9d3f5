namespace AuditAppStorageUnit
{
    /// <summary>
    /// The file being opened by TAuditApp.ReadAll: its name and the bureau client it is opened for
    /// (TAuditApp's open-time helpers read and redirect both).
    /// </summary>
    public class TAuditAppStorageUnit
    {
        public string ClientId = "";
        public string LocalFileName = "";
    }
}
