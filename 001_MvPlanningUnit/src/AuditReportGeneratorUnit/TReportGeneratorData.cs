/*
 * Collects the content of one report section: a header, this year's and last year's amounts, a
 * list of comments and a list of risks. Assigning either amount through its property also turns
 * PrintValues on, so values print only if one was assigned or PrintValues was set directly. The
 * constructor creates both lists, and Dispose frees them once. The AddComment overloads and
 * AddRisk filter their input before they append TReportGeneratorComment and TReportGeneratorRisk
 * objects. The status-driven AddComment reads its status and text from a model tree by address.
 */
namespace AuditReportGeneratorUnit
{
	using System;
	using Borland.Delphi;
	using Borland.Delphi.Interfaces;
	using Borland.Delphi.Delegates;
	using Borland.Delphi.Callbacks;
	using Borland.Vcl.Units;
	using Borland.Vcl;
	using System.Reflection;
	using Borland.Delphi.Collections;
	using Borland.Delphi.Types;
	
	[TUnitName("AuditReportGeneratorUnit")]
	public partial class TReportGeneratorData : System.IDisposable
	{
		internal System.String FHeader;
		/// <summary>
		/// Stays false until a value setter runs or the property is set; assigning an amount of
		/// zero still turns it on.
		/// </summary>
		internal System.Boolean FPrintValues;
		internal Currency FValueThisYear;
		internal Currency FValueLastYear;
		internal TObjectList FComments;
		internal TObjectList FRisks;
		/// <summary>
		/// Guards Dispose so that the lists are freed only once, even if Dispose is called twice.
		/// </summary>
		protected internal System.Boolean Disposed_;
		
		/// <summary>
		/// Properties.
		/// </summary>
		internal void  SetValueLastYear([System.Runtime.InteropServices.In] Currency Value)
		{
			FValueLastYear = Value;
			FPrintValues = true;
		}
		
		internal void  SetValueThisYear([System.Runtime.InteropServices.In] Currency Value)
		{
			FValueThisYear = Value;
			FPrintValues = true;
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public TReportGeneratorData()
		{
			FComments = new TObjectList();
			FRisks = new TObjectList();
		}
		
		/// <summary>
		/// Destructor.
		/// </summary>
		public virtual void  Dispose()
		{
			if (!Disposed_)
			{
				FRisks.Free();
				FComments.Free();
				Disposed_ = true;
			}
		}
		
		public void  AddComment(System.String aHeader, System.String aText)
		{
			TReportGeneratorComment Comment = new TReportGeneratorComment();
			Comment.Header = aHeader;
			Comment.Text = aText;
			FComments.Add(Comment);
		}
		
		/// <summary>
		/// Add a comment
		/// </summary>
		public void  AddComment(System.String aHeader, System.String aText, System.Boolean StatusOk)
		{
			// Behaves like the two-argument form, but does nothing at all when StatusOk is false.
			if (StatusOk)
			{
				TReportGeneratorComment Comment = new TReportGeneratorComment();
				Comment.Header = aHeader;
				Comment.Text = aText;
				FComments.Add(Comment);
			}
		}
		
		/// <summary>
		/// Returns true only when a comment was added. Each of these returns false without adding
		/// anything: DoAdd false, a missing status model, a false status, a missing text model, or
		/// blank text.
		/// </summary>
		public System.Boolean  AddComment(System.String aHeader, MvModelUnit.TMd BaseMd, System.String aTextAddress, System.String aStatusAddress, System.Boolean DoAdd)
		{
			MvModelUnit.TMd StatusMd;
			System.Boolean result = false;
			if (DoAdd)
			{
				StatusMd = BaseMd.GetModelWithAddress(aStatusAddress);
				if (StatusMd != null)
				{
					System.Boolean IsOk;
					// A TBoolMd status uses its Value. A TStrMd status counts as ok unless it is
					// exactly "false", and the match is case-sensitive, so "False" passes. Any
					// other model type counts as ok.
					if (StatusMd is MvModelUnit.TBoolMd)
					{
						IsOk = ((MvModelUnit.TBoolMd) StatusMd).Value;
					}
					else if (StatusMd is MvModelUnit.TStrMd)
					{
						IsOk = ((MvModelUnit.TStrMd) StatusMd).Value != "false";
					}
					else
					{
						IsOk = true;
					}
					if (IsOk)
					{
						MvModelUnit.TMd TextMd = BaseMd.GetModelWithAddress(aTextAddress);
						if (TextMd != null)
						{
							// The text model must be a TStrMd, or the cast throws. Only the check
							// trims: " note " is added with its spaces, while "   " is skipped.
							if (!System.String.IsNullOrEmpty(SysUtils.Trim(((MvModelUnit.TStrMd) TextMd).Value)))
							{
								AddComment(aHeader, ((MvModelUnit.TStrMd) TextMd).Value);
								result = true;
							}
						}
					}
				}
			}
			return result;
		}
		
		public void  AddRisk(System.String aText, System.String aPosts, System.String aAccountClaimRefs, TReportGeneratorRiskKind aKind)
		{
			// Blank or whitespace-only text adds nothing. Otherwise all three strings are stored
			// trimmed, so " 10A " becomes "10A".
			if (!System.String.IsNullOrEmpty(SysUtils.Trim(aText)))
			{
				TReportGeneratorRisk Risk = new TReportGeneratorRisk();
				Risk.Text = SysUtils.Trim(aText);
				Risk.Posts = SysUtils.Trim(aPosts);
				Risk.AccountClaimRefs = SysUtils.Trim(aAccountClaimRefs);
				Risk.Kind = aKind;
				FRisks.Add(Risk);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public System.String Header
		{
			get
			{
				return FHeader;
			}
			
			set
			{
				FHeader = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public System.Boolean PrintValues
		{
			get
			{
				return FPrintValues;
			}
			
			set
			{
				FPrintValues = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public Currency ValueThisYear
		{
			get
			{
				return FValueThisYear;
			}
			
			[param : System.Runtime.InteropServices.In]
			set
			{
				// Goes through SetValueThisYear so that PrintValues is switched on as well.
				SetValueThisYear(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public Currency ValueLastYear
		{
			get
			{
				return FValueLastYear;
			}
			
			[param : System.Runtime.InteropServices.In]
			set
			{
				// Goes through SetValueLastYear so that PrintValues is switched on as well.
				SetValueLastYear(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TObjectList Comments
		{
			get
			{
				// Returns the live list, not a copy, so callers who add to it directly bypass the
				// checks in AddComment.
				return FComments;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TObjectList Risks
		{
			get
			{
				// This is also the live list; its entries are TReportGeneratorRisk objects when
				// they were added through AddRisk.
				return FRisks;
			}
		}
		public void  Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[return : TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b  ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// These static class-level helpers pass Self unchanged to TObjectHelper.
		/// </summary>
		[TMethod(4u)]
		public static System.String  ClassName(TReportGeneratorData.ke Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[TMethod(4u)]
		public static System.Boolean  ClassNameIs(TReportGeneratorData.ke Self, [System.Runtime.InteropServices.In] System.String Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		[return : TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b  ClassParent(TReportGeneratorData.ke Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static System.Type  ClassInfo(TReportGeneratorData.ke Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static System.Boolean  InheritsFrom(TReportGeneratorData.ke Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static System.Reflection.MemberInfo  MethodAddress(TReportGeneratorData.ke Self, [System.Runtime.InteropServices.In] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static System.String  MethodName(TReportGeneratorData.ke Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		public System.Object  FieldAddress([System.Runtime.InteropServices.In] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		public void  Dispatch(ref System.Object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		static TReportGeneratorData()
		{
			// Runs the unit's class constructor before this class is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
		}
	}
}
