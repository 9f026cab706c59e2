// Stand-in for the System.Management (WMI) members the program calls (FrmMainSetting.getAllDiskNo),
// compiled into the program where the OS is not Windows: Mono's WMI throws NotImplementedException.
// "select * from win32_logicaldisk" is answered with this machine's drives from System.IO.DriveInfo,
// each object's "Name" being the drive's name without a trailing backslash ("C:" on Windows,
// the mount point here).
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class SelectQuery
    {
        public SelectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; set; }
    }

    public class ManagementObjectSearcher
    {
        private readonly SelectQuery _query;

        public ManagementObjectSearcher(SelectQuery query)
        {
            _query = query;
        }

        /// <summary>The logical disks; any other query finds nothing.</summary>
        public ManagementObjectCollection Get()
        {
            List<ManagementObject> found = new List<ManagementObject>();
            if (_query.QueryString.ToLowerInvariant().Contains("win32_logicaldisk"))
            {
                foreach (DriveInfo d in DriveInfo.GetDrives())
                    found.Add(new ManagementObject(d.Name.TrimEnd('\\')));
            }
            return new ManagementObjectCollection(found);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> _items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            _items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly string _name;

        internal ManagementObject(string name)
        {
            _name = name;
        }

        /// <summary>Only "Name" is answered.</summary>
        public object this[string propertyName]
        {
            get { return propertyName == "Name" ? _name : null; }
        }
    }
}
