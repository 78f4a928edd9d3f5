// Each designed-report metaclass keeps its own singleton (its class constructor sets it); the inherited static would be
// shared by all of them.
namespace ForestBandUnit { partial class TForeBand { partial class MetaTForeBand { public static new MetaTForeBand Instance; } } }
namespace ForestPrnblUnit { partial class TForePrintable { partial class MetaTForePrintable { public static new MetaTForePrintable Instance; } } }
namespace ForestPrnblUnit { partial class EForeException { partial class MetaEForeException { public static new MetaEForeException Instance; } } }
namespace ForestPrnblUnit { partial class EForeSetParamException { partial class MetaEForeSetParamException { public static new MetaEForeSetParamException Instance; } } }
namespace ForestPrnblUnit { partial class TForeData { partial class MetaTForeData { public static new MetaTForeData Instance; } } }
namespace ForestPrnblUnit { partial class TForeText { partial class MetaTForeText { public static new MetaTForeText Instance; } } }
namespace ForestPrnblUnit { partial class TForeField { partial class MetaTForeField { public static new MetaTForeField Instance; } } }
namespace ForestPrnblUnit { partial class TForeNumberField { partial class MetaTForeNumberField { public static new MetaTForeNumberField Instance; } } }
namespace ForestPrnblUnit { partial class TForeBoolField { partial class MetaTForeBoolField { public static new MetaTForeBoolField Instance; } } }
namespace ForestPrnblUnit { partial class TForeMemoField { partial class MetaTForeMemoField { public static new MetaTForeMemoField Instance; } } }
namespace ForestPrnblUnit { partial class TForeTextField { partial class MetaTForeTextField { public static new MetaTForeTextField Instance; } } }
namespace ForestPrnblUnit { partial class TForePageNo { partial class MetaTForePageNo { public static new MetaTForePageNo Instance; } } }
namespace ForestPrnblUnit { partial class TForeDate { partial class MetaTForeDate { public static new MetaTForeDate Instance; } } }
namespace ForestPrnblUnit { partial class TForeTime { partial class MetaTForeTime { public static new MetaTForeTime Instance; } } }
namespace ForestPrnblUnit { partial class TForeParam { partial class MetaTForeParam { public static new MetaTForeParam Instance; } } }
namespace ForestPrnblUnit { partial class TForeRow { partial class MetaTForeRow { public static new MetaTForeRow Instance; } } }
namespace ForestPrnblUnit { partial class TForePageBreak { partial class MetaTForePageBreak { public static new MetaTForePageBreak Instance; } } }
namespace ForestPrnblUnit { partial class TForeExpr { partial class MetaTForeExpr { public static new MetaTForeExpr Instance; } } }
namespace ForestSecUnit { partial class TForeCustomSection { partial class MetaTForeCustomSection { public static new MetaTForeCustomSection Instance; } } }
namespace ForestSecUnit { partial class TForeLineBlock { partial class MetaTForeLineBlock { public static new MetaTForeLineBlock Instance; } } }
namespace ForestSecUnit { partial class TForeSection { partial class MetaTForeSection { public static new MetaTForeSection Instance; } } }
namespace ForestSecsUnit { partial class TForeBody { partial class MetaTForeBody { public static new MetaTForeBody Instance; } } }
namespace ForestSecsUnit { partial class TForeFooter { partial class MetaTForeFooter { public static new MetaTForeFooter Instance; } } }
