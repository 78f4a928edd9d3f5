/*
 * Provides the class reference for TPaperSizeList. It records the list's type handle, names
 * TObjectList's reference as parent, and stores a shared instance in oj before forcing the list
 * type's initialiser. Lists can be created with or without an ownership flag.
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
using Borland.Vcl.ComCtrls;
using Borland.Delphi.System;
using Borland.VclRtl;
using Borland.Vcl.Controls;
using ReportTypesUnit;
using ReportCommonUnit;
using ReportLogoUnit;
using RendableReportUnit;
using PageSequenceListUnit;
using DataProviderInterfaceUnit;
using IxreVo;
using VelriVo;
namespace RenderOptionsUnit
{
    [TUnitName("RenderOptionsUnit")]
    public partial class TPaperSizeList : TObjectList
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class aw : TObjectList.__nbc038c68219c841419d8eb42
        {
            public aw()
            {
                FInstanceTypeHandle = typeof(TPaperSizeList).TypeHandle;
                // The parent is TObjectList's class reference, matching TPaperSizeList's base
                // class.
                FClassParent = TObjectList.__nbc038c68219c841419d8eb42.__nb235c1e93c71e7796b98d39c;
            }
            static aw()
            {
                oj = new TPaperSizeList.aw();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPaperSizeList).TypeHandle);
            }
            /// <summary>
            /// Leaves ownership to whatever the parameterless constructor chooses.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TPaperSizeList();
            }
            /// <summary>
            /// For a TObjectList, AOwnsObjects decides whether the list frees the objects it holds
            /// when they are removed or when the list is destroyed.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(bool AOwnsObjects)
            {
                return new TPaperSizeList(AOwnsObjects);
            }
        }
    }
}
