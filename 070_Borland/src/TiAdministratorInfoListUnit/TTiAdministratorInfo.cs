/*
 * Holds four text values for one administrator: person GUID, name, signature and employment
 * number. The constructor sets all four, and properties hidden from designer grids by
 * Browsable(false) read or replace them.
 */
namespace TiAdministratorInfoListUnit
{
    using Borland.Delphi;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [TUnitName("TiAdministratorInfoListUnit")]
    public class TTiAdministratorInfo
    {
        // Fields
        internal string FPersonGuid;
        internal string FName;
        internal string FSignature;
        internal string FEmploymentNumber;

        // Methods
        public TTiAdministratorInfo(string PersonGuid, string Name, string Signature, [DefaultParameterValue("")] string EmploymentNumber)
        {
            // Values are stored as given, with no checks for null, empty or duplicate GUIDs. The
            // DefaultParameterValue attribute records an empty-string default for
            // EmploymentNumber, for callers that honour it.
            this.FPersonGuid = PersonGuid;
            this.FName = Name;
            this.FSignature = Signature;
            this.FEmploymentNumber = EmploymentNumber;
        }

        // Properties
        [Browsable(false)]
        public string PersonGuid
        {
            get
            {
                return this.FPersonGuid;
            }
            set
            {
                this.FPersonGuid = value;
            }
        }
        [Browsable(false)]
        public string Name
        {
            get
            {
                return this.FName;
            }
            set
            {
                this.FName = value;
            }
        }
        [Browsable(false)]
        public string Signature
        {
            get
            {
                return this.FSignature;
            }
            set
            {
                this.FSignature = value;
            }
        }
        [Browsable(false)]
        public string EmploymentNumber
        {
            get
            {
                return this.FEmploymentNumber;
            }
            set
            {
                this.FEmploymentNumber = value;
            }
        }
    }
}
