// AuditStorageUnitList (001): the shared instance of TAuditStorageUnitList's class reference fr, which fr's class constructor
// sets (TAuditStorageUnitList.Metaclass.cs) and no file declares.
namespace AuditStorageUnitList { partial class TAuditStorageUnitList { partial class fr { public static fr bmx; } } }
