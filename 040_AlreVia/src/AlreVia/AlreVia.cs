/*
 * Declares the constructor signatures of a family of print objects derived from TPrnObj, along
 * with row, save-position, page and sorted-list types, most of which take a TCyveviaReport.
 * TPrnObj takes the report and an aNewRow flag. The begin/end marker subclasses forward their own
 * aNewRow unchanged. The picture, graph and loop-section-end objects instead hard-code false, so
 * they can never be constructed with that flag set.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl;
using IxreVo;
using MideRex;
using DataProviderTypesUnit;
using SortedObjectListUnit;

namespace AlreVia
{
    public partial class TPgBreakPageList : IDisposable
    {
    }

    public class TSavePos
    {
    }

    public class TSavePosStack : TObjectList
    {
        /// <summary>
        /// Calls TObjectList's parameterless constructor, so neither aUseBlockCount nor
        /// aCyveviaReport is handed to the list base.
        /// </summary>
        public TSavePosStack (bool aUseBlockCount, TCyveviaReport aCyveviaReport) : base()
        {
        }
    }

    public partial class TRowObj : IDisposable
    {
        public TRowObj (TCyveviaReport aCyveviaReport, int YPos) : base()
        {
        }
    }

    public class TPsSortedRowItemsList : TSortedObjectList
    {
    }

    public class TPrnObj
    {
        public TPrnObj (TCyveviaReport aCyveviaReport, bool aNewRow) : base()
        {
        }
    }

    public partial class TPrnPictureObj : TPrnObj, IDisposable
    {
        /// <summary>
        /// Passes false for TPrnObj's aNewRow, so picture objects cannot set that flag; XPos is an
        /// Extended-precision double while Width and Height are whole numbers.
        /// </summary>
        public TPrnPictureObj (TCyveviaReport aCyveviaReport, TPicture Picture, [Extended()] double XPos, int Width, int Height) : base(aCyveviaReport, false)
        {
        }
    }

    public partial class TPage : IDisposable
    {
    }

    public partial class TPrnGraphObj : TPrnObj, IDisposable
    {
        /// <summary>
        /// Same shape as the picture constructor, but takes an untyped DataCarrier object in place
        /// of a TPicture and likewise fixes aNewRow to false.
        /// </summary>
        public TPrnGraphObj (TCyveviaReport aCyveviaReport, object DataCarrier, [Extended()] double XPos, int Width, int Height) : base(aCyveviaReport, false)
        {
        }
    }

    public class TDontPrintEmptyLinesBeginObj : TPrnObj
    {
        public TDontPrintEmptyLinesBeginObj (TCyveviaReport aCyveviaReport, bool aNewRow) : base(aCyveviaReport, aNewRow)
        {
        }
    }

    public class TDontPrintEmptyLinesEndObj : TPrnObj
    {
        public TDontPrintEmptyLinesEndObj (TCyveviaReport aCyveviaReport, bool aNewRow) : base(aCyveviaReport, aNewRow)
        {
        }
    }

    public class TLineBeginObj : TPrnObj
    {
        public TLineBeginObj (TCyveviaReport aCyveviaReport, bool aNewRow) : base(aCyveviaReport, aNewRow)
        {
        }
    }

    public class TLineEndObj : TPrnObj
    {
        public TLineEndObj (TCyveviaReport aCyveviaReport, bool aNewRow) : base(aCyveviaReport, aNewRow)
        {
        }
    }

    public class TNoPgBreakBeginObj : TPrnObj
    {
        public TNoPgBreakBeginObj (TCyveviaReport aCyveviaReport, bool aNewRow) : base(aCyveviaReport, aNewRow)
        {
        }
    }

    public class TNoPgBreakEndObj : TPrnObj
    {
        public TNoPgBreakEndObj (TCyveviaReport aCyveviaReport, bool aNewRow) : base(aCyveviaReport, aNewRow)
        {
        }
    }

    public class TLoopSectionBeginObj : TPrnObj
    {
        public TLoopSectionBeginObj (TCyveviaReport aCyveviaReport, bool aNewRow) : base(aCyveviaReport, aNewRow)
        {
        }
    }

    public class TLoopSectionEndObj : TPrnObj
    {
        /// <summary>
        /// Unlike TLoopSectionBeginObj, which forwards aNewRow, this end object takes the loop
        /// address, sort and filter evaluators and a sort order instead, and always passes false.
        /// </summary>
        public TLoopSectionEndObj (TCyveviaReport aCyveviaReport, ICyveviaAddress LoopAddress, TCyveviaReportExprEval SortExprEval, TDataProviderSortOrder SortOrder, TCyveviaReportExprEval FilterExprEval) : base(aCyveviaReport, false)
        {
        }
    }

    public class TAnythingInFieldsBeginObj : TPrnObj
    {
        public TAnythingInFieldsBeginObj (TCyveviaReport aCyveviaReport, bool aNewRow) : base(aCyveviaReport, aNewRow)
        {
        }
    }
}
