/*
 * A file stream that can delete its own file once it is destroyed, depending on a flag passed at
 * construction.
 */
#region Unit StorageFileStreamUnit
namespace StorageFileStreamUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using StorageTypes;

	#region Class TStorageFileStream
	[TUnitName("StorageFileStreamUnit")]
    public class TStorageFileStream : Borland.Vcl.TFileStream
    {
        #region Fields
        /// <summary>
        /// Declared with new, so it hides any base member of the same name; only this class's
        /// Destroy reads it.
        /// </summary>
        internal new bool FDeleteFile;
        #endregion new Fields 
        #region Constructors and Destructors
        public TStorageFileStream(string aFileName, ushort Mode, bool aDeleteFile) : base(aFileName, Mode)
        {
            FDeleteFile = aDeleteFile;
        }
        public override void Destroy() 
        {
            // The Disposed_ guard turns repeated Destroy calls into no-ops, so the delete is
            // attempted at most once.
            if (!Disposed_)
            {
                base.Destroy();
                // Deletion runs only after base.Destroy has finished, and it uses the FileName
                // property by name.
                if (FDeleteFile)
                {
                    Borland.Vcl.Units.SysUtils.DeleteFile(FileName);
                }
                Disposed_ = true;
            }
        }
        #endregion new Constructors and Destructors
    }
	#endregion Class TStorageFileStream
}
#endregion Unit StorageFileStreamUnit
