/*
 * Declares a TObjectList-based document list and the partial TExternalDocument class, which
 * implements IExternalDocument and IStorageWriteEntry. It also declares an internal storage
 * exception, a manager creator and two TStorageReadEntry subclasses.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using ExternalDocumentInterfaceUnit;
using NorteTo;
using StorageTypes;
using StorageXmlIndexUnit;

namespace ExternalDocumentUnit
{
    public class TExternalDocumentList : TObjectList
    {
    }

    public partial class TExternalDocument : IExternalDocument, IStorageWriteEntry, IDisposable
    {
    }

    internal class EExternalDocumentStorageException : EStorageException
    {
    }

    internal partial class TExternalDocumentManagerCreator : IMEPModelManagerCreator
    {
    }

    public class TExternalDocumentManagerStorageReadEntry : TStorageReadEntry
    {
    }

    internal class TExternalDocumentStorageReadEntry : TStorageReadEntry
    {
    }
}
