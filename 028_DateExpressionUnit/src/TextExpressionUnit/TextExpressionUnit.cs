/*
 * Evaluates one text condition against a journal entry's text or a ledger entry's text, and also
 * renders the condition as display text and as XML. Each subclass's Evaluate returns true when the
 * operator is oieNoExpression. Otherwise it passes the entry's text to EvaluateInternal.
 * EvaluateInternal either turns FText into a wildcard regular expression via
 * WildCardPatternToRegex, or compares the two texts literally and case-insensitively. The
 * operator, the text and the wildcard flag are the shared state that evaluation, ExpressionAsText,
 * AsShortText, Read and Write all work from.
 */
using System;
using System.Text.RegularExpressions;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace TextExpressionUnit
{
	/// <summary>
	/// Base class for the four text conditions. Subclass constructors fill in the edit-form help
	/// topic and captions. The subclass type also picks the heading that ExpressionAsText writes in
	/// extensive mode.
	/// </summary>
	[Borland.Delphi.TUnitName("TextExpressionUnit")]
	public class TTextExpression : TaExpressionUnit.TTaExpression
	{
		/// <summary>
		/// Starts as an empty condition: no operator, empty text, and wildcards interpreted.
		/// EmptyExpression in each subclass restores these same three values.
		/// </summary>
		public TTextExpression(TaExpressionUnit.TExpressionType AExpressionType)
			: base( AExpressionType )
		{
			
			FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
			FText = SysUtils.EmptyStr;
			FInterpretWildCardCharacters = true;
		}
		
		
		/// <summary>
		/// Its integer value is used as an index into OperatorParameterAllowsWildCards and
		/// OperatorAsText, so it must be a value those tables cover.
		/// </summary>
		internal TaExpressionUnit.TOperatorInExpression FOperator;
		/// <summary>
		/// The text to compare against, which may also be a wildcard pattern. It is matched
		/// case-insensitively in both the regex path and the literal path.
		/// </summary>
		internal string FText;
		/// <summary>
		/// When false, '*' and '?' in FText never send evaluation into the wildcard branch.
		/// </summary>
		internal bool FInterpretWildCardCharacters;
		/// <summary>
		/// This and the two caption fields below are set only by subclass constructors; Assign does
		/// not copy them.
		/// </summary>
		internal string FEditExpressionFormHelpTopicId;
		internal string FEditExpressionFormCaption;
		internal string FEditExpressionTextLabelCaption;
		
		/// <summary>
		/// Turns a wildcard pattern into an anchored regular expression: '*' is any run of
		/// characters, '?' one character, a bracketed set is kept and everything else is literal.
		/// </summary>
		internal static string WildCardPatternToRegex( string APattern )
		{
			// Worked example: "ab*c?" becomes "^ab.*c.$", and "a.b" becomes "^a\.b$". The '^' and
			// '$' anchors force the pattern to cover the whole input.
			System.Text.StringBuilder LBuilder = new System.Text.StringBuilder( "^" );
			// True between a '[' and its closing ']'. Characters inside a set are copied unescaped
			// so that ranges like "a-c" and a leading '^' keep their regex meaning.
			bool LInSet = false;
			foreach( char LChar in APattern ) {
				if( LInSet ) {
					// A backslash inside a set is doubled, so it matches a literal backslash
					// instead of escaping the next character.
					if( LChar == '\\' ) {
						LBuilder.Append( '\\' );
					}
					else if( LChar == ']' ) {
						LInSet = false;
					}
					LBuilder.Append( LChar );
				}
				else if( LChar == '[' ) {
					// "[a-c]x" becomes "^[a-c]x$". An unclosed set such as "[ab" yields "^[ab$",
					// which the Regex constructor rejects with ArgumentException; both callers
					// catch that.
					LInSet = true;
					LBuilder.Append( LChar );
				}
				else if( LChar == '*' ) {
					LBuilder.Append( ".*" );
				}
				else if( LChar == '?' ) {
					LBuilder.Append( '.' );
				}
				else {
					// Escaping keeps regex metacharacters such as '.', '+' or '(' literal outside
					// a set.
					LBuilder.Append( Regex.Escape( LChar.ToString() ) );
				}
			}
			// An empty pattern gives "^$", which matches only an empty text.
			LBuilder.Append( '$' );
			return LBuilder.ToString();
		}
		
		/// <summary>
		/// Returns whether AText satisfies FOperator and FText, ignoring case. Negated operators
		/// (NotEqualTo, ContainsNot, BeginsNotWith, EndsNotWith) are computed as the positive match
		/// and then inverted in the regex paths. In the literal path they are computed directly.
		/// </summary>
		internal bool EvaluateInternal( [System.Runtime.InteropServices.In]string AText )
		{
			bool Result;
			int LNdx;
			bool LPosIsGreaterZero;
			Regex _RegularExpression;
			Match _RegularExpressionMatch;
			bool _RegularExpressionFreed;
			string LPatternText;
			
			// Hanterar egenskapen InterpretWildCardCharacters i en TTextExpression.
			if( ( ! FInterpretWildCardCharacters ) || ( ( Borland.Delphi.Units.System.Pos( "*", FText ) == 0 ) && ( Borland.Delphi.Units.System.Pos( "?", FText ) == 0 ) ) || ( ! TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterAllowsWildCards[ (int) FOperator ] ) ) {
				
				// Reached when wildcards are off, when FText holds neither '*' nor '?', or when
				// the operator does not accept wildcards. A regex match is still tried here, but
				// only if the test below passes; otherwise the texts are compared literally.
				Result = false;
				LPosIsGreaterZero = false;
				
				// Texts that are empty, start with a backslash after trimming, or are exactly "*"
				// or "?" skip the regex attempt and go straight to the literal comparison. So does
				// any operator that does not allow wildcards.
				if( ( TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterAllowsWildCards[ (int) FOperator ] ) && ( System.String.CompareOrdinal( FText, SysUtils.EmptyStr ) != 0 ) && ( ! SysUtils.Trim( FText ).StartsWith( "\\", System.StringComparison.Ordinal ) ) && ( System.String.CompareOrdinal( FText, "*" ) != 0 ) && ( System.String.CompareOrdinal( FText, "?" ) != 0 ) ) {
					// Contains any text to match to.
					LPosIsGreaterZero = false;
					// Checks the three characters '&', ';' and '[' in turn. The first hit stops
					// the loop and routes the text to the literal comparison.
					for( LNdx = 1; LNdx <= 3; LNdx ++ ) {
						// '&', ';' and '[' are special characters.
						if( Borland.Delphi.Units.System.Pos( "&;[".Substring( LNdx - 1, 1 ), FText ) != 0 ) {
							LPosIsGreaterZero = true;
							break;
						}
					}
					
					if( ! LPosIsGreaterZero ) {
						
						// Does not contain any special character.
						Result = false;
						// This path runs three adjustment routines. The wildcard branch further
						// down uses only two of them, skipping the one applied to wildcards.
						LPatternText = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AdjustMatchPatternForSimilarCharacters( TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AdjustMatchPatternWithSquareBracketSurroundingOfWildCards( TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AdjustMatchPatternWithSquareBracketSurrounding( FText ) ) );
						
						// Building the regular expression text.
						switch( FOperator ) {
							// Unlike the wildcard branch, the '*' is prepended here without
							// checking the first character.
							case TaExpressionUnit.TOperatorInExpression.oieContains :
							case TaExpressionUnit.TOperatorInExpression.oieContainsNot :
							case TaExpressionUnit.TOperatorInExpression.oieEndsWith :
							case TaExpressionUnit.TOperatorInExpression.oieEndsNotWith :
							{
								// Need an asterisk in the beginning of the expression.
								LPatternText = "*" + LPatternText;
								break;
							}
						}
						// With both switches, Contains "abc" becomes "*abc*". BeginsWith gives
						// "abc*", EndsWith gives "*abc", and Equal stays "abc", assuming the
						// adjustment routines return "abc" unchanged.
						switch( FOperator ) {
							case TaExpressionUnit.TOperatorInExpression.oieContains :
							case TaExpressionUnit.TOperatorInExpression.oieContainsNot :
							case TaExpressionUnit.TOperatorInExpression.oieBeginsWith :
							case TaExpressionUnit.TOperatorInExpression.oieBeginsNotWith :
							{
								// Need an asterisk in the end of the expression.
								if( System.String.CompareOrdinal( LPatternText.Substring( LPatternText.Length - 1, 1 ), "*" ) != 0 ) {
									LPatternText = LPatternText + "*";
								}
								break;
							}
						}
						
						// Select right pattern.
						_RegularExpressionFreed = false;
						_RegularExpression = new Regex( "" );
						try {
							// The match ignores case and covers the whole text. Equal and NotEqual
							// get no added '*', so their pattern must match the text exactly.
							_RegularExpressionMatch = Regex.Match( AText, WildCardPatternToRegex( LPatternText ), RegexOptions.IgnoreCase | RegexOptions.Singleline );
							if( ( _RegularExpressionMatch != null ) && _RegularExpressionMatch.Success ) {
								Result = true;
							}
							// Set only when the match ran without an exception. It selects between
							// applying the negation and falling back to the literal comparison.
							_RegularExpressionFreed = true;
						}
						catch( System.ArgumentException ) {
							// Left false, so the literal comparison below is used.
						}
						finally {
							// Both references are dropped whether or not the match threw.
							_RegularExpressionMatch = null;
							_RegularExpression = null;
						}
						if( _RegularExpressionFreed ) {
							
							if( ( FOperator == TaExpressionUnit.TOperatorInExpression.oieNotEqualTo ) || ( FOperator == TaExpressionUnit.TOperatorInExpression.oieContainsNot ) || ( FOperator == TaExpressionUnit.TOperatorInExpression.oieBeginsNotWith ) || ( FOperator == TaExpressionUnit.TOperatorInExpression.oieEndsNotWith ) ) {
								// oieNotEqualTo, oieContainsNot, oieBeginsNotWith, oieEndsNotWith  DO'ish the opposite of back above.
								Result = ! Result;
							}
						}
						else {
							
							// The LPatternText were not a valid Wild Card Expression. In the end we need to compare the two texts.
							LPosIsGreaterZero = true;
						}
						
					}
				}
				else {
					// Any text with '&', ';' or '[', or a text rejected by the test above, is
					// compared literally.
					LPosIsGreaterZero = true;
				}
				
				// Also reached when the regex built from a valid-looking text threw, so the text
				// is then compared literally instead.
				if( LPosIsGreaterZero ) {
					
					// This was a very Special Expression. Comparing it here.
					switch( FOperator ) {
						case TaExpressionUnit.TOperatorInExpression.oieEqualTo :
						{
							// SameText ignores case using the user's locale, so "Hyra" equals
							// "hyra".
							Result = SysUtils.SameText( AText, FText, TLocaleOptions.loUserLocale );
							break;
						}
						case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo :
						{
							Result = ! SysUtils.SameText( AText, FText, TLocaleOptions.loUserLocale );
							break;
						}
						case TaExpressionUnit.TOperatorInExpression.oieContains :
						{
							// Both texts are lowercased first, so Contains "YR" is true for
							// "Hyra".
							Result = ( Borland.Delphi.Units.System.Pos( SysUtils.LowerCase( FText, TLocaleOptions.loUserLocale ), SysUtils.LowerCase( AText, TLocaleOptions.loUserLocale ) ) != 0 );
							break;
						}
						case TaExpressionUnit.TOperatorInExpression.oieContainsNot :
						{
							Result = ( Borland.Delphi.Units.System.Pos( SysUtils.LowerCase( FText, TLocaleOptions.loUserLocale ), SysUtils.LowerCase( AText, TLocaleOptions.loUserLocale ) ) == 0 );
							break;
						}
						case TaExpressionUnit.TOperatorInExpression.oieBeginsWith :
						{
							// Compares FText with an equally long prefix of AText. For AText
							// "Hyra" and FText "hy", the prefix "Hy" lowercases to "hy" and
							// matches. For AText "H", the prefix "h" differs from "hy", so the
							// result is false.
							Result = System.String.CompareOrdinal( SysUtils.LowerCase( ( AText ?? "" ).Substring( 0, System.Math.Min( AText?.Length ?? 0, FText?.Length ?? 0 ) ), TLocaleOptions.loUserLocale ), SysUtils.LowerCase( FText, TLocaleOptions.loUserLocale ) ) == 0;
							break;
						}
						case TaExpressionUnit.TOperatorInExpression.oieBeginsNotWith :
						{
							Result = System.String.CompareOrdinal( SysUtils.LowerCase( ( AText ?? "" ).Substring( 0, System.Math.Min( AText?.Length ?? 0, FText?.Length ?? 0 ) ), TLocaleOptions.loUserLocale ), SysUtils.LowerCase( FText, TLocaleOptions.loUserLocale ) ) != 0;
							break;
						}
						case TaExpressionUnit.TOperatorInExpression.oieEndsWith :
						{
							// For AText "Hyra" and FText "ra", the last 2 characters "ra" are
							// compared. An AText shorter than FText cannot end with it.
							if( ( AText?.Length ?? 0 ) >= ( FText?.Length ?? 0 ) ) {
								Result = ( System.String.CompareOrdinal( SysUtils.LowerCase( ( AText ?? "" ).Substring( ( AText?.Length ?? 0 ) - ( FText?.Length ?? 0 ), FText?.Length ?? 0 ), TLocaleOptions.loUserLocale ), SysUtils.LowerCase( FText, TLocaleOptions.loUserLocale ) ) == 0 );
							}
							else {
								Result = false;
							}
							break;
						}
						case TaExpressionUnit.TOperatorInExpression.oieEndsNotWith :
						{
							if( ( AText?.Length ?? 0 ) >= ( FText?.Length ?? 0 ) ) {
								Result = ( System.String.CompareOrdinal( SysUtils.LowerCase( ( AText ?? "" ).Substring( ( AText?.Length ?? 0 ) - ( FText?.Length ?? 0 ), FText?.Length ?? 0 ), TLocaleOptions.loUserLocale ), SysUtils.LowerCase( FText, TLocaleOptions.loUserLocale ) ) != 0 );
							}
							else {
								// An AText shorter than FText cannot end with it, so EndsNotWith
								// is true.
								Result = true;
							}
							break;
						}
						case TaExpressionUnit.TOperatorInExpression.oieGreatherThan :
						{
							// CompareText orders the texts case-insensitively in the user's
							// locale; the four relational operators differ only in how they test
							// its sign.
							Result = SysUtils.CompareText( AText, FText, TLocaleOptions.loUserLocale ) > 0;
							break;
						}
						case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo :
						{
							Result = SysUtils.CompareText( AText, FText, TLocaleOptions.loUserLocale ) >= 0;
							break;
						}
						case TaExpressionUnit.TOperatorInExpression.oieLessThan :
						{
							Result = SysUtils.CompareText( AText, FText, TLocaleOptions.loUserLocale ) < 0;
							break;
						}
						case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo :
						{
							Result = SysUtils.CompareText( AText, FText, TLocaleOptions.loUserLocale ) <= 0;
							break;
						}
						default :
						{
							// Covers oieNoExpression and any other operator without a literal
							// rule.
							Result = false;
							break;
						}
						
					}
					
				}
				
			}
			else {
				// The text contains wild cards that are to be interpreted.
				Result = false;
				// FText is known to contain '*' or '?' here, and the operator accepts wildcards.
				LPatternText = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AdjustMatchPatternForSimilarCharacters( TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AdjustMatchPatternWithSquareBracketSurrounding( FText ) );
				
				// LPattern is built as a RegularExpression.
				switch( FOperator ) {
					case TaExpressionUnit.TOperatorInExpression.oieContains :
					case TaExpressionUnit.TOperatorInExpression.oieContainsNot :
					case TaExpressionUnit.TOperatorInExpression.oieEndsWith :
					case TaExpressionUnit.TOperatorInExpression.oieEndsNotWith :
					{
						// Need an asterisk in the beginning of the expression.
						if( LPatternText[ 1 - 1 ] != '*' ) {
							LPatternText = "*" + LPatternText;
						}
						break;
					}
				}
				switch( FOperator ) {
					case TaExpressionUnit.TOperatorInExpression.oieContains :
					case TaExpressionUnit.TOperatorInExpression.oieContainsNot :
					case TaExpressionUnit.TOperatorInExpression.oieBeginsWith :
					case TaExpressionUnit.TOperatorInExpression.oieBeginsNotWith :
					{
						// Need an asterisk in the end of the expression.
						if( System.String.CompareOrdinal( LPatternText.Substring( LPatternText.Length - 1, 1 ), "*" ) != 0 ) {
							LPatternText = LPatternText + "*";
						}
						break;
					}
				}
				
				// Select right Pattern.
				_RegularExpressionFreed = false;
				_RegularExpression = new Regex( "" );
				try {
					// ArgumentNullException derives from ArgumentException, so a null AText is
					// caught below just like an invalid pattern.
					_RegularExpressionMatch = Regex.Match( AText, WildCardPatternToRegex( LPatternText ), RegexOptions.IgnoreCase | RegexOptions.Singleline );
					if( ( _RegularExpressionMatch != null ) && _RegularExpressionMatch.Success ) {
						Result = true;
					}
					_RegularExpressionFreed = true;
				}
				catch( System.ArgumentException ) {
					// Left false, so the condition is reported as not met.
				}
				finally {
					_RegularExpressionMatch = null;
					_RegularExpression = null;
				}
				// An invalid pattern has no literal fallback in this branch. The result is false
				// even for negated operators.
				if( ! _RegularExpressionFreed ) {
					Result = false;
				}
				else {
					if( ( FOperator == TaExpressionUnit.TOperatorInExpression.oieNotEqualTo ) || ( FOperator == TaExpressionUnit.TOperatorInExpression.oieContainsNot ) || ( FOperator == TaExpressionUnit.TOperatorInExpression.oieBeginsNotWith ) || ( FOperator == TaExpressionUnit.TOperatorInExpression.oieEndsNotWith ) ) {
						// oieNotEqualTo, oieContainsNot, oieBeginsNotWith, oieEndsNotWith  DO'ish the opposite of back above.
						Result = ! Result;
					}
				}
				
			}
			
			return Result;
		}
		
		/// <summary>
		/// Copies only the condition itself (operator, text and wildcard flag); help topic and
		/// captions stay as the target's constructor set them.
		/// </summary>
		public virtual void Assign(TTextExpression TextExpression)
		{
			FOperator = TextExpression.Operator;
			FText = TextExpression.Text;
			FInterpretWildCardCharacters = TextExpression.InterpretWildCardCharacters;
		}
		
		/// <summary>
		/// Any operator other than oieNoExpression counts, even with an empty FText.
		/// </summary>
		public bool ContainsSomething()
		{
			return FOperator != TaExpressionUnit.TOperatorInExpression.oieNoExpression;
		}
		
		/// <summary>
		/// Builds a readable sentence from the operator's table text and the quoted FText. It adds
		/// notes for an empty text and for the wildcards, then ends with a period. With AExtensive
		/// it puts a heading chosen by subclass in front and indents the result.
		/// </summary>
		public string ExpressionAsText( bool ShowInReport, TaStatementUnit.ITaNotifyApp TaNotifyApp, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool AExtensive )
		{
			string Result = default(string);
			TStringList LStringList;
			bool LPatternContainsWildCard;
			bool LPatternContainsWildCharacter;
			string LOperatorAsText;
			
			// Variable Assignment.
			Result = "";
			LPatternContainsWildCard = false;
			LPatternContainsWildCharacter = false;
			
			// Building the operator text.
			switch( FOperator ) {
				case TaExpressionUnit.TOperatorInExpression.oieEqualTo :
				case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo :
				case TaExpressionUnit.TOperatorInExpression.oieContains :
				case TaExpressionUnit.TOperatorInExpression.oieContainsNot :
				case TaExpressionUnit.TOperatorInExpression.oieBeginsWith :
				case TaExpressionUnit.TOperatorInExpression.oieBeginsNotWith :
				case TaExpressionUnit.TOperatorInExpression.oieEndsWith :
				case TaExpressionUnit.TOperatorInExpression.oieEndsNotWith :
				case TaExpressionUnit.TOperatorInExpression.oieGreatherThan :
				case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo :
				case TaExpressionUnit.TOperatorInExpression.oieLessThan :
				case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo :
				{
					// Row FOperator, column 0 of OperatorAsText gives the operator wording;
					// QuoteString wraps FText.
					LOperatorAsText = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[ (int) FOperator, 0 ] + " " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.QuoteString( FText );
					break;
				}
				default:
				{
					// oieNoExpression and any unlisted operator return row 0's wording alone, with
					// no period or heading.
					Result = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[ 0, 0 ];
					return Result;
				}
				
			}
			
			// An empty text is explained only for EqualTo and NotEqualTo; other operators get no
			// extra note.
			if( ( System.String.CompareOrdinal( FText, SysUtils.EmptyStr ) == 0 ) ) {
				
				// Building the texts for an empty or existing text.
				LStringList = new TStringList();
				try {
					LStringList.Text = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrText;
					switch( FOperator ) {
						case TaExpressionUnit.TOperatorInExpression.oieEqualTo :
						{
							LOperatorAsText = LOperatorAsText + SysUtils.Format( TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrThatIsItIsMissing, new System.Object[] {LStringList[ 0 ]} );
							break;
						}
						case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo :
						{
							LOperatorAsText = LOperatorAsText + SysUtils.Format( TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrThatIsItExists, new System.Object[] {LStringList[ 4 ]} );
							break;
						}
					}
				}
				finally {
					// Free runs in finally, so the list is released even if Format throws.
					LStringList.Free();
				}
				
			}
			
			// Building the Wild Card comments.
			if( FInterpretWildCardCharacters ) {
				// Wildcard notes appear only when the same two conditions hold that let
				// EvaluateInternal interpret wildcards.
				if( ( TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterAllowsWildCards[ (int) FOperator ] ) ) {
					if( FText.IndexOf( "*" ) >= 0 ) {
						LPatternContainsWildCard = true;
					}
					else {
						LPatternContainsWildCard = false;
					}
					if( FText.IndexOf( "?" ) >= 0 ) {
						LPatternContainsWildCharacter = true;
					}
					else {
						LPatternContainsWildCharacter = false;
					}
					// Both '*' and '?' present gives the combined note. Only '*' or only '?' gives
					// its own note. Neither gives no note.
					if( LPatternContainsWildCard ) {
						if( LPatternContainsWildCharacter ) {
							LOperatorAsText = LOperatorAsText + " " + TaExpressionUnit.Units.TaExpressionUnit.BothWildCardsAreWildCardsAsText;
						}
						else {
							LOperatorAsText = LOperatorAsText + " " + TaExpressionUnit.Units.TaExpressionUnit.WildCardAnyNumberOfAnyCharactersIsWildCardAsText;
						}
					}
					else {
						if( LPatternContainsWildCharacter ) {
							LOperatorAsText = LOperatorAsText + " " + TaExpressionUnit.Units.TaExpressionUnit.WildCardAnySingleCharacterIsWildCardAsText;
						}
					}
				}
			}
			
			// The period is added in both the short and the extensive form.
			LOperatorAsText = LOperatorAsText + ".";
			
			if( AExtensive ) {
				if( this is TJournalEntryTextExpression ) {
					
					Result = "Verifikationstext" + ":" + "\r\n" + LOperatorAsText;
				}
				else {
					if( this is TLedgerEntryTextExpression ) {
						
						Result = "Transaktionstext" + ":" + "\r\n" + LOperatorAsText;
					}
					else {
						if( this is TSecondLedgerEntryTextExpression ) {
							
							Result = "Transaktionstext för en andra transaktion" + ":" + "\r\n" + LOperatorAsText;
						}
						else {
							if( this is TContraAccountLedgerEntryTextExpression ) {
								
								Result = "Transaktionstext för relations motkontos transaktion" + ":" + "\r\n" + LOperatorAsText;
							}
							else {
								// Trace.Assert reports an expression type without a heading; the
								// method still returns the text with an empty heading.
								System.Diagnostics.Trace.Assert( false, "Error in TTextExpression.ExpressionAsText. Code for this expression type is missing." );
								Result = ":" + "\r\n" + LOperatorAsText;
							}
						}
					}
				}
				// Every expression is indented by 2 with the false flag. The contra-account
				// expression then gets a second indent of 2 with the true flag.
				Result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString( Result, false, 2 );
				if( this is TContraAccountLedgerEntryTextExpression ) {
					Result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString( Result, true, 2 );
				}
			}
			else {
				Result = LOperatorAsText;
			}
			
			return Result;
		}
		
		/// <summary>
		/// Compact notation: quotes around FText, "..." for an open side, and "!" for negation.
		/// Contains "hyra" gives ...“hyra”... in straight quotes, and oieNoExpression gives an
		/// empty string.
		/// </summary>
		public string AsShortText( bool ShowInReport, TaStatementUnit.ITaNotifyApp TaNotifyApp )
		{
			string Result = "";
			
			switch( FOperator ) {
				case TaExpressionUnit.TOperatorInExpression.oieEqualTo :
				{
					Result = "\"" + FText + "\"";
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo :
				{
					Result = "!\"" + FText + "\"";
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieContains :
				{
					Result = "...\"" + FText + "\"...";
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieContainsNot :
				{
					Result = "!(...\"" + FText + "\"...)";
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieBeginsWith :
				{
					Result = "\"" + FText + "\"...";
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieBeginsNotWith :
				{
					Result = "!(\"" + FText + "\"...)";
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieEndsWith :
				{
					Result = "...\"" + FText + "\"";
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieEndsNotWith :
				{
					Result = "!(...\"" + FText + "\")";
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieGreatherThan :
				{
					Result = "> \"" + FText + "\"";
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo :
				{
					Result = ">= \"" + FText + "\"";
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieLessThan :
				{
					Result = "< \"" + FText + "\"";
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo :
				{
					Result = "<= \"" + FText + "\"";
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieNoExpression :
				{
					break;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Reads the base fields first, then this class's three values, using the same names that
		/// Write uses.
		/// </summary>
		public override void Read(Borland.Vcl.IXMLNode AExpressionNode, int VersionNumber)
		{
			base.Read(AExpressionNode, VersionNumber);
			// The integer is narrowed through byte, so a value Write stored as a negative sbyte
			// comes back as its original byte value. For example, -56 reads back as 200 in an
			// unchecked context.
			FOperator = (TaExpressionUnit.TOperatorInExpression) (byte) XmlUnit.TXml.IntegerAttr( XmlUnit.TXml.Settings.Default, AExpressionNode, "Operator" );
			FText = XmlUnit.TXml.ChildTextValue( AExpressionNode, "Text", "" );
			// A missing attribute leaves wildcards interpreted, matching the constructor default.
			FInterpretWildCardCharacters = XmlUnit.TXml.BoolAttr( XmlUnit.TXml.Settings.Default, AExpressionNode, "InterpretWildCards", true );
		}
		
		public override void Write(Borland.Vcl.IXMLNode AExpressionNode)
		{
			base.Write(AExpressionNode);
			// The operator is stored as a signed byte; Read reverses this through byte.
			XmlUnit.TXml.AddIntegerAttr( XmlUnit.TXml.Settings.Default, AExpressionNode, "Operator", (sbyte) (byte) FOperator );
			XmlUnit.TXml.AddStringChild( AExpressionNode, "Text", FText );
			XmlUnit.TXml.AddBoolAttr( XmlUnit.TXml.Settings.Default, AExpressionNode, "InterpretWildCards", FInterpretWildCardCharacters );
		}
		
		/// <summary>
		/// Setting this to oieNoExpression makes every subclass's Evaluate return true without
		/// looking at the text.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public TaExpressionUnit.TOperatorInExpression Operator
		{
			get { return FOperator;
			}
			set { FOperator = value; }
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string Text
		{
			get { return FText;
			}
			set { FText = value; }
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool InterpretWildCardCharacters
		{
			get { return FInterpretWildCardCharacters;
			}
			set { FInterpretWildCardCharacters = value; }
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string EditExpressionFormHelpTopicId
		{
			get { return FEditExpressionFormHelpTopicId; }
			set { FEditExpressionFormHelpTopicId = value; }
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string EditExpressionFormCaption
		{
			get { return FEditExpressionFormCaption; }
			set { FEditExpressionFormCaption = value; }
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string EditExpressionTextLabelCaption
		{
			get { return FEditExpressionTextLabelCaption; }
			set { FEditExpressionTextLabelCaption = value; }
		}
		
	}
	
	/// <summary>
	/// Condition on a journal entry's text.
	/// </summary>
	[Borland.Delphi.TUnitName("TextExpressionUnit")]
	public class TJournalEntryTextExpression : TextExpressionUnit.TTextExpression
	{
		public TJournalEntryTextExpression()
			: base( TaExpressionUnit.TExpressionType.etJournalEntryText )
		{
			
			FEditExpressionFormHelpTopicId = "Query_EditJournalEntryTextExpression";
			FEditExpressionFormCaption = "Verifikationstextsvillkor";
			FEditExpressionTextLabelCaption = TextExpressionUnit.Units.TextExpressionUnit.cJournalEntryTextExprLabelCaption;
		}
		
		/// <summary>
		/// An empty condition matches every entry. Otherwise the entry's JournalEntryText is passed
		/// to EvaluateInternal.
		/// </summary>
		public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, JournalEntryTestUnit.TTaJournalEntry AJournalEntry)
		{
			bool Result = default(bool);
			
			if( ! ContainsSomething() ) {
				Result = true;
			}
			else {
				Result = EvaluateInternal( AJournalEntry.JournalEntryText );
			}
			return Result;
		}
		
		/// <summary>
		/// Restores the same three values the base constructor sets; help topic and captions are
		/// left unchanged.
		/// </summary>
		public void EmptyExpression()
		{
			FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
			FText = SysUtils.EmptyStr;
			FInterpretWildCardCharacters = true;
		}
		
	}
	
	/// <summary>
	/// Condition on a ledger entry's text.
	/// </summary>
	[Borland.Delphi.TUnitName("TextExpressionUnit")]
	public class TLedgerEntryTextExpression : TextExpressionUnit.TTextExpression
	{
		public TLedgerEntryTextExpression()
			: base( TaExpressionUnit.TExpressionType.etLedgerEntryText )
		{
			
			FEditExpressionFormHelpTopicId = "Query_EditLedgerEntryTextExpression";
			FEditExpressionFormCaption = "Transaktionstextsvillkor";
			FEditExpressionTextLabelCaption = TextExpressionUnit.Units.TextExpressionUnit.cLedgerEntryTextExprLabelCaption;
		}
		
		/// <summary>
		/// An empty condition matches every entry. Otherwise the entry's LedgerEntryText is
		/// evaluated.
		/// </summary>
		public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, JournalEntryTestUnit.TTaLedgerEntry ALedgerEntry)
		{
			bool Result = default(bool);
			
			if( ! ContainsSomething() ) {
				Result = true;
			}
			else {
				Result = EvaluateInternal( ALedgerEntry.LedgerEntryText );
			}
			return Result;
		}
		
		public void EmptyExpression()
		{
			FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
			FText = SysUtils.EmptyStr;
			FInterpretWildCardCharacters = true;
		}
		
	}
	
	/// <summary>
	/// Condition on a second ledger entry's text; it shares its label caption with
	/// TLedgerEntryTextExpression.
	/// </summary>
	[Borland.Delphi.TUnitName("TextExpressionUnit")]
	public class TSecondLedgerEntryTextExpression : TextExpressionUnit.TTextExpression
	{
		public TSecondLedgerEntryTextExpression()
			: base( TaExpressionUnit.TExpressionType.etSecondLedgerEntryText )
		{
			
			FEditExpressionFormHelpTopicId = "Query_EditSecondLedgerEntryTextExpression";
			FEditExpressionFormCaption = "Transaktionstextsvillkor för en andra transaktion";
			FEditExpressionTextLabelCaption = TextExpressionUnit.Units.TextExpressionUnit.cLedgerEntryTextExprLabelCaption;
		}
		
		/// <summary>
		/// Evaluates whatever ledger entry the caller passes, using its LedgerEntryText.
		/// </summary>
		public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, JournalEntryTestUnit.TTaLedgerEntry ALedgerEntry)
		{
			bool Result = default(bool);
			
			if( ! ContainsSomething() ) {
				Result = true;
			}
			else {
				Result = EvaluateInternal( ALedgerEntry.LedgerEntryText );
			}
			return Result;
		}
		
		public void EmptyExpression()
		{
			FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
			FText = SysUtils.EmptyStr;
			FInterpretWildCardCharacters = true;
		}
		
	}
	
	/// <summary>
	/// Condition on a contra-account ledger entry's text. ExpressionAsText indents it one extra
	/// level.
	/// </summary>
	[Borland.Delphi.TUnitName("TextExpressionUnit")]
	public class TContraAccountLedgerEntryTextExpression : TextExpressionUnit.TTextExpression
	{
		public TContraAccountLedgerEntryTextExpression()
			: base( TaExpressionUnit.TExpressionType.etContraAccountLedgerEntryText )
		{
			
			FEditExpressionFormHelpTopicId = "Query_EditContraAccountLedgerEntryTextExpression";
			FEditExpressionFormCaption = "Transaktionstextsvillkor för relations motkontos transaktion";
			FEditExpressionTextLabelCaption = TextExpressionUnit.Units.TextExpressionUnit.cLedgerEntryTextExprLabelCaption;
		}
		
		/// <summary>
		/// As in the other subclasses, an empty condition is true and otherwise the passed entry's
		/// LedgerEntryText is matched.
		/// </summary>
		public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, JournalEntryTestUnit.TTaLedgerEntry ALedgerEntry)
		{
			bool Result = default(bool);
			
			if( ! ContainsSomething() ) {
				Result = true;
			}
			else {
				Result = EvaluateInternal( ALedgerEntry.LedgerEntryText );
			}
			return Result;
		}
		
		public void EmptyExpression()
		{
			FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
			FText = SysUtils.EmptyStr;
			FInterpretWildCardCharacters = true;
		}
		
	}
}
