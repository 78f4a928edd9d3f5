// Stand-in for System.Management (WMI), which Mono does not implement: answers only the query the
// callers ask, "Select * From Win32_Process where ProcessId='N'", and its GetOwner method, from /proc.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ObjectQuery
    {
        public string QueryString;
        public ObjectQuery(string query) { QueryString = query; }
    }

    public class ManagementObject
    {
        readonly int pid;
        internal ManagementObject(int pid) { this.pid = pid; }

        /// <summary>GetOwner puts the owner's user name in args[0] and the domain (this machine) in args[1].</summary>
        public object InvokeMethod(string methodName, object[] args)
        {
            if (methodName != "GetOwner") throw new ManagementException("Not found");
            string uid = File.ReadLines("/proc/" + pid + "/status").First(l => l.StartsWith("Uid:")).Split('\t')[1];
            args[0] = File.ReadLines("/etc/passwd").Select(l => l.Split(':')).Where(f => f.Length > 2 && f[2] == uid)
                .Select(f => f[0]).FirstOrDefault() ?? uid;
            args[1] = Environment.MachineName;
            return 0u;
        }
    }

    public class ManagementException : SystemException { public ManagementException(string message) : base(message) { } }

    public class ManagementObjectSearcher
    {
        readonly ObjectQuery query;
        public ManagementObjectSearcher(ObjectQuery query) { this.query = query; }

        public IEnumerable<ManagementObject> Get()
        {
            Match m = Regex.Match(query.QueryString, @"ProcessId\s*=\s*'(\d+)'", RegexOptions.IgnoreCase);
            if (m.Success && Directory.Exists("/proc/" + m.Groups[1].Value))
                yield return new ManagementObject(int.Parse(m.Groups[1].Value));
        }
    }
}
