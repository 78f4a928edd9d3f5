/*
 * Declares the callback signatures the model manager settings use to ask about or report on a
 * TWordProcessorModel: whether to compile or write it, reading extended stream data, and notices
 * of creation, deletion and changes.
 */
using WordProcessorModelUnit;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;

namespace WordProcessorModelManagerSettingsUnit {    
    #region Public Types
    
    [TUnitName("WordProcessorModelManagerSettingsUnit")]
    public delegate /*Function*/bool TOnCheckCompilationNeeded(/*const*/WordProcessorModelUnit.TWordProcessorModel aModel);
    
    [TUnitName("WordProcessorModelManagerSettingsUnit")]
    public delegate /*Function*/bool TOnGetDoNotCompile(/*const*/WordProcessorModelUnit.TWordProcessorModel aModel);
    
    [TUnitName("WordProcessorModelManagerSettingsUnit")]
    public delegate /*procedure*/void TOnModelCreated(/*const*/WordProcessorModelUnit.TWordProcessorModel aModel);
    
    /// <summary>
    /// A deleted model is identified by two ints, a storage unit id and an identifier, rather than
    /// by a model object.
    /// </summary>
    [TUnitName("WordProcessorModelManagerSettingsUnit")]
    public delegate /*procedure*/void TOnModelDeleted(/*const*/int StorageUnitId, /*const*/int Identifier);
    
    [TUnitName("WordProcessorModelManagerSettingsUnit")]
    public delegate /*Function*/bool TOnOkToWrite(/*const*/WordProcessorModelUnit.TWordProcessorModel aModel);
    
    /// <summary>
    /// SeVersion is passed by ref, so the handler can change the version the caller sees after it
    /// returns.
    /// </summary>
    [TUnitName("WordProcessorModelManagerSettingsUnit")]
    public delegate /*Function*/bool TOnReadExtendedData(/*const*/WordProcessorModelUnit.TWordProcessorModel aModel, /*const*/Borland.Vcl.TStream S, ref /*TgWord*/ushort SeVersion);
    
    [TUnitName("WordProcessorModelManagerSettingsUnit")]
    public delegate /*procedure*/void TOnSetDoNotCompile(/*const*/WordProcessorModelUnit.TWordProcessorModel aModel, /*const*/bool aValue);
    
    [TUnitName("WordProcessorModelManagerSettingsUnit")]
    public delegate /*procedure*/void TSetAnythingChanged(/*const*/WordProcessorModelUnit.TWordProcessorModel aModel, /*const*/bool aValue);
    #endregion Public Types
}
