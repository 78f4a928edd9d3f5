/*
 * Holds the class-reference types for TCyveviaReport and for its nested page-margin and
 * page-orientation lists and their entry objects. Each reference records the type it creates and
 * builds a shared instance in its static constructor before forcing that type's initialiser. Each
 * also offers a __n44d8890f883820620ec58307 method that passes its arguments to the matching
 * constructor and returns the new object as object. The list references name TObjectList's
 * reference as parent, the report's reference names TRendableReport's shared instance oc, and the
 * entry references assign no parent. Entries are built from a page sequence id, a page number and
 * a margin or orientation value; each list is built from a default value.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Delphi.Exceptions;
using Borland.Delphi.Classes;
using Borland.Delphi.Windows;
using System.Runtime.InteropServices;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.ComCtrls;
using Borland.Delphi.System;
using Borland.VclRtl;
using Borland.Delphi.XmlDoc;
using Borland.VclXmlRtl;
using ReportTypesUnit;
using ReportCommonUnit;
using ReportLogoUnit;
using RenderOptionsUnit;
using RendableReportUnit;
using IxreVo;
using VelriVo;
using MideRex;
using FormatListUnit;
using DataProviderInterfaceUnit;
using AlreVia.Units;
namespace AlreVia
{
    [TUnitName("AlreVia")]
    public partial class TCyveviaReport : TRendableReport, IExportCyveviaReportData
    {
        internal partial class TPageMarginsList : TObjectList
        {
            #region class TPageMarginsMMObj
            internal partial class TPageMarginsMMObj
            {
                [CLSCompliant(false)]
                [ComVisible(false)]
                public new class hc : __na21253d601aa31a4612b438b
                {
                    public hc()
                    {
                        // Only the instance type is set; unlike ha and gz, this constructor
                        // assigns no FClassParent.
                        FInstanceTypeHandle = typeof(TPageMarginsMMObj).TypeHandle;
                    }
                    static hc()
                    {
                        // un is assigned before TPageMarginsMMObj's type initialiser is forced, so
                        // that initialiser already finds it set.
                        un = new TPageMarginsMMObj.hc();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPageMarginsMMObj).TypeHandle);
                    }
                    /// <summary>
                    /// Builds one margin entry for the given page of a page sequence; all three
                    /// arguments pass through unchanged.
                    /// </summary>
                    public virtual object __n44d8890f883820620ec58307(string aPageSequenceId, int aPageNo, TPageMarginsMM aPageMargins)
                    {
                        return new TPageMarginsMMObj(aPageSequenceId, aPageNo, aPageMargins);
                    }
                }
            #endregion
            }
            #region class TPageMarginsList
            [CLSCompliant(false)]
            [ComVisible(false)]
            public new class ha : TObjectList.__nbc038c68219c841419d8eb42
            {
                public ha()
                {
                    FInstanceTypeHandle = typeof(TPageMarginsList).TypeHandle;
                    // The parent is TObjectList's class reference, matching TPageMarginsList's
                    // base class.
                    FClassParent = TObjectList.__nbc038c68219c841419d8eb42.__nb235c1e93c71e7796b98d39c;
                }
                static ha()
                {
                    ul = new TPageMarginsList.ha();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPageMarginsList).TypeHandle);
                }
                /// <summary>
                /// defaultMargins is the only input; this method itself adds no entries to the list
                /// it returns.
                /// </summary>
                public virtual object __n44d8890f883820620ec58307(TPageMarginsMM defaultMargins)
                {
                    return new TPageMarginsList(defaultMargins);
                }
            }
            #endregion
        }
        internal partial class TPageOrientationList : TObjectList
        {
            #region class TPageOrientationObj
            internal partial class TPageOrientationObj
            {
                [CLSCompliant(false)]
                [ComVisible(false)]
                public new class hb : __na21253d601aa31a4612b438b
                {
                    public hb()
                    {
                        // As with the margin entry, only the instance type is set and no
                        // FClassParent is assigned.
                        FInstanceTypeHandle = typeof(TPageOrientationObj).TypeHandle;
                    }
                    static hb()
                    {
                        // um is set first, then TPageOrientationObj's initialiser is forced.
                        um = new TPageOrientationObj.hb();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPageOrientationObj).TypeHandle);
                    }
                    /// <summary>
                    /// Builds one orientation entry for the given page of a page sequence, passing
                    /// the three arguments through unchanged.
                    /// </summary>
                    public virtual object __n44d8890f883820620ec58307(string aPageSequenceId, int aPageNo, TPrinterOrientation aPageOrientation)
                    {
                        return new TPageOrientationObj(aPageSequenceId, aPageNo, aPageOrientation);
                    }
                }
            #endregion
            }
            #region class TPageOrientationList
            [CLSCompliant(false)]
            [ComVisible(false)]
            public new class gz : TObjectList.__nbc038c68219c841419d8eb42
            {
                public gz()
                {
                    FInstanceTypeHandle = typeof(TPageOrientationList).TypeHandle;
                    FClassParent = TObjectList.__nbc038c68219c841419d8eb42.__nb235c1e93c71e7796b98d39c;
                }
                static gz()
                {
                    uk = new TPageOrientationList.gz();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPageOrientationList).TypeHandle);
                }
                /// <summary>
                /// defaultPageOrientation is the only input; the new list is returned as object for
                /// the caller to cast.
                /// </summary>
                public virtual object __n44d8890f883820620ec58307(TPrinterOrientation defaultPageOrientation)
                {
                    return new TPageOrientationList(defaultPageOrientation);
                }
            }
            #endregion
        }
        /// <summary>
        /// Class reference for the report itself. Its __n44d8890f883820620ec58307 takes a report
        /// name as well as the data provider, so it is a new overload rather than an override: the
        /// inherited one-argument form from ao still returns null even when called on an an
        /// instance.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class an : TRendableReport.ao
        {
            public an()
            {
                FInstanceTypeHandle = typeof(TCyveviaReport).TypeHandle;
                // oc is the TRendableReport reference assigned in ao's static constructor, so the
                // parent chain follows TCyveviaReport deriving from TRendableReport.
                FClassParent = TRendableReport.ao.oc;
            }
            static an()
            {
                // Sets ob first, then forces TCyveviaReport's static initialiser, so the two
                // initialise in a fixed order.
                ob = new TCyveviaReport.an();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCyveviaReport).TypeHandle);
            }
            /// <summary>
            /// ReportName carries an empty-string default; the provider and the name pass straight
            /// to the report constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(IDataProvider DataProvider, [DefaultParameterValue("")] string ReportName)
            {
                return new TCyveviaReport(DataProvider, ReportName);
            }
        }
    }
}
