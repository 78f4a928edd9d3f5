/*
 * Declares the contract for a word processor attribute that has a string id and can be read from
 * and written to a TStream, plus a factory interface that builds an attribute from such an id.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace WordProcessorAttributes {
    #region Public Interfaces

    [Guid("78EC83FA-F92C-46C9-8F6F-51762D1754CE")]
    [TUnitName("WordProcessorAttributes")]
    public interface IWordProcessorAttribute
    {
        #region Methods
        string GetId();
        object GetInstance();
        void Read(TStream Stream);
        TStream Write();
        #endregion Methods
    }

    [Guid("67428410-A2D6-4F38-8363-4BA80485C1E9")]
    [TUnitName("WordProcessorAttributes")]
    public interface IWordProcessorAttributeCreator
    {
        #region Methods
        IWordProcessorAttribute CreateWordProcessorAttribute(string aId);
        #endregion Methods
    }
    #endregion Public Interfaces
}
