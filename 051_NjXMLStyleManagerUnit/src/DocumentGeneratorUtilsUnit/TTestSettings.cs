/*
 * Holds three unrelated helpers: process-wide test switches for GUID generation, static VCL edit
 * event handlers that keep a text box holding a decimal number, and a fixed table of paper sizes.
 * The handlers are meant to be hooked to a TEdit's leave and key-press events, and TPageSizes must
 * be disposed to free the table it owns.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace DocumentGeneratorUtilsUnit
{

	[TUnitName("DocumentGeneratorUtilsUnit")]
	public partial class TTestSettings
	{
		/// <summary>
		/// Reset to zero whenever SameGUID actually changes value; setting the same value again
		/// leaves it alone.
		/// </summary>
		internal static int FSameGUIDCounter;
		internal static bool FSameGUID;
		internal static string FSameGUIDPrefix;

		internal static void SetSameGUID([In] bool Value)
		{
			if (FSameGUID != Value)
			{
				FSameGUID = Value;
				FSameGUIDCounter = 0;
			}
		} //SetSameGUID

		internal static void SetSameGUIDPrefix([In] string Value)
		{
			// Always three characters: shorter input is padded with '0' ("AB" gives "AB0"), longer
			// input is cut ("ABCD" gives "ABC"), and null gives "000".
			FSameGUIDPrefix = (Value + "000").Substring(0, 3);
		} //SetSameGUIDPrefix

		[Browsable(false)]
		public static bool SameGUID
		{
			get
			{
				return FSameGUID;
			}

			[param: In]
			set
			{
				SetSameGUID(value);
			}

		}

		[Browsable(false)]
		public static string SameGUIDPrefix
		{
			get
			{
				return FSameGUIDPrefix;
			}

			[param: In]
			set
			{
				SetSameGUIDPrefix(value);
			}

		}

	} // TTestSettings

	[TUnitName("DocumentGeneratorUtilsUnit")]
	public partial class TDecimalEditField
	{
		/// <summary>
		/// Re-entrancy guard, so that setting Text inside the handler cannot run the blank-field
		/// fix a second time.
		/// </summary>
		internal static bool IsChanging;

		public static void OnLeaveDecimalEditField(System.Object Sender)
		{
			// A field that is empty or only whitespace on leave is replaced by "0" and selected,
			// so the field never stays blank.
			if (string.IsNullOrEmpty(SysUtils.Trim((Sender as TEdit).Text)) && !IsChanging)
			{
				IsChanging = true;
				try
				{
					(Sender as TEdit).Text = "0";
					(Sender as TEdit).SelectAll();
				}
				finally
				{
					IsChanging = false;
				}
			}
		} //OnLeaveDecimalEditField

		public static void OnKeyPressdecimalEditField(System.Object Sender, ref char Key)
		{
			// A separator is swallowed if the text already holds one, so "3.5" cannot become
			// "3.5.".
			if (Key.ToString() == SysUtils.DecimalSeparator.ToString() && Borland.Delphi.Units.System.Pos(SysUtils.DecimalSeparator.ToString(), (Sender as TEdit).Text) > 0)
			{
				// Setting Key to '\0' makes the edit ignore the keystroke.
				Key = '\0';
			}
			else
			{
				char varKey = Key;
				// Digits always pass; of everything else only backspace and the first decimal
				// separator survive.
				if (varKey < '0' || varKey > '9')
				{
					if (Key != '\b' && Key.ToString() != SysUtils.DecimalSeparator.ToString())
					{
						Key = '\0';
					}
				}
			}

		} //OnKeyPressdecimalEditField

	} // TDecimalEditField

	[TUnitName("DocumentGeneratorUtilsUnit")]
	public partial class TPageSizes : System.IDisposable
	{
		internal partial class TPageSize
		{
			/// <summary>
			/// Dimensions are in centimetres, with width the shorter side as entered in the
			/// constructor.
			/// </summary>
			public string Id;
			public double Width;
			public double Height;

			public TPageSize(string Id, double Width, double Height)
			{
				this.Id = Id;
				this.Width = Width;
				this.Height = Height;
			}

		} // TPageSize

		internal TObjectList FList;
		public TPageSizes()
		{
			// The list owns its items, so they are freed together with it in Dispose.
			FList = new TObjectList(true);
			FList.Add(new TPageSizes.TPageSize("A4", 21.0d, 29.7d));
			FList.Add(new TPageSizes.TPageSize("A3", 29.7d, 42.0d));
			FList.Add(new TPageSizes.TPageSize("A5", 14.8d, 21.0d));
		}

		protected internal bool Disposed_;

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FList.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Returns the index of the first size matching in either orientation, so GetIndex(29.7,
		/// 21.0) finds A4 at 0; uses exact double equality and returns -1 when nothing matches.
		/// </summary>
		public int GetIndex([In] double Width, [In] double Height)
		{
			int varResult = -1;
			for (int varIndex = 0; varIndex < FList.Count; varIndex++)
			{
				TPageSizes.TPageSize varPageSize = FList.get_Items(varIndex) as TPageSizes.TPageSize;
				if ((varPageSize.Width == Width && varPageSize.Height == Height) || (varPageSize.Width == Height && varPageSize.Height == Width))
				{
					varResult = varIndex;
					break;
				}
			}

			return varResult;
		} //GetIndex

		/// <summary>
		/// Index is not range-checked here; GetIndex's -1 must not be passed on.
		/// </summary>
		public string GetCaption([In] int Index)
		{
			return (FList.get_Items(Index) as TPageSizes.TPageSize).Id;
		} //GetCaption

		/// <summary>
		/// Appends ids in table order, so the caption position equals the index used by GetWidth
		/// and GetHeight.
		/// </summary>
		public void GetCaptions(TStrings S)
		{
			for (int varIndex = 0; varIndex < FList.Count; varIndex++)
			{
				S.Add((FList.get_Items(varIndex) as TPageSizes.TPageSize).Id);
			}

		} //GetCaptions

		public double GetWidth(int Index)
		{
			return ((TPageSizes.TPageSize)(FList.get_Items(Index))).Width;
		} //GetWidth

		public double GetHeight(int Index)
		{
			return ((TPageSizes.TPageSize)(FList.get_Items(Index))).Height;
		} //GetHeight

	} // TPageSizes

}
