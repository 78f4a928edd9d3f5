using System.Xml.Serialization;
using Borland.Delphi;
using Borland.Delphi.System;
using NjConstUnit;
namespace KlientDefinitionsUnit
{
#if KLIENT_ENUM_REPEAT // repeat of the enums in ValidateFilesFormUnit/Units/ValidateFilesFormUnit.cs (the members the callers use)
	/// <summary>
	/// None and Postal share -1, so a stored -1 cannot tell "no type" from postal, and converting
	/// -1 back to a name gives whichever member the runtime picks.
	/// </summary>
	public enum TAddressType
	{
		None = -1,
		Postal = -1,
		Visit = -2
	}
	/// <summary>
	/// None and Work share -1 in the same way; Mobile is -5, not -3, matching cPhoneNumberTypeIds.
	/// </summary>
	public enum TPhoneNumberType
	{
		None = -1,
		Work = -1,
		Home = -2,
		Mobile = -5
	}
	public enum TServiceType
	{
		None = -1,
		Bokslut = -2,
		Revision = -3,
		Skatt = -4,
		Dokument = -5
	}
	public enum TStageType
	{
		Unknown = -1,
		Manualer = -2,
		Korrektionslistor = -3,
		Bilagor = -4,
		BilagorKontering = -5,
		/// <summary>
		/// Values are not sequential, so stage ids must be looked up, never computed from position.
		/// </summary>
		Preliminarbokslut = -43,
		Planering = -6,
		Granskning = -37,
		Rapportering = -38,
		Deklaration = -10,
		Anstand = -9,
		SRU_Inlamning = -40,
		Jamkningsansokan = -15,
		Preliminardeklaration = -18,
		Periodplanering = -19,
		Periodrapport = -20,
		Faktura = -35,
		Periodjamkningsansokan = -39,
		Skatt_Och_Avgiftsanmalan = -17,
		Standande_Jamkning = -16,
		AgeratanDeposition = -41,
		Dokument = -42
	}
	public enum TStatusType
	{
		EjPabjorjad = -1,
		Pabjorjad = -10,
		Fardigstalld = -5,
		TillKlient = -12,
		Underskriven = -13,
		Inlamnad = -8,
		GodkandKlar = -7,
		ColoCommitted = -22,
		ColoCleared = -23,
		ColoExported = -24
	}
	public enum TFiscalYearType
	{
		HelarLakare = 1,
		MaTotSep = 2,
		Maj = 3,
		juli = 4,
		september = 5,
		Masep = 6,
		April = 7,
		JuniOkt = 8,
		Aug = 9,
		Oktmars = 10,
		Novmars = 11,
		DecTill_Nov = 12
	}
#endif
}
namespace KlientDefinitionsUnit.Units
{
	public sealed class KlientDefinitionsUnit
	{
		/// <summary>
		/// Parallel to cAddressTypeNames: the same index gives id and name, so both arrays must
		/// keep the same length and order.
		/// </summary>
		public static readonly int[] cAddressTypeIds = {
-1, 
-2};
		public static readonly string[] cAddressTypeNames = {
"Postadress","Besöksadress"};
		public static readonly int[] cPhoneNumberTypeIds = {
-1, 
-2, 
-5};
		public static readonly string[] cPhoneNumberTypeNames = {
"Arbete","Hem","Mobil"};
		/// <summary>
		/// sbyte constants duplicating TServiceType values; they must stay equal to the enum and to
		/// cServiceTypeIds.
		/// </summary>
		public const sbyte cBokslutServiceId = -2;
		public const sbyte cRevisionServiceId = -3;
		public const sbyte cSkattServiceId = -4;
		public const sbyte cDokumentServiceId = -5;
		public static readonly int[] cServiceTypeIds = {
-2, 
-3, 
-4, 
-5};
		public static readonly string[] cServiceTypeNames = {
"Bokslut","Revision","Skatt","Dokument"};
		/// <summary>
		/// Only a subset of TStageType is listed (for example Manualer and Faktura are absent);
		/// cStageTypeNames must follow this order one to one.
		/// </summary>
		public static readonly int[] cStageTypeIds = {
-4, 
-43, 
-6, 
-37, 
-38, 
-10, 
-9, 
-40, 
-15, 
-18, 
-17, 
-16, 
-42};
		public static readonly string[] cStageTypeNames = {
"Bilagor","Preliminärbokslut","Planering","Granskning","Rapportering","Deklaration","Anstånd","SRU Inlämning","Jämkningsansökan","Preliminärdeklaration","Skatt och avgiftsanmälan","Stående jämkning","Dokument"};
		/// <summary>
		/// Parallel to cStatusTypeNames, so -8 pairs with "Inlämnad till SKV".
		/// </summary>
		public static readonly int[] cStatusTypeIds = {
-1, 
-10, 
-5, 
-12, 
-13, 
-8, 
-7, 
-22, 
-23, 
-24};
		public static readonly string[] cStatusTypeNames = {
"Ej påbörjad","Påbörjad","Färdigställd","Till klient","Underskriven","Inlämnad till SKV","Godkänd och klar","Framställd","Klarmarkerad","Exporterad"};
		public static readonly int[] cFiscalYearTypeIds = {
1, 
2, 
3, 
4, 
5, 
6, 
7, 
8, 
9, 
10, 
11, 
12};
		/// <summary>
		/// Indexed like cFiscalYearTypeIds, not by id order: id 2 starts in month 5, id 5 starts in
		/// month 2. For example, entry 4 (id 5) starts in February.
		/// </summary>
		public static readonly ushort[] cFiscalYearTypeStartMonths = {
1, 
5, 
7, 
9, 
2, 
3, 
4, 
6, 
8, 
10, 
11, 
12};
	}
}
