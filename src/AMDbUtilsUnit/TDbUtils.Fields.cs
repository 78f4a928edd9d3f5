// AMDbUtilsUnit: the source and destination commands of TDbUtils, which its methods use and the first commit does not declare.
namespace AMDbUtilsUnit { public partial class TDbUtils { internal Borland.Vcl.TADOCommand FCmdSource, FCmdDest; } }
