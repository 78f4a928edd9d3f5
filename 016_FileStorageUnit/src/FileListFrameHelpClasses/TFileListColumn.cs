/*
 * Value type describing one file-list column: the metadata tag it shows, its position, caption and
 * width, and optional delegates that sort and format it.
 */
namespace FileListFrameHelpClasses
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;

    /// <summary>
    /// LayoutKind.Auto lets the runtime order the fields, so this struct cannot be marshalled to
    /// unmanaged code by layout.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    [TUnitName("FileListFrameHelpClasses")]
    public struct TFileListColumn
    {
        public string MetaDataTag;
        public int ColNo;
        public string Caption;
        public int Width;
        public TSortColumnProc SortColumnProc;
        public TFormatColumnProc FormatColumnProc;

        static TFileListColumn()
        {
            RuntimeHelpers.RunClassConstructor(typeof(FileListFrameHelpClasses.Units.FileListFrameHelpClasses).TypeHandle);
        }
    }
}
