// AppConnectionUtilsUnit (019): TAppConnectionUtils' class reference (a.az) under the name 001's AppConnectionUnit passes it to Logg.
namespace AppConnectionUtilsUnit { partial class TAppConnectionUtils { public static class __nf3d73148962296264c3ab2dc { public static a __nb235c1e93c71e7796b98d39c => a.az; } } }
