// Unit classes of 023's units (and of the units their uses clauses name) that the classes' static constructors run; none has
// anything to initialise, and the first commit lacks them.
namespace XbrlDefaultValueFrameUnit.Units { public sealed class XbrlDefaultValueFrameUnit { } }
namespace XbrlDimensionFrameUnit.Units { public sealed class XbrlDimensionFrameUnit { } }
namespace XbrlDimensionValueFrameUnit.Units { public sealed class XbrlDimensionValueFrameUnit { } }
namespace XbrlTupleValueFrameUnit.Units { public sealed class XbrlTupleValueFrameUnit { } }
namespace XbrlUnitFormUnit.Units { public sealed class XbrlUnitFormUnit { } }
namespace XbrlUnitListFormUnit.Units { public sealed class XbrlUnitListFormUnit { } }
namespace XbrlValueBaseUnit.Units { public sealed class XbrlValueBaseUnit { } }
namespace XbrlValueViewFrameUnit.Units { public sealed class XbrlValueViewFrameUnit { } }
namespace XbrlResultLogUnit.Units { public sealed class XbrlResultLogUnit { } }
namespace XbrlDimensionUnit.Units { public sealed class XbrlDimensionUnit { } }
namespace XbrlInstanceUnit.Units { public sealed class XbrlInstanceUnit { } }
