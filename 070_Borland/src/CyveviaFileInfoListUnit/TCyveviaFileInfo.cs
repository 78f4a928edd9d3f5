/*
 * Holds ten text fields that describe one saved file: its absolute path, its last-changed date as
 * text, a description, its creator, and client, fiscal-year and period identifiers. Every field
 * starts from SysUtils.EmptyStr and is exposed through a get/set property with no checks. All
 * fields can be bulk-copied from another instance with Assign. The properties are marked
 * Browsable(false), so designer property grids do not list them.
 */
namespace CyveviaFileInfoListUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System.ComponentModel;

    /// <summary>
    /// A plain data holder with no base class beyond object, and nothing here ties an instance to
    /// the file on disk that AbsoluteFilePath names.
    /// </summary>
    [TUnitName("CyveviaFileInfoListUnit")]
    public class TCyveviaFileInfo
    {
        // Fields
        internal string FAbsoluteFilePath;
        /// <summary>
        /// Kept as text rather than a date value, so no parsing or format check happens when it is
        /// set or copied.
        /// </summary>
        internal string FLastChangedDateStr;
        internal string FDescription;
        internal string FCreatedBy;
        internal string FClientGuid;
        internal string FClientFullName;
        internal string FClientSsn;
        internal string FFiscalYearId;
        internal string FPeriodId;
        internal string FClientNumber;

        // Methods
        public TCyveviaFileInfo()
        {
            // Setting each field here means a fresh instance returns SysUtils.EmptyStr instead of
            // null. A field added to the class must also be initialised here and copied in Assign.
            this.FAbsoluteFilePath = SysUtils.EmptyStr;
            this.FLastChangedDateStr = SysUtils.EmptyStr;
            this.FDescription = SysUtils.EmptyStr;
            this.FCreatedBy = SysUtils.EmptyStr;
            this.FClientGuid = SysUtils.EmptyStr;
            this.FClientFullName = SysUtils.EmptyStr;
            this.FClientSsn = SysUtils.EmptyStr;
            this.FFiscalYearId = SysUtils.EmptyStr;
            this.FPeriodId = SysUtils.EmptyStr;
            this.FClientNumber = SysUtils.EmptyStr;
        }

        /// <summary>
        /// Copies every field from Source by reading Source's public properties and writing
        /// straight into this object's fields, so the result is a field-by-field duplicate.
        /// </summary>
        public void Assign(TCyveviaFileInfo Source)
        {
            // A null Source is ignored: the current values stay as they were and no exception is
            // raised.
            if (Source != null)
            {
                // Strings are immutable, so sharing the references still leaves the two instances
                // independent, and changing one later does not affect the other.
                this.FAbsoluteFilePath = Source.AbsoluteFilePath;
                this.FLastChangedDateStr = Source.LastChangedDateStr;
                this.FDescription = Source.Description;
                this.FCreatedBy = Source.CreatedBy;
                this.FClientGuid = Source.ClientGuid;
                this.FClientFullName = Source.ClientFullName;
                this.FClientSsn = Source.ClientSsn;
                this.FFiscalYearId = Source.FiscalYearId;
                this.FPeriodId = Source.PeriodId;
                this.FClientNumber = Source.ClientNumber;
            }
        }

        // Properties
        [Browsable(false)]
        public string AbsoluteFilePath
        {
            get
            {
                return this.FAbsoluteFilePath;
            }
            set
            {
                this.FAbsoluteFilePath = value;
            }
        }
        [Browsable(false)]
        public string LastChangedDateStr
        {
            get
            {
                return this.FLastChangedDateStr;
            }
            set
            {
                this.FLastChangedDateStr = value;
            }
        }
        [Browsable(false)]
        public string Description
        {
            get
            {
                return this.FDescription;
            }
            set
            {
                this.FDescription = value;
            }
        }
        [Browsable(false)]
        public string CreatedBy
        {
            get
            {
                return this.FCreatedBy;
            }
            set
            {
                this.FCreatedBy = value;
            }
        }
        [Browsable(false)]
        public string ClientGuid
        {
            get
            {
                return this.FClientGuid;
            }
            set
            {
                this.FClientGuid = value;
            }
        }
        [Browsable(false)]
        public string ClientFullName
        {
            get
            {
                return this.FClientFullName;
            }
            set
            {
                this.FClientFullName = value;
            }
        }
        /// <summary>
        /// Like every other setter here, this stores whatever it is given, including null, and
        /// Assign then passes that value on to copies.
        /// </summary>
        [Browsable(false)]
        public string ClientSsn
        {
            get
            {
                return this.FClientSsn;
            }
            set
            {
                this.FClientSsn = value;
            }
        }
        [Browsable(false)]
        public string FiscalYearId
        {
            get
            {
                return this.FFiscalYearId;
            }
            set
            {
                this.FFiscalYearId = value;
            }
        }
        [Browsable(false)]
        public string PeriodId
        {
            get
            {
                return this.FPeriodId;
            }
            set
            {
                this.FPeriodId = value;
            }
        }
        [Browsable(false)]
        public string ClientNumber
        {
            get
            {
                return this.FClientNumber;
            }
            set
            {
                this.FClientNumber = value;
            }
        }
    }
}
