namespace AttachedFileExtenderUnit
{
  // the record of TAttachedFile's nested readers (the element they read from)
  internal struct ElementCursor { public Borland.Vcl.IXMLNode ParentElement; }
}
