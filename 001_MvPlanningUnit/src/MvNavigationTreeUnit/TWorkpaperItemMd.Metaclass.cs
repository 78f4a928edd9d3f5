/*
 * Metaclass for TWorkpaperItemMd, derived from TMvFormItemMd.fk. Its instance constructor records
 * the type handle and takes FClassParent from fk.bmq. Its static constructor stores the shared
 * instance in bpc before forcing TWorkpaperItemMd's static constructor. Construction goes through
 * many overloads of __n44d8890f883820620ec58307 plus an override of __n566f5a29dca06cb94da5635f
 * that loads from XML. The overloads are told apart only by parameter count and type, and each
 * passes its arguments, defaults included, unchanged to the matching TWorkpaperItemMd constructor.
 */
using System;
using ReTypes;

namespace MvNavigationTreeUnit
{
    [Borland.Delphi.TUnitName("MvNavigationTreeUnit")]
    public partial class TWorkpaperItemMd : TMvFormItemMd
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaTWorkpaperItemMd : TMvFormItemMd.fk
        {
            public MetaTWorkpaperItemMd()
            {
                this.FInstanceTypeHandle = typeof(TWorkpaperItemMd).TypeHandle;
                // FClassParent is a reference read from fk.bmq, so it holds whatever bmq contains
                // at the moment this constructor runs.
                this.FClassParent = TMvFormItemMd.fk.bmq;
            }

            static MetaTWorkpaperItemMd()
            {
bpc = new TWorkpaperItemMd.MetaTWorkpaperItemMd();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWorkpaperItemMd).TypeHandle);
            }

            /// <summary>
            /// This is the only route taking a TMvWorkPaperKind. IsDefault defaults to false,
            /// ItemType to itForm and Signable to true, the same defaults the other overloads
            /// record for those parameters.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string FormId, TMvWorkPaperKind Kind, int GuideTextNumber, string Guid, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsDefault, [System.Runtime.InteropServices.DefaultParameterValue(TItemType.itForm)] TItemType ItemType, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool Signable)
            {
                return new TWorkpaperItemMd(FormId, Kind, GuideTextNumber, Guid, IsDefault, ItemType, Signable);
            }

            /// <summary>
            /// Overrides the base XML factory, so loading through an fk-typed reference to this
            /// instance produces a TWorkpaperItemMd.
            /// </summary>
            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.mdUsePassedFileVersion)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa FileVersionMode)
            {
                return new TWorkpaperItemMd(ModelElement, FileVersion, FileVersionMode);
            }

            /// <summary>
            /// The fifth argument separates this overload from the AuditFormMdStr one below. Here
            /// Year and GuideTextNumber are both ints, so (string, string, string, int, int,
            /// string) resolves here, while (string, string, string, int, string) resolves there.
            /// IsManuallyChecked defaults to vsNotSet.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string ReDocTypeStr, [System.Runtime.InteropServices.In] string FormId, [System.Runtime.InteropServices.In] string Caption, int Year, int GuideTextNumber, string Guid, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsMenu, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsDefault, [System.Runtime.InteropServices.DefaultParameterValue(TItemType.itForm)] TItemType ItemType, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool Signable, [System.Runtime.InteropServices.DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
            {
                return new TWorkpaperItemMd(ReDocTypeStr, FormId, Caption, Year, GuideTextNumber, Guid, IsMenu, IsDefault, ItemType, Signable, IsManuallyChecked);
            }

            /// <summary>
            /// Same as the overload above but without FormId and IsManuallyChecked. Year is the
            /// third argument, so (string, string, int, int, string) resolves here.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string ReDocTypeStr, [System.Runtime.InteropServices.In] string Caption, int Year, int GuideTextNumber, string Guid, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsMenu, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsDefault, [System.Runtime.InteropServices.DefaultParameterValue(TItemType.itForm)] TItemType ItemType, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool Signable)
            {
                return new TWorkpaperItemMd(ReDocTypeStr, Caption, Year, GuideTextNumber, Guid, IsMenu, IsDefault, ItemType, Signable);
            }

            /// <summary>
            /// AuditFormMdStr takes the place of ReDocTypeStr and there is no Year, so
            /// GuideTextNumber moves up to fourth place and Guid to fifth.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string AuditFormMdStr, [System.Runtime.InteropServices.In] string FormId, [System.Runtime.InteropServices.In] string Caption, int GuideTextNumber, string Guid, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsMenu, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsDefault, [System.Runtime.InteropServices.DefaultParameterValue(TItemType.itForm)] TItemType ItemType, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool Signable, [System.Runtime.InteropServices.DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
            {
                return new TWorkpaperItemMd(AuditFormMdStr, FormId, Caption, GuideTextNumber, Guid, IsMenu, IsDefault, ItemType, Signable, IsManuallyChecked);
            }

            /// <summary>
            /// The shortest AuditFormMdStr form, with no FormId and no IsManuallyChecked; a call
            /// (string, string, int, string) resolves here.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string AuditFormMdStr, [System.Runtime.InteropServices.In] string Caption, int GuideTextNumber, string Guid, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsMenu, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsDefault, [System.Runtime.InteropServices.DefaultParameterValue(TItemType.itForm)] TItemType ItemType, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool Signable)
            {
                return new TWorkpaperItemMd(AuditFormMdStr, Caption, GuideTextNumber, Guid, IsMenu, IsDefault, ItemType, Signable);
            }

            /// <summary>
            /// Caption-and-Guid form with no numeric arguments and no ItemType; the third argument,
            /// if given, must be the IsMenu bool.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Caption, string Guid, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsMenu, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsDefault, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool Signable, [System.Runtime.InteropServices.DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
            {
                return new TWorkpaperItemMd(Caption, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked);
            }

            /// <summary>
            /// Adds ActiveStageStr between Caption and Guid. Among these overloads, only this one
            /// accepts three leading strings followed by nothing or a bool.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Caption, [System.Runtime.InteropServices.In] string ActiveStageStr, string Guid, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsMenu, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsDefault, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool Signable, [System.Runtime.InteropServices.DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
            {
                return new TWorkpaperItemMd(Caption, ActiveStageStr, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked);
            }

            public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Id)
            {
                // Builds from an Id alone, with no caption or flags.
                return new TWorkpaperItemMd(Id);
            }

            public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Id, [System.Runtime.InteropServices.In] string Caption)
            {
                // Id comes first and Caption second, the reverse of the Caption-first overloads
                // above.
                return new TWorkpaperItemMd(Id, Caption);
            }

            public virtual object __n44d8890f883820620ec58307()
            {
                // Passes no arguments at all, so everything is left to the parameterless
                // TWorkpaperItemMd constructor.
                return new TWorkpaperItemMd();
            }
        }
    }
}
