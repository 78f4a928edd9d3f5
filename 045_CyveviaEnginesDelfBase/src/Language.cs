/*
 * Normalizes a language code to a two-letter lowercase tag found in the languages table, falling
 * back to "sv".
 */
namespace Cyvevia.Engines.Delf.Base {
	using System;
	/// <summary> This class generates a list of ietf language-tags which are used
	/// in DelfRe. 
	/// 
	/// </summary>
	public class Language {
		/// <summary>
		/// Exact uppercase "SVE", "DAN" and "NOR" become "sv", "da" and "no". Other input is
		/// lowercased and returned only if it matches an a2 code, so "EN" gives "en" while "SWE" or
		/// "UNDEF" gives "sv". The language argument must not be null, since Equals is called on
		/// it.
		/// </summary>
		public static System.String iso639(System.String language) {
			if (language.Equals("SVE")) {
				language = "sv";
			} else if (language.Equals("DAN")) {
				language = "da";
			} else if (language.Equals("NOR")) {
				language = "no";
			}
			// Lowercasing comes after the three special cases, so "sve" in lower case skips them
			// and falls back to "sv".
			language = language.ToLower();
			for (int i = 0; i < languages.Length; i++) {
				if (language.Equals(languages[i].a2)) {
					return language;
				}
			}
			// UNDEF or anything else
			return "sv";
		}
		
		internal System.String name;
		internal System.String a2;
		
		internal Language(System.String name, System.String a2) {
			this.name = name;
			this.a2 = a2;
		}

		/// <summary>
		/// Each entry pairs a display name with its two-letter code; iso639 searches this array in
		/// order and compares a2 only.
		/// </summary>
		internal static Language[] languages = new Language[] {new Language("Afar", "aa"), new Language("Abkhazian", "ab"), new Language("Afrikaans", "af"), new Language("Amharic", "am"), new Language("Arabic", "ar"), new Language("Assamese", "as"), new Language("Aymara", "ay"), new Language("Azerbaijani", "az"), new Language("Bashkir", "ba"), new Language("Byelorussian", "be"), new Language("Bulgarian", "bg"), new Language("Bihari", "bh"), new Language("Bislama", "bi"), new Language("Bengali; Bangla", "bn"), new Language("Tibetan", "bo"), new Language("Breton", "br"), new Language("Catalan", "ca"), new Language("Corsican", "co"), new Language("Czech", "cs"), new Language("Welsh", "cy"), new Language("Danish", "da"), new Language("German", "de"), new Language("Bhutani", "dz"), new Language("Greek", "el"), new Language("English", "en"), new Language("Esperanto", "eo"), new Language("Spanish", "es"), new Language("Estonian", "et"), new Language("Basque", "eu"), new Language("Persian", "fa"), new Language("Finnish", "fi"), new Language("Fiji", "fj"), new Language("Faroese", "fo"), new Language("French", "fr"), new Language("Frisian", "fy"), new Language("Irish", "ga"), new Language("Scots Gaelic", "gd"), new Language("Galician", "gl"), new Language("Guarani", "gn"), new Language("Gujarati", "gu"), new Language("Hausa", "ha"), new Language("Hebrew (formerly iw)", "he"), new Language("Hindi", "hi"), new Language("Croatian", "hr"), new Language("Hungarian", "hu"), new Language("Armenian", "hy"), new Language("Interlingua", "ia"), new Language("Indonesian (formerly in)", "id"), new Language("Interlingue", "ie"), new Language("Inupiak", "ik"), new Language("Icelandic", "is"), new Language("Italian", "it"), new Language("Inuktitut", "iu"), new Language("Japanese", "ja"), new Language("Javanese", "jw"), new Language("Georgian", "ka"), new Language("Kazakh", "kk"), new Language("Greenlandic", "kl"), new Language("Cambodian", "km"), new Language("Kannada", "kn"), new Language("Korean", "ko"), new Language("Kashmiri", "ks"), new Language("Kurdish", "ku"), new Language("Kirghiz", "ky"), new Language("Latin", "la"), new Language("Lingala", "ln"), new Language("Laothian", "lo"), new Language("Lithuanian", "lt"), new Language("Latvian, Lettish", "lv"), new Language("Malagasy", "mg"), new Language("Maori", "mi"), new Language("Macedonian", "mk"), new Language("Malayalam", "ml"), new Language("Mongolian", "mn"), new Language("Moldavian", "mo"), new Language("Marathi", "mr"), new Language("Malay", "ms"), new Language("Maltese", "mt"), new Language("Burmese", "my"), new Language("Nauru", "na"), new Language("Nepali", "ne"), new Language("Dutch", "nl"), new Language("Norwegian", "no"), new Language("Occitan", "oc"), new Language("(Afan) Oromo", "om"), new Language("Oriya", "or"), new Language("Punjabi", "pa"), new Language("Polish", "pl"), new Language("Pashto, Pushto", "ps"), new Language("Portuguese", "pt"), new Language("Quechua", "qu"), new Language("Rhaeto-Romance", "rm"), new Language("Kirundi", "rn"), new Language("Romanian", "ro"), new Language("Russian", "ru"), new Language("Kinyarwanda", "rw"), new Language("Sanskrit", "sa"), new Language("Sindhi", "sd"), new Language("Sangho", "sg"), new Language("Serbo-Croatian", "sh"), new Language("Sinhalese", "si"), new Language("Slovak", "sk"), new Language("Slovenian", "sl"), new Language("Samoan", "sm"), new Language("Shona", "sn"), new Language("Somali", "so"), new Language("Albanian", "sq"), new Language("Serbian", "sr"), new Language("Siswati", "ss"), new Language("Sesotho", "st"), new Language("Sundanese", "su"), new Language("Swedish", "sv"), new Language("Swahili", "sw"), new Language("Tamil", "ta"), new Language("Telugu", "te"), new Language("Tajik", "tg"), new Language("Thai", "th"), new Language("Tigrinya", "ti"), new Language("Turkmen", "tk"), new Language("Tagalog", "tl"), new Language("Setswana", "tn"), new Language("Tonga", "to"), new Language("Turkish", "tr"), new Language("Tsonga", "ts"), new Language("Tatar", "tt"), new Language("Twi", "tw"), new Language("Uighur", "ug"), new Language("Ukrainian", "uk"), new Language("Urdu", "ur"), new Language("Uzbek", "uz"), new Language("Vietnamese", "vi"), new Language("Volapuk", "vo"), new Language("Wolof", "wo"), new Language("Xhosa", "xh"), new Language("Yiddish (formerly ji)", "yi"), new Language("Yoruba", "yo"), new Language("Zhuang", "za"), new Language("Chinese", "zh"), new Language("Zulu", "zu")};
	}
}
