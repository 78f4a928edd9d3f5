/*
 * Holds the settings for one report: a caption, a header index, page groups, a status set, three
 * include flags and an option set. It saves them to, and restores them from, child elements of an
 * XML node. Write emits each setting as a text child, turning the flag sets into comma-separated
 * text through MakeIncludePageGroups and MakeOptionsStr, and the status set through TWhen. Load
 * reads the same children back and parses them with SeparateIncludePageGroups, SeparateOptions and
 * TWhen's reverse conversion. Each helper pair must stay in step, so that a save followed by a
 * load gives back the same values.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ReTypes
{
	[TUnitName( "ReTypes" )]
	public partial class TOwnReportOptions
	{
		/// <summary>
		/// The properties pass straight through to the F-prefixed fields, and Browsable(false)
		/// keeps them out of designer property lists.
		/// </summary>
		[Browsable( false )]
		public string Caption { get { return FCaption; } set { FCaption = value; } }
		[Browsable( false )]
		public string HeaderIndex { get { return FHeaderIndex; } set { FHeaderIndex = value; } }
		[Browsable( false )]
		public TReportIncludePageSet Pages { get { return FPages; } set { FPages = value; } }
		[Browsable( false )]
		public TWhenStatusSet Status { get { return FStatus; } set { FStatus = value; } }
		[Browsable( false )]
		public bool IncludePostsWithoutAnyNotes { get { return FIncludePostsWithoutAnyNotes; } set { FIncludePostsWithoutAnyNotes = value; } }
		[Browsable( false )]
		public bool IncludePostsWithoutStatus1 { get { return FIncludePostsWithoutStatus1; } set { FIncludePostsWithoutStatus1 = value; } }
		[Browsable( false )]
		public bool IncludePostsWithoutStatus2 { get { return FIncludePostsWithoutStatus2; } set { FIncludePostsWithoutStatus2 = value; } }
		[Browsable( false )]
		public TReportIncludeOptionSet Options { get { return FOptions; } set { FOptions = value; } }

		static TOwnReportOptions()
		{
			// Forces the static initializer of ReTypes.Units.ReTypes to run before this class is
			// first used, so anything that type sets up is ready.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( global::ReTypes.Units.ReTypes ).TypeHandle );
		}

		/// <summary>
		/// These members have no logic of their own; each forwards to TObjectHelper with this
		/// instance or the given class reference.
		/// </summary>
		public void Free() { TObjectHelper.Free( this ); }

		[return: TAliasType( typeof( __na21253d601aa31a4612b438b ) )]
		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType( this ); }

		[TMethod( TMethodKind.Class )]
		public static string ClassName(fn Self) { return TObjectHelper.ClassName( Self ); }

		[TMethod( TMethodKind.Class )]
		public static bool ClassNameIs(fn Self, [In] string Name) { return TObjectHelper.ClassNameIs( Self, Name ); }

		[TMethod( TMethodKind.Class )]
		[return: TAliasType( typeof( __na21253d601aa31a4612b438b ) )]
		public static __na21253d601aa31a4612b438b ClassParent(fn Self) { return TObjectHelper.ClassParent( Self ); }

		[TMethod( TMethodKind.Class )]
		public static System.Type ClassInfo(fn Self) { return TObjectHelper.ClassInfo( Self ); }

		[TMethod( TMethodKind.Class )]
		public static bool InheritsFrom(fn Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom( Self, AClass ); }

		[TMethod( TMethodKind.Class )]
		public static System.Reflection.MemberInfo MethodAddress(fn Self, [In] string AName) { return TObjectHelper.MethodAddress( Self, AName ); }

		[TMethod( TMethodKind.Class )]
		public static string MethodName(fn Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName( Self, ACode ); }

		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress( this, AName ); }

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch( this, ref Message ); }

		/// <summary>
		/// Zero is the empty set for the three set-typed fields, and the two status flags take C#'s
		/// default of false.
		/// </summary>
		internal TReportIncludePageSet FPages = 0;
		internal TWhenStatusSet FStatus = 0;
		internal bool FIncludePostsWithoutAnyNotes = false;
		internal bool FIncludePostsWithoutStatus1;
		internal bool FIncludePostsWithoutStatus2;
		internal TReportIncludeOptionSet FOptions = 0;
		internal string FCaption;
		internal string FHeaderIndex;

		/// <summary>
		/// Turns comma-separated tokens into a flag set, where a token adds its flag only if it
		/// matches one of the seven known spellings exactly; unknown tokens are ignored and an
		/// empty string gives the empty set.
		/// </summary>
		private static TReportIncludeOptionSet SeparateOptions(string OptionsStr)
		{
			TStringList OptionsList;
			TReportIncludeOptionSet ResultOptions = 0;

			OptionsList = new TStringList();
			// With StrictDelimiter only commas split the text, so a space after a comma stays
			// inside the next token and that token no longer matches.
			OptionsList.StrictDelimiter = true;
			OptionsList.CommaText = OptionsStr;
			if( OptionsList.IndexOf( "notes-marked-with-add-to-pm" ) >= 0 ) ResultOptions |= TReportIncludeOptionSet.roNotesMarkedWithAddToPM;
			if( OptionsList.IndexOf( "notes-marked-with-add-to-letter-for-board-of-directors" ) >= 0 ) ResultOptions |= TReportIncludeOptionSet.roNotesMarkedWithAddToLetterForBoardOfDirectors;
			// The token ending in "-modified" maps to the Modification flag, and MakeOptionsStr
			// writes the same spelling back.
			if( OptionsList.IndexOf( "notes-marked-with-add-to-modified" ) >= 0 ) ResultOptions |= TReportIncludeOptionSet.roNotesMarkedWithModification;
			if( OptionsList.IndexOf( "conclusion-marked-with-add-to-pm" ) >= 0 ) ResultOptions |= TReportIncludeOptionSet.roConclusionMarkedWithAddToPM;
			if( OptionsList.IndexOf( "conclusion-marked-with-add-to-letter-for-board-of-directors" ) >= 0 ) ResultOptions |= TReportIncludeOptionSet.roConclusionMarkedWithAddToLetterForBoardOfDirectors;
			if( OptionsList.IndexOf( "conclusion-marked-with-add-to-modified" ) >= 0 ) ResultOptions |= TReportIncludeOptionSet.roConclusionMarkedWithModification;
			if( OptionsList.IndexOf( "defined-risks" ) >= 0 ) ResultOptions |= TReportIncludeOptionSet.roDefinedRisks;
			OptionsList.Free();

			return ResultOptions;
		}

		/// <summary>
		/// Parses comma-separated numbers into a page-group bit set, where each number N sets bit 1
		/// &lt;&lt; N; for example "1,3" sets 2 and 8, giving 10.
		/// </summary>
		private static TReportIncludePageSet SeparateIncludePageGroups(string PageGroupsStr)
		{
			TStringList PageGroupsList;
			int I;
			TReportIncludePageGroup PageGroup;
			TReportIncludePageSet ResultPageGroups = 0;

			PageGroupsList = new TStringList();
			PageGroupsList.StrictDelimiter = true;
			PageGroupsList.CommaText = PageGroupsStr;
			for( I = 0; I < PageGroupsList.Count; I++ )
			{
				// Empty entries, such as the gap in "1,,3" or a wholly empty string, are skipped
				// rather than passed to StrToInt.
				if( PageGroupsList[ I ] != "" )
				{
					// StrToInt raises on text that is not a number, which stops Load part way; the
					// byte cast keeps only the low eight bits.
					PageGroup = ((TReportIncludePageGroup)((byte)SysUtils.StrToInt( PageGroupsList[ I ] )));
					// Numbers of 16 or more have no bit in the 16-bit set and are dropped without
					// error; so is -1, which the byte cast turns into 255.
					if( (byte)PageGroup < 16 ) ResultPageGroups |= ((TReportIncludePageSet)((ushort)( 1 << (byte)PageGroup )));
				};
			};
			PageGroupsList.Free();

			return ResultPageGroups;
		}

		/// <summary>
		/// Inverse of SeparateOptions: lists the token for each flag that is set, in a fixed order,
		/// and joins them with commas, so an empty set yields an empty string.
		/// </summary>
		private static string MakeOptionsStr(TReportIncludeOptionSet Options)
		{
			TStringList OptionsList = new TStringList();
			string MakeOptionsStrResult;
			
			if( (Options & TReportIncludeOptionSet.roNotesMarkedWithAddToPM) != 0 ) OptionsList.Add( "notes-marked-with-add-to-pm" );
			if( (Options & TReportIncludeOptionSet.roNotesMarkedWithAddToLetterForBoardOfDirectors) != 0 ) OptionsList.Add( "notes-marked-with-add-to-letter-for-board-of-directors" );
			if( (Options & TReportIncludeOptionSet.roNotesMarkedWithModification) != 0 ) OptionsList.Add( "notes-marked-with-add-to-modified" );
			if( (Options & TReportIncludeOptionSet.roConclusionMarkedWithAddToPM) != 0 ) OptionsList.Add( "conclusion-marked-with-add-to-pm" );
			if( (Options & TReportIncludeOptionSet.roConclusionMarkedWithAddToLetterForBoardOfDirectors) != 0 ) OptionsList.Add( "conclusion-marked-with-add-to-letter-for-board-of-directors" );
			if( (Options & TReportIncludeOptionSet.roConclusionMarkedWithModification) != 0 ) OptionsList.Add( "conclusion-marked-with-add-to-modified" );
			if( (Options & TReportIncludeOptionSet.roDefinedRisks) != 0 ) OptionsList.Add( "defined-risks" );
			MakeOptionsStrResult = OptionsList.CommaText;
			OptionsList.Free();

			return MakeOptionsStrResult;
		}

		/// <summary>
		/// Builds the decimal list that SeparateIncludePageGroups reads back, testing every group
		/// from pgPageGroup1 through pgNotUsed against the bits of Self.FPages; for a set value of
		/// 10 it yields "1,3".
		/// </summary>
		private static string MakeIncludePageGroups([In] TOwnReportOptions Self, TReportIncludePageSet PageGroups)
		{
			TReportIncludePageGroup I;
			TStringList PageGroupsList = new TStringList();
			string MakeIncludePageGroupsResult;

			for( I = TReportIncludePageGroup.pgPageGroup1; I <= TReportIncludePageGroup.pgNotUsed; I++ )
			{
				// Groups with an ordinal of 16 or more have no bit in the 16-bit set and are never
				// written.
				if( (byte)I < 16 )     if( ( ((ushort)Self.FPages & ( 1 << (byte)I )) != 0 ) ) PageGroupsList.Add( SysUtils.IntToStr( ((sbyte)(byte)I) ) );
			};
			MakeIncludePageGroupsResult = PageGroupsList.CommaText;
			PageGroupsList.Free();

			return MakeIncludePageGroupsResult;
		}

		/// <summary>
		/// Appends the eight settings as new children of ParentNode in a fixed order; calling it
		/// twice on the same node adds a second copy of every child.
		/// </summary>
		public void Write(IXMLNode ParentNode)
		{
			IXMLNode NewNode;
			
			NewNode = ParentNode.AddChild( "caption" );
			NewNode.SetText( FCaption );
			NewNode = ParentNode.AddChild( "header-index" );
			NewNode.SetText( FHeaderIndex );
			NewNode = ParentNode.AddChild( "pages" );
			NewNode.SetText( MakeIncludePageGroups( this, FPages ) );
			NewNode = ParentNode.AddChild( "status" );
			// The status set is written through TWhen's string conversion, and Load applies the
			// matching reverse conversion with the same first argument.
			NewNode.SetText( MvAuditStepModelsUnit.TWhen.WhenStatusSetToLanguageIndependentStr( MvAuditStepModelsUnit.TWhen.fo.bmu, FStatus ) );
			NewNode = ParentNode.AddChild( "include-posts-without-any-notes" );
			// Booleans are stored as "t" or "f", which the comparison in Load reads back.
			NewNode.SetText( StrUtils.IfThen( FIncludePostsWithoutAnyNotes, "t", "f" ) );
			NewNode = ParentNode.AddChild( "options" );
			NewNode.SetText( MakeOptionsStr( FOptions ) );
			NewNode = ParentNode.AddChild( "include-posts-without-status1" );
			NewNode.SetText( StrUtils.IfThen( FIncludePostsWithoutStatus1, "t", "f" ) );
			NewNode = ParentNode.AddChild( "include-posts-without-status2" );
			NewNode.SetText( StrUtils.IfThen( FIncludePostsWithoutStatus2, "t", "f" ) );
		}

		/// <summary>
		/// Looks the children up by name, so their order in the XML does not matter, but the text
		/// each one holds must match what Write produced.
		/// </summary>
		public void Load(IXMLNode ParentNode)
		{
			string OptionsStr;

			FCaption = ParentNode.GetChildNodes().GetNode( OleVariantHelper.op_Implicit( "caption" ) ).GetText();
			FHeaderIndex = ParentNode.GetChildNodes().GetNode( OleVariantHelper.op_Implicit( "header-index" ) ).GetText();
			OptionsStr = ParentNode.GetChildNodes().GetNode( OleVariantHelper.op_Implicit( "pages" ) ).GetText();
			FPages = SeparateIncludePageGroups( OptionsStr );
			OptionsStr = ParentNode.GetChildNodes().GetNode( OleVariantHelper.op_Implicit( "status" ) ).GetText();
			FStatus = MvAuditStepModelsUnit.TWhen.LanguageIndependentStrToWhenStatusSet( MvAuditStepModelsUnit.TWhen.fo.bmu, OptionsStr );
			// Compares the upper-cased text with "T", so "t" and "T" read as true, and anything
			// else, including "true" or an empty string, reads as false.
			FIncludePostsWithoutAnyNotes = ( string.CompareOrdinal( SysUtils.UpperCase( ParentNode.GetChildNodes().GetNode( OleVariantHelper.op_Implicit( "include-posts-without-any-notes" ) ).GetText() ), "T" ) == 0 );
			// The two status flags are checked with FindNode first, so XML that lacks these
			// children loads both flags as false.
			if( ParentNode.GetChildNodes().FindNode( "include-posts-without-status1" ) != null )
				FIncludePostsWithoutStatus1 = ( string.CompareOrdinal( SysUtils.UpperCase( ParentNode.GetChildNodes().GetNode( OleVariantHelper.op_Implicit( "include-posts-without-status1" ) ).GetText() ), "T" ) == 0 );
			else
				FIncludePostsWithoutStatus1 = false;
			if( ParentNode.GetChildNodes().FindNode( "include-posts-without-status2" ) != null )
				FIncludePostsWithoutStatus2 = ( string.CompareOrdinal( SysUtils.UpperCase( ParentNode.GetChildNodes().GetNode( OleVariantHelper.op_Implicit( "include-posts-without-status2" ) ).GetText() ), "T" ) == 0 );
			else
				FIncludePostsWithoutStatus2 = false;
			// Options are read last, and OptionsStr is reused here as scratch after holding the
			// pages and status text.
			OptionsStr = ParentNode.GetChildNodes().GetNode( OleVariantHelper.op_Implicit( "options" ) ).GetText();
			FOptions = SeparateOptions( OptionsStr );
		}
	}
}
