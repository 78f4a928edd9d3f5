/*
 * Defines a template-archive entry and the ordering rule used to sort such entries. Each item
 * holds a display name, a file name, master and system flags, a build version and a template type,
 * and SelectCompare ranks items on these fields in a fixed order of keys.
 */
namespace AuditWpTemplateFunctionsUnit {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using VersionUnit;
    using ReSimpleTypesUnit;

    [TUnitName("AuditWpTemplateFunctionsUnit")]
    public partial class TWpTemplateItem {
        public string MallName;
        public string FileName;
        public Boolean Master;
        public Boolean System;
        public VersionUnit.TBuildVersion Version;
        public TTemplateType TemplateType;

        public TWpTemplateItem([In()] string Mallname, [In()] string FileName, Boolean Master, Boolean System, VersionUnit.TBuildVersion Version, TTemplateType TemplateType)
            : base() {
            this.MallName = Mallname;
            this.FileName = FileName;
            this.Master = Master;
            this.System = System;
            this.Version = Version;
            this.TemplateType = TemplateType;
        }

        [TMethod(4)]
        public static int SelectCompare(pr Self, object Obj1, object Obj2) {
            int Compare;
            Compare = (int)((TWpTemplateItem)(Obj1)).Version.Compare(((TWpTemplateItem)(Obj2)).Version);
            if ((Compare == 0)) {
                Compare = (((TWpTemplateItem)(Obj2)).System ? 1 : 0) - (((TWpTemplateItem)(Obj1)).System ? 1 : 0);
            }
            if ((Compare == 0)) {
                Compare = (((TWpTemplateItem)(Obj2)).Master ? 1 : 0) - (((TWpTemplateItem)(Obj1)).Master ? 1 : 0);
            }
            if ((Compare == 0)) {
                Compare = ((sbyte)((byte)(((TWpTemplateItem)(Obj2)).TemplateType))) - ((sbyte)((byte)(((TWpTemplateItem)(Obj1)).TemplateType)));
            }
            if ((Compare == 0)) {
                Compare = SysUtils.AnsiCompareText(((TWpTemplateItem)(Obj1)).MallName, ((TWpTemplateItem)(Obj2)).MallName);
            }
            if ((Compare == 0)) {
                Compare = SysUtils.AnsiCompareText(((TWpTemplateItem)(Obj1)).FileName, ((TWpTemplateItem)(Obj2)).FileName);
            }
            return Compare;
        }

        static TWpTemplateItem() {
            // Runs the unit's static initializer before this class is first used.
            RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateFunctionsUnit.Units.AuditWpTemplateFunctionsUnit).TypeHandle);
        }
    }
}
