/*
 * Declares the interfaces the model layer is built on: hierarchical addresses, observers and the
 * messages they receive, extenders that save to and load from XML, and a class-name filter for
 * reading models. An observer receives each change as an IObserverMessage carrying an event code,
 * the IAddress it concerns and a message string. An extender is created by its factory's New and
 * then bound to a model through Init.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace MvModelUnit
{
[Guid("883CAF29-3C1C-4905-ABB7-2F648926AD08")]
[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public interface IAddress
{
    void AddPath(string PathStr);
    void AddFirstPathIndex(string PathStr);
    void SetPath(string PathStr);
    string GetAsString();
    string GetAddressPathIndex(int I);
    bool ChildOf(IAddress Parent);
    IAddress GetOwnerAddress();
    int PathIndexCount();
    int GetRow();
}

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public interface IMvExtender
{
    string GetUniqueId();
    void Init(TMd Md);
    object GetAsObject();
    void Save(IXMLNode ParentElement);
    void Load(IXMLNode ParentElement);
}

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public interface IMvExtenderFactory
{
    IMvExtender New();
}

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
[Guid("E088F9AB-A03F-4AAE-8B4A-BE9B73AAD25A")]
public interface IObserver
{
    void Changed(IObserverMessage Msg);
    string GetObserverName();
}

[Guid("B016F350-A694-4766-8319-667860AAB862")]
[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public interface IObserverMessage
{
    TObserverEvent GetEvent();
    IAddress GetAddress();
    string GetMsgStr();
}

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
[Guid("C4936555-99E6-4ED3-8C48-79F97F69C787")]
public interface IReadMdFilter
{
    bool SkipReadMd(string ClassName);
}
}
