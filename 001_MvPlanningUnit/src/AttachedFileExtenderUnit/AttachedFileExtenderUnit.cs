using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
namespace AttachedFileExtenderUnit { 
	//file: AuditExternalDocument/AttachedFileExtenderUnit.pas
}
