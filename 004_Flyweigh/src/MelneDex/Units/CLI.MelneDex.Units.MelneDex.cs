using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace MelneDex.Units
{
	/// <summary>
	/// Unit MelneDex
	/// </summary>
	public sealed class MelneDex
	{
		/// <summary>
		/// Delphi constant MelneDex.fFirstMute = 0
		/// </summary>
		public const Byte fFirstMute = 0;
		
		/// <summary>
		/// Flag fDsplZero
		/// </summary>
		public const Byte fDsplZero = 1;
		
		/// <summary>
		/// Flag fUnlocked
		/// </summary>
		public const Byte fUnlocked = 2;
		
		/// <summary>
		/// Flag fVisible
		/// </summary>
		public const Byte fVisible = 4;
		
		/// <summary>
		/// Flag fOverridden
		/// </summary>
		public const Byte fOverridden = 8;
		
		/// <summary>
		/// Flag fTransfersOn
		/// </summary>
		public const Byte fTransfersOn = 16;
		
		/// <summary>
		/// Flag fEndl
		/// </summary>
		public const Byte fEndl = 32;
		
		/// <summary>
		/// Flag fDecimal
		/// </summary>
		public const Byte fDecimal = 64;
		
		/// <summary>
		/// Flag fDsplNeg
		/// </summary>
		public const Byte fDsplNeg = 128;
		
		/// <summary>
		/// Flag fForceDec
		/// </summary>
		public const UInt16 fForceDec = 256;
		
		/// <summary>
		/// Flag fTarget
		/// </summary>
		public const UInt16 fTarget = 512;
		
		/// <summary>
		/// Flag fLockedInput
		/// </summary>
		public const UInt16 fLockedInput = 1024;
		
		/// <summary>
		/// Flag fDontUseSpace
		/// </summary>
		public const UInt16 fDontUseSpace = 2048;
		
		/// <summary>
		/// Flag fTransferable
		/// </summary>
		public const UInt16 fTransferable = 4096;
		
		/// <summary>
		/// Flag fIsreadOnly
		/// </summary>
		public const UInt16 fIsreadOnly = 8192;
		
		/// <summary>
		/// Delphi constant MelneDex.fLastMute = 11
		/// </summary>
		public const Byte fLastMute = 11;
		
		/// <summary>
		/// Delphi constant MelneDex.fFirstVisual = 12
		/// </summary>
		public const Byte fFirstVisual = 12;
		
		/// <summary>
		/// Delphi constant MelneDex.fLastVisual = 31
		/// </summary>
		public const Byte fLastVisual = 31;
		
		/// <summary>
		/// Delphi constant MelneDex.fRWMaskBeforeOverriddenFlag = 7
		/// </summary>
		public const Byte fRWMaskBeforeOverriddenFlag = 7;
		
		/// <summary>
		/// Delphi constant MelneDex.fRWMaskAfterOverriddenFlag = 15
		/// </summary>
		public const Byte fRWMaskAfterOverriddenFlag = 15;
		
		/// <summary>
		/// Delphi constant MelneDex.fRWMaskAfterTransferFlag = 31
		/// </summary>
		public const Byte fRWMaskAfterTransferFlag = 31;
		
		/// <summary>
		/// Delphi constant MelneDex.id_Ok = 1
		/// </summary>
		public const Byte id_Ok = 1;
		
		/// <summary>
		/// Delphi constant MelneDex.id_Cancel = 2
		/// </summary>
		public const Byte id_Cancel = 2;
		
		/// <summary>
		/// Delphi constant MelneDex.id_Abort = 3
		/// </summary>
		public const Byte id_Abort = 3;
		
		/// <summary>
		/// Delphi constant MelneDex.id_Retry = 4
		/// </summary>
		public const Byte id_Retry = 4;
		
		/// <summary>
		/// Delphi constant MelneDex.id_Ignore = 5
		/// </summary>
		public const Byte id_Ignore = 5;
		
		/// <summary>
		/// Delphi constant MelneDex.id_Yes = 6
		/// </summary>
		public const Byte id_Yes = 6;
		
		/// <summary>
		/// Delphi constant MelneDex.id_No = 7
		/// </summary>
		public const Byte id_No = 7;
		
		/// <summary>
		/// Delphi constant MelneDex.id_Close = 8
		/// </summary>
		public const Byte id_Close = 8;
		
		/// <summary>
		/// Delphi constant MelneDex.id_Help = 9
		/// </summary>
		public const Byte id_Help = 9;
		
		/// <summary>
		/// Delphi constant MelneDex.cmFirstStdButton = 28672
		/// </summary>
		public const UInt16 cmFirstStdButton = 28672;
		
		/// <summary>
		/// Delphi constant MelneDex.id_Print = 28672
		/// </summary>
		public const UInt16 id_Print = 28672;
		
		/// <summary>
		/// Delphi constant MelneDex.id_F4 = 28673
		/// </summary>
		public const UInt16 id_F4 = 28673;
		
		/// <summary>
		/// Delphi constant MelneDex.id_F5 = 28674
		/// </summary>
		public const UInt16 id_F5 = 28674;
		
		/// <summary>
		/// Delphi constant MelneDex.id_F8 = 28675
		/// </summary>
		public const UInt16 id_F8 = 28675;
		
		/// <summary>
		/// Delphi constant MelneDex.id_CtrlI = 28676
		/// </summary>
		public const UInt16 id_CtrlI = 28676;
		
		/// <summary>
		/// Delphi constant MelneDex.id_Ins = 28677
		/// </summary>
		public const UInt16 id_Ins = 28677;
		
		/// <summary>
		/// Delphi constant MelneDex.id_Enter = 28678
		/// </summary>
		public const UInt16 id_Enter = 28678;
		
		/// <summary>
		/// Delphi constant MelneDex.id_Del = 28679
		/// </summary>
		public const UInt16 id_Del = 28679;
		
		/// <summary>
		/// Delphi constant MelneDex.id_Apply = 28680
		/// </summary>
		public const UInt16 id_Apply = 28680;
		
		/// <summary>
		/// Delphi constant MelneDex.id_NextPage = 28681
		/// </summary>
		public const UInt16 id_NextPage = 28681;
		
		/// <summary>
		/// Delphi constant MelneDex.id_PrevPage = 28682
		/// </summary>
		public const UInt16 id_PrevPage = 28682;
		
		/// <summary>
		/// Delphi constant MelneDex.id_GotoPage = 28683
		/// </summary>
		public const UInt16 id_GotoPage = 28683;
		
		/// <summary>
		/// Delphi constant MelneDex.id_url = 28684
		/// </summary>
		public const UInt16 id_url = 28684;
		
		/// <summary>
		/// Delphi constant MelneDex.cmLastStdButton = 28684
		/// </summary>
		public const UInt16 cmLastStdButton = 28684;
		
		/// <summary>
		/// Delphi constant MelneDex.cmFirstAppButton = 28685
		/// </summary>
		public const UInt16 cmFirstAppButton = 28685;
		
		/// <summary>
		/// Delphi constant MelneDex.cmLastAppButton = 28785
		/// </summary>
		public const UInt16 cmLastAppButton = 28785;
		
		/// <summary>
		/// Delphi constant MelneDex.cModalTabCaption = '#Modal'
		/// </summary>
		public const String cModalTabCaption = "#Modal";
		
		/// <summary>
		/// Delphi constant MelneDex.cAllCharactersAllowed = 'ALL'
		/// </summary>
		public const String cAllCharactersAllowed = "ALL";
		
		
		// If this class has an initialization section, it will call the method
		// "initialization_section" during its static constructor.
		static MelneDex()
		{
			// DelfTypesUnit and Windows must be initialized before this unit because its types
			// build on them.
			RuntimeHelpers.RunClassConstructor(typeof(MelneDex).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
			initialization_section();
		}

		/// <summary>
		/// The flag, button id and range constants are compile-time values; nothing runs here.
		/// </summary>
		public static void initialization_section()
		{
		}
		
		/// <summary>
		/// Keeps the field style, toggle, module, version and declaration types referenced in the
		/// assembly.
		/// </summary>
		private static class TDataStatics
		{
			 private static TFieldStyle TFieldStyle;
			 private static TFieldStyles TFieldStyles;
			 private static TToggleKind TToggleKind;
			 private static TFieldNoRec TFieldNoRec;
			 private static TModuleTyp TModuleTyp;
			 private static TVersionsTyp TVersionsTyp;
			 private static TVersionSet TVersionSet;
			 private static TDeklarationsTyp TDeklarationsTyp;
			 private static TDeklarationSet TDeklarationSet;

		}
	}
}
