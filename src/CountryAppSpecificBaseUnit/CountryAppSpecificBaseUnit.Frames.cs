namespace CountryAppSpecificBaseUnit
{
  // the record of the status-line routine's nested helpers (the active audit file)
  internal struct cd { public AuditStorageUnit.TAuditStorageUnit AuditStorageUnit; }
}
