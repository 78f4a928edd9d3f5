namespace _UiVar
{
    using System;
    using Borland.Delphi.System;
    

    // Types

    [Borland.Delphi.TUnitName("_UiVar")]
    public partial class THistCollection : SortedObjectListUnit.TSortedObjectList
    {
    }

    [Borland.Delphi.TUnitName("_UiVar")]
    public partial class THistItem : IDisposable
    {
    }

}
