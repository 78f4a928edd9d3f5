/*
 * Holds the element names for the panel's caption label and help text memo, and makes a list of
 * other units initialize before this class is used. The static constructor runs each listed type's
 * initializer in order, then calls InitializeUnit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace TopPanelFrameUnit
{
    namespace Units
    {
        public sealed class TopPanelFrameUnit
        {

            /// <summary>
            /// As consts, their text is copied into the code that uses them, so reading them does
            /// not run the static constructor below, and a change takes effect there only after a
            /// rebuild.
            /// </summary>
            public const string CCaption_label = "caption-label";
            public const string CHelptext_memo = "helptext-memo";


            /// <summary>
            /// Runs before InitializeUnit or any other non-const static member is reached. Each
            /// RunClassConstructor call runs that type's static constructor only if it has not run
            /// yet, so types that other units also list, such as SignatureFrameUnit, are
            /// initialized just once.
            /// </summary>
            static TopPanelFrameUnit()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CategoryButtons).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ScaleUtilsUnit.Units.ScaleUtilsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DrawVectorImageUnit.Units.DrawVectorImageUnit).TypeHandle);
                // Called after every listed type has been started.
                InitializeUnit();
            }

            /// <summary>
            /// It is public and static, so calling it forces the static constructor above to run
            /// first.
            /// </summary>
            public static void InitializeUnit() { }
        }
    }

}
