/*
 * Maps country identifiers to numeric codes: a fixed table pairs each country's name with a
 * two-letter code, a three-letter code and a number, and numCode searches that table by the
 * two-letter code to return the number, falling back to Sweden's entry when nothing matches. The
 * convert method works beside the table rather than through it, turning the two older codes 46 and
 * 47 into the numbers for Sweden and Norway and passing every other value through. Both methods
 * are static and the table is filled once by the static initializer, so callers need no instance
 * and no setup order.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;

	/// <summary>
	/// Numeriska landskoder i verktyg&auml;tet.
	/// Vi anv&auml;nder numeriskt myntningssystem i Delf-verktyg&auml;tet.
	/// Detta medf&ouml;r att man kan utvidga och inf&ouml;ra nya landskoder
	/// p&aring; ett bak&aring;tkompatibelt s&auml;tt, av t ex skattemyndigheten.
	///
	/// <p> Taget fr&aring;n http://www.statcan.ca/english/Dli/Data/Ip/Loadip.htm
	/// </summary>
	public class Country
	{
		/// <summary>
		/// Zero stands for no country; no table entry carries 0 and numCode falls back to Sweden
		/// instead, so numCode never yields this value, and it reaches callers only through
		/// convert(0), which returns it unchanged.
		/// </summary>
		public const int Undefined = 0;

		/// <summary>
		/// These two constants must equal the numbers of the SWEDEN and NORWAY table entries (752
		/// and 578), because convert returns them while numCode returns the table values; if they
		/// drifted apart, a code converted from 46 would no longer match numCode("SE").
		/// </summary>
		public const int SE = 752;
		public const int NO = 578;

		// N&auml;r vi vill spara platsmindre s&aring; kan vi lagra den
		// dubbla siffran mod 100 i stor utstr&auml;ckning utan att
		// man beh&ouml;ver skilja p&aring; v&auml;rden i 40-talet fr&aring;n
		// andra landsnummer.
		public const int SE_OLD = 46;
		/// <summary>
		/// convert recognises exactly these two older codes: 46 becomes SE (752) and 47 becomes NO
		/// (578); no other value in the 40s is mapped, so for example 45 comes back as 45.
		/// </summary>
		public const int NO_OLD = 47;

		/// <summary>
		/// Each entry holds a name, a two-letter code, a three-letter code and a numeric code, in
		/// that constructor order. numCode scans the entries from first to last and stops at the
		/// first whose two-letter code equals its argument, so a lookup takes time proportional to
		/// the table's length, and should a two-letter code ever appear twice, the earlier entry
		/// wins. The entry with two-letter code "SE" must stay in the table, since numCode falls
		/// back to looking it up.
		/// </summary>
		internal static Country[] countries = 
			{
				new Country("AFGHANISTAN", "AF", "AFG", 4),
				new Country("ALBANIA", "AL", "ALB", 8 ),
				new Country("ALGERIA", "DZ", "DZA", 12 ),
				new Country("AMERICAN SAMOA", "AS", "ASM", 16 ),
				new Country("ANDORRA", "AD", "AND", 20 ),
				new Country("ANGOLA", "AO", "AGO", 24 ),
				new Country("ANGUILLA", "AI", "AIA", 660 ),
				new Country("ANTARCTICA", "AQ", "ATA", 10 ),
				new Country("ANTIGUA AND BARBUDA", "AG", "ATG", 28 ),
				new Country("ARGENTINA", "AR", "ARG", 32 ),
				new Country("ARMENIA", "AM", "ARM", 51 ),
				new Country("ARUBA", "AW", "ABW", 533 ),
				new Country("AUSTRALIA", "AU", "AUS", 36 ),
				new Country("AUSTRIA", "AT", "AUT", 40 ),
				new Country("AZERBAIJAN", "AZ", "AZE", 31 ),
				new Country("BAHAMAS", "BS", "BHS", 44 ),
				new Country("BAHRAIN", "BH", "BHR", 48 ),
				new Country("BANGLADESH", "BD", "BGD", 50 ),
				new Country("BARBADOS", "BB", "BRB", 52 ),
				new Country("BELARUS", "BY", "BLR", 112 ),
				new Country("BELGIUM", "BE", "BEL", 56 ),
				new Country("BELIZE", "BZ", "BLZ", 84 ),
				new Country("BENIN", "BJ", "BEN", 204 ),
				new Country("BERMUDA", "BM", "BMU", 60 ),
				new Country("BHUTAN", "BT", "BTN", 64 ),
				new Country("BOLIVIA", "BO", "BOL", 68 ),
				new Country("BOSNIA AND HERZEGOWINA", "BA", "BIH", 70 ),
				new Country("BOTSWANA", "BW", "BWA", 72 ),
				new Country("BOUVET ISLAND", "BV", "BVT", 74 ),
				new Country("BRAZIL", "BR", "BRA", 76 ),
				new Country("BRITISH INDIAN OCEAN TERRITORY", "IO", "IOT", 86 ),
				new Country("BRUNEI DARUSSALAM", "BN", "BRN", 96 ),
				new Country("BULGARIA", "BG", "BGR", 100 ),
				new Country("BURKINA FASO", "BF", "BFA", 854 ),
				new Country("BURUNDI", "BI", "BDI", 108 ),
				new Country("CAMBODIA", "KH", "KHM", 116 ),
				new Country("CAMEROON", "CM", "CMR", 120 ),
				new Country("CANADA", "CA", "CAN", 124 ),
				new Country("CAPE VERDE", "CV", "CPV", 132 ),
				new Country("CAYMAN ISLANDS", "KY", "CYM", 136 ),
				new Country("CENTRAL AFRICAN REPUBLIC", "CF", "CAF", 140 ),
				new Country("CHAD", "TD", "TCD", 148 ),
				new Country("CHILE", "CL", "CHL", 152 ),
				new Country("CHINA", "CN", "CHN", 156 ),
				new Country("CHRISTMAS ISLAND", "CX", "CXR", 162 ),
				new Country("COCOS (KEELING) ISLANDS", "CC", "CCK", 166 ),
				new Country("COLOMBIA", "CO", "COL", 170 ),
				new Country("COMOROS", "KM", "COM", 174 ),
				new Country("CONGO", "CG", "COG", 178 ),
				new Country("COOK ISLANDS", "CK", "COK", 184 ),
				new Country("COSTA RICA", "CR", "CRI", 188 ),
				new Country("COTE D'IVOIRE", "CI", "CIV", 384 ),
				new Country("CROATIA (local name: Hrvatska)", "HR", "HRV", 191 ),
				new Country("CUBA", "CU", "CUB", 192 ),
				new Country("CYPRUS", "CY", "CYP", 196 ),
				new Country("CZECH REPUBLIC", "CZ", "CZE", 203 ),
				new Country("DENMARK", "DK", "DNK", 208 ),
				new Country("DJIBOUTI", "DJ", "DJI", 262 ),
				new Country("DOMINICA", "DM", "DMA", 212 ),
				new Country("DOMINICAN REPUBLIC", "DO", "DOM", 214 ),
				new Country("EAST TIMOR", "TP", "TMP", 626 ),
				new Country("ECUADOR", "EC", "ECU", 218 ),
				new Country("EGYPT", "EG", "EGY", 818 ),
				new Country("EL SALVADOR", "SV", "SLV", 222 ),
				new Country("EQUATORIAL GUINEA", "GQ", "GNQ", 226 ),
				new Country("ERITREA", "ER", "ERI", 232 ),
				new Country("ESTONIA", "EE", "EST", 233 ),
				new Country("ETHIOPIA", "ET", "ETH", 231 ),
				new Country("FALKLAND ISLANDS (MALVINAS)", "FK", "FLK", 238 ),
				new Country("FAROE ISLANDS", "FO", "FRO", 234 ),
				new Country("FIJI", "FJ", "FJI", 242 ),
				new Country("FINLAND", "FI", "FIN", 246 ),
				new Country("FRANCE", "FR", "FRA", 250 ),
				new Country("FRANCE, METROPOLITAN", "FX", "FXX", 249 ),
				new Country("FRENCH GUIANA", "GF", "GUF", 254 ),
				new Country("FRENCH POLYNESIA", "PF", "PYF", 258 ),
				new Country("FRENCH SOUTHERN TERRITORIES", "TF", "ATF", 260 ),
				new Country("GABON", "GA", "GAB", 266 ),
				new Country("GAMBIA", "GM", "GMB", 270 ),
				new Country("GEORGIA", "GE", "GEO", 268 ),
				new Country("GERMANY", "DE", "DEU", 276 ),
				new Country("GHANA", "GH", "GHA", 288 ),
				new Country("GIBRALTAR", "GI", "GIB", 292 ),
				new Country("GREECE", "GR", "GRC", 300 ),
				new Country("GREENLAND", "GL", "GRL", 304 ),
				new Country("GRENADA", "GD", "GRD", 308 ),
				new Country("GUADELOUPE", "GP", "GLP", 312 ),
				new Country("GUAM", "GU", "GUM", 316 ),
				new Country("GUATEMALA", "GT", "GTM", 320 ),
				new Country("GUINEA", "GN", "GIN", 324 ),
				new Country("GUINEA-BISSAU", "GW", "GNB", 624 ),
				new Country("GUYANA", "GY", "GUY", 328 ),
				new Country("HAITI", "HT", "HTI", 332 ),
				new Country("HEARD AND MC DONALD ISLANDS", "HM", "HMD", 334 ),
				new Country("HONDURAS", "HN", "HND", 340 ),
				new Country("HONG KONG", "HK", "HKG", 344 ),
				new Country("HUNGARY", "HU", "HUN", 348 ),
				new Country("ICELAND", "IS", "ISL", 352 ),
				new Country("INDIA", "IN", "IND", 356 ),
				new Country("INDONESIA", "ID", "IDN", 360 ),
				new Country("IRAN (ISLAMIC REPUBLIC OF)", "IR", "IRN", 364 ),
				new Country("IRAQ", "IQ", "IRQ", 368 ),
				new Country("IRELAND", "IE", "IRL", 372 ),
				new Country("ISRAEL", "IL", "ISR", 376 ),
				new Country("ITALY", "IT", "ITA", 380 ),
				new Country("JAMAICA", "JM", "JAM", 388 ),
				new Country("JAPAN", "JP", "JPN", 392 ),
				new Country("JORDAN", "JO", "JOR", 400 ),
				new Country("KAZAKHSTAN", "KZ", "KAZ", 398 ),
				new Country("KENYA", "KE", "KEN", 404 ),
				new Country("KIRIBATI", "KI", "KIR", 296 ),
				new Country("KOREA, DEMOCRATIC PEOPLE'S REPUBLIC OF", "KP", "PRK", 408 ),
				new Country("KOREA, REPUBLIC OF", "KR", "KOR", 410 ),
				new Country("KUWAIT", "KW", "KWT", 414 ),
				new Country("KYRGYZSTAN", "KG", "KGZ", 417 ),
				new Country("LAO PEOPLE'S DEMOCRATIC REPUBLIC", "LA", "LAO", 418 ),
				new Country("LATVIA", "LV", "LVA", 428 ),
				new Country("LEBANON", "LB", "LBN", 422 ),
				new Country("LESOTHO", "LS", "LSO", 426 ),
				new Country("LIBERIA", "LR", "LBR", 430 ),
				new Country("LIBYAN ARAB JAMAHIRIYA", "LY", "LBY", 434 ),
				new Country("LIECHTENSTEIN", "LI", "LIE", 438 ),
				new Country("LITHUANIA", "LT", "LTU", 440 ),
				new Country("LUXEMBOURG", "LU", "LUX", 442 ),
				new Country("MACAU", "MO", "MAC", 446 ),
				new Country("MACEDONIA, THE FORMER YUGOSLAV REPUBLIC OF", "MK", "MKD", 807 ),
				new Country("MADAGASCAR", "MG", "MDG", 450 ),
				new Country("MALAWI", "MW", "MWI", 454 ),
				new Country("MALAYSIA", "MY", "MYS", 458 ),
				new Country("MALDIVES", "MV", "MDV", 462 ),
				new Country("MALI", "ML", "MLI", 466 ),
				new Country("MALTA", "MT", "MLT", 470 ),
				new Country("MARSHALL ISLANDS", "MH", "MHL", 584 ),
				new Country("MARTINIQUE", "MQ", "MTQ", 474 ),
				new Country("MAURITANIA", "MR", "MRT", 478 ),
				new Country("MAURITIUS", "MU", "MUS", 480 ),
				new Country("MAYOTTE", "YT", "MYT", 175 ),
				new Country("MEXICO", "MX", "MEX", 484 ),
				new Country("MICRONESIA, FEDERATED STATES OF", "FM", "FSM", 583 ),
				new Country("MOLDOVA, REPUBLIC OF", "MD", "MDA", 498 ),
				new Country("MONACO", "MC", "MCO", 492 ),
				new Country("MONGOLIA", "MN", "MNG", 496 ),
				new Country("MONTSERRAT", "MS", "MSR", 500 ),
				new Country("MOROCCO", "MA", "MAR", 504 ),
				new Country("MOZAMBIQUE", "MZ", "MOZ", 508 ),
				new Country("MYANMAR", "MM", "MMR", 104 ),
				new Country("NAMIBIA", "NA", "NAM", 516 ),
				new Country("NAURU", "NR", "NRU", 520 ),
				new Country("NEPAL", "NP", "NPL", 524 ),
				new Country("NETHERLANDS", "NL", "NLD", 528 ),
				new Country("NETHERLANDS ANTILLES", "AN", "ANT", 530 ),
				new Country("NEW CALEDONIA", "NC", "NCL", 540 ),
				new Country("NEW ZEALAND", "NZ", "NZL", 554 ),
				new Country("NICARAGUA", "NI", "NIC", 558 ),
				new Country("NIGER", "NE", "NER", 562 ),
				new Country("NIGERIA", "NG", "NGA", 566 ),
				new Country("NIUE", "NU", "NIU", 570 ),
				new Country("NORFOLK ISLAND", "NF", "NFK", 574 ),
				new Country("NORTHERN MARIANA ISLANDS", "MP", "MNP", 580 ),
				new Country("NORWAY", "NO", "NOR", 578 ),
				new Country("OMAN", "OM", "OMN", 512 ),
				new Country("PAKISTAN", "PK", "PAK", 586 ),
				new Country("PALAU", "PW", "PLW", 585 ),
				new Country("PANAMA", "PA", "PAN", 591 ),
				new Country("PAPUA NEW GUINEA", "PG", "PNG", 598 ),
				new Country("PARAGUAY", "PY", "PRY", 600 ),
				new Country("PERU", "PE", "PER", 604 ),
				new Country("PHILIPPINES", "PH", "PHL", 608 ),
				new Country("PITCAIRN", "PN", "PCN", 612 ),
				new Country("POLAND", "PL", "POL", 616 ),
				new Country("PORTUGAL", "PT", "PRT", 620 ),
				new Country("PUERTO RICO", "PR", "PRI", 630 ),
				new Country("QATAR", "QA", "QAT", 634 ),
				new Country("REUNION", "RE", "REU", 638 ),
				new Country("ROMANIA", "RO", "ROM", 642 ),
				new Country("RUSSIAN FEDERATION", "RU", "RUS",  643 ),
				new Country("RWANDA", "RW", "RWA", 646 ),
				new Country("SAINT KITTS AND NEVIS", "KN", "KNA", 659 ),
				new Country("SAINT LUCIA", "LC", "LCA", 662 ),
				new Country("SAINT VINCENT AND THE GRENADINES", "VC", "VCT", 670 ),
				new Country("SAMOA", "WS", "WSM", 882 ),
				new Country("SAN MARINO", "SM", "SMR", 674 ),
				new Country("SAO TOME AND PRINCIPE", "ST", "STP", 678 ),
				new Country("SAUDI ARABIA", "SA", "SAU", 682 ),
				new Country("SENEGAL", "SN", "SEN", 686 ),
				new Country("SEYCHELLES", "SC", "SYC", 690 ),
				new Country("SIERRA LEONE", "SL", "SLE", 694 ),
				new Country("SINGAPORE", "SG", "SGP", 702 ),
				new Country("SLOVAKIA (Slovak Republic)", "SK", "SVK", 703 ),
				new Country("SLOVENIA", "SI", "SVN", 705 ),
				new Country("SOLOMON ISLANDS", "SB", "SLB", 90),
				new Country("SOMALIA", "SO", "SOM", 706 ),
				new Country("SOUTH AFRICA", "ZA", "ZAF", 710 ),
				new Country("SOUTH GEORGIA AND THE SOUTH SANDWICH ISLANDS", "GS", "SGS", 239 ),
				new Country("SPAIN", "ES", "ESP", 724 ),
				new Country("SRI LANKA", "LK", "LKA", 144 ),
				new Country("ST. HELENA", "SH", "SHN", 654 ),
				new Country("ST. PIERRE AND MIQUELON", "PM", "SPM", 666 ),
				new Country("SUDAN", "SD", "SDN", 736 ),
				new Country("SURINAME", "SR", "SUR", 740 ),
				new Country("SVALBARD AND JAN MAYEN ISLANDS", "SJ", "SJM", 744 ),
				new Country("SWAZILAND", "SZ", "SWZ", 748 ),
				new Country("SWEDEN", "SE", "SWE", 752 ),
				new Country("SWITZERLAND", "CH", "CHE", 756 ),
				new Country("SYRIAN ARAB REPUBLIC", "SY", "SYR", 760 ),
				new Country("TAIWAN, PROVINCE OF CHINA", "TW", "TWN", 158 ),
				new Country("TAJIKISTAN", "TJ", "TJK", 762 ),
				new Country("TANZANIA, UNITED REPUBLIC OF", "TZ", "TZA", 834 ),
				new Country("THAILAND", "TH", "THA", 764 ),
				new Country("TOGO", "TG", "TGO", 768 ),
				new Country("TOKELAU", "TK", "TKL", 772 ),
				new Country("TONGA", "TO", "TON", 776 ),
				new Country("TRINIDAD AND TOBAGO", "TT", "TTO", 780 ),
				new Country("TUNISIA", "TN", "TUN", 788 ),
				new Country("TURKEY", "TR", "TUR", 792 ),
				new Country("TURKMENISTAN", "TM", "TKM", 795 ),
				new Country("TURKS AND CAICOS ISLANDS", "TC", "TCA", 796 ),
				new Country("TUVALU", "TV", "TUV", 798 ),
				new Country("UGANDA", "UG", "UGA", 800 ),
				new Country("UKRAINE", "UA", "UKR", 804 ),
				new Country("UNITED ARAB EMIRATES", "AE", "ARE", 784 ),
				new Country("UNITED KINGDOM", "GB", "GBR", 826 ),
				new Country("UNITED STATES", "US", "USA", 840 ),
				new Country("UNITED STATES MINOR OUTLYING ISLANDS", "UM", "UMI", 581 ),
				new Country("URUGUAY", "UY", "URY", 858 ),
				new Country("UZBEKISTAN", "UZ", "UZB", 860 ),
				new Country("VANUATU", "VU", "VUT", 548 ),
				new Country("VATICAN CITY STATE (HOLY SEE)", "VA", "VAT", 336 ),
				new Country("VENEZUELA", "VE", "VEN", 862 ),
				new Country("VIET NAM", "VN", "VNM", 704 ),
				new Country("VIRGIN ISLANDS (BRITISH)", "VG", "VGB", 92 ),
				new Country("VIRGIN ISLANDS (U.S.)", "VI", "VIR", 850 ),
				new Country("WALLIS AND FUTUNA ISLANDS", "WF", "WLF", 876 ),
				new Country("WESTERN SAHARA", "EH", "ESH", 732 ),
				new Country("YEMEN", "YE", "YEM", 887 ),
				new Country("YUGOSLAVIA", "YU", "YUG", 891 ),
				new Country("ZAIRE", "ZR", "ZAR", 180 ),
				new Country("ZAMBIA", "ZM", "ZMB", 894 ),
				new Country("ZIMBABWE", "ZW", "ZWE", 716 ) };

		/// <summary>
		/// The fields are internal, so code elsewhere in the assembly can read and change them;
		/// within this class only a2 and number are read, both by numCode.
		/// </summary>
		internal string name, a2, a3;
		/// <summary>
		/// This is the value numCode returns; every number in the table is positive, from 4 upward,
		/// so a result of 0 never comes from the table.
		/// </summary>
		internal int number;

		/// <summary>
		/// Copies its four arguments into the fields without any checks, so a null or misspelled
		/// code is stored as given; being internal, it can only be called inside the assembly, and
		/// here it is used only to build the table entries.
		/// </summary>
		internal Country(string name, string a2, string a3, int number)
		{
			this.name = name;
			this.a2 = a2;
			this.a3 = a3;
			this.number = number;
		}

		/// <summary>
		/// Returns the numeric code for a two-letter code, for example "NO" gives 578 and "SE"
		/// gives 752. The match is exact and case-sensitive, so "no" or " NO" finds nothing. Any
		/// unmatched code yields Sweden's 752 rather than an error. A null argument throws, because
		/// Equals is called on it.
		/// </summary>
		public static int numCode(string country)
		{
			// Linear scan in table order; the loop returns from inside, so it reaches the end only
			// when no entry matched.
			for (int i = 0; i < countries.Length; i++)
			{
				// string.Equals with a single string argument compares ordinally, so letter case
				// and any surrounding spaces decide the match.
				if (country.Equals(countries[i].a2))
				{
					return countries[i].number;
				}
			}
			// Fallback by recursion: this call looks up "SE", which matches the SWEDEN entry and
			// returns 752 on the second pass. If that entry were removed or its code changed, the
			// recursive call would itself miss and recurse again without end until the stack
			// overflowed.
			return numCode("SE");
		}

		/// <summary>
		/// Konverterar fr&aring;n &aring;arslagning till ISO-3166:s numeriska system.
		/// </summary>
		/// <param name="numCode">skattemyndighetens 40-koder</param>
		public static int convert(int numCode)
		{
			// Checks SE_OLD first, then NO_OLD; every other input, including 0, negative numbers
			// and values already in the table's numbering, is returned unchanged, so convert(46)
			// is 752, convert(752) is 752 and convert(208) is 208.
			if (numCode == SE_OLD) return SE;
			else if (numCode == NO_OLD) return NO;
			else return numCode;
		}

	}
}
