namespace SieReaderMessagesUnit
{
    using System;
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.System;
    using Borland.Delphi.System.Variant;
    using SieReaderMessagesUnit;


    [Borland.Delphi.TUnitName("SieReaderMessagesUnit")]
    public partial class TStaticMessageItem
    {
    }


    [Borland.Delphi.TUnitName("SieReaderMessagesUnit")]
    public partial class TSieReaderMessages : IDisposable
    {
    }


    internal partial class TMessageItem : IDisposable
    {
    }
}
