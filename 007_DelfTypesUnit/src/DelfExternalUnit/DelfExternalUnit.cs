using Borland.Delphi;
using DelfExceptionsUnit;
using DelfExternalFunctionUnit;
using DelfInterfaceUnit;
using DelfStorage;
using DelfTypesUnit;
using ReadPartialDelfDataUnit;

/// <summary>
/// Unit DelfExternalUnit
/// </summary>

namespace DelfExternalUnit
{
}
