using Borland.Delphi;
using Borland.Delphi.Units;
namespace MideTec { //file: AuditQueries/MideTec.pas
}
