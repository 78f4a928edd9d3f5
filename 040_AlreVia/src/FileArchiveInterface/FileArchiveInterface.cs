/*
 * Declares the contract for a file archive addressed by a directory name plus a file name. It
 * covers opening and closing the archive, paired stream open and close calls, existence checks,
 * metadata load and save, XML object round-trips, text files and bulk file operations. Conversion
 * between XML and objects is not done by the archive itself: the caller passes a load or save
 * callback, and the archive hands it the document.
 */
namespace FileArchiveInterface
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    #region Types

    /// <summary>
    /// The callback receives the parsed document and sets Obj by reference. Because Obj is ref, it
    /// can replace the caller's object instead of only changing it.
    /// </summary>
    [TUnitName("FileArchiveInterface")]
    public delegate void TLoadObjectFromXmlEvent(IXMLDocument Document, ref object Obj);

    /// <summary>
    /// The callback gets the directory name and the object, and it supplies or replaces the
    /// document through the ref parameter.
    /// </summary>
    [TUnitName("FileArchiveInterface")]
    public delegate void TSaveObjectToXmlEvent(string FileDirName, object Obj, ref IXMLDocument Document);
    #endregion // Types

    /// <summary>
    /// The Guid attribute fixes the interface's identifier. Anything that finds the interface by
    /// that identifier depends on it staying unchanged.
    /// </summary>
    [TUnitName("FileArchiveInterface")]
    [Guid("46031B4C-2086-4E0F-A9BF-01E9D0DAD492")]
    public interface IFileArchive
    {
        /// <summary>
        /// This call reports success as a bool instead of throwing, as do CloseArchive and the
        /// other bool members.
        /// </summary>
        bool OpenArchive();

        bool CloseArchive();

        /// <summary>
        /// The input and output stream calls each take a directory name and a file name, and the
        /// matching close call takes the same two names.
        /// </summary>
        TStream OpenInputStream([In] string FileDirName, [In] string FileName);

        TStream OpenOutputStream([In] string FileDirName, [In] string FileName);

        /// <summary>
        /// The stream comes back along with the names used to open it, so an implementation can tie
        /// the close to its open.
        /// </summary>
        void CloseInputStream(TStream Stream, [In] string FileDirName, [In] string FileName);

        void CloseOutputStream(TStream Stream, [In] string FileDirName, [In] string FileName);

        bool FileExists([In] string FileDirName, [In] string FileName);

        bool LoadMetaData();

        bool SaveMetaData();

        /// <summary>
        /// Read-only property. Its contents are refreshed or persisted through LoadMetaData and
        /// SaveMetaData.
        /// </summary>
        TFileArchiveMetaData MetaData { get; }

        /// <summary>
        /// The method passes the document to the supplied callback, and the result reaches the
        /// caller through the ref Obj.
        /// </summary>
        bool LoadObjectFromXmlFile([In] string FileDirName, [In] string FileName, TLoadObjectFromXmlEvent LoadObjectFromXmlEvent, ref object Obj);

        /// <summary>
        /// DeleteFileDir is passed in with the save. Any clearing of the directory happens inside
        /// the implementation.
        /// </summary>
        bool SaveObjectToXmlFile([In] string FileDirName, [In] string FileName, TSaveObjectToXmlEvent SaveObjectToXmlEvent, [In] object Obj, bool DeleteFileDir);

        /// <summary>
        /// TextList is passed by ref, so an implementation may hand back a different list instance
        /// than the one passed in.
        /// </summary>
        bool LoadTextFile([In] string FileDirName, [In] string FileName, ref TStringList TextList);

        bool SaveTextFile([In] string FileDirName, [In] string FileName, [In] TStringList TextList);

        /// <summary>
        /// Takes a target directory, a source directory and a file extension, unlike the
        /// single-file calls.
        /// </summary>
        bool SaveFiles([In] string FileDirName, [In] string FromDirName, [In] string FileExtension);

        bool DeleteFiles([In] string FileDirName, [DefaultParameterValue("")] string FileName);
    }
}
