/*
 * Holds one certificate module's code, name, expiry date, maximum user count and maximum cases
 * count. The constructors set these fields and read-only properties expose them. The values come
 * either from plain strings and integers, with the expiry text parsed as an ISO 8601 date, or from
 * an IXMLModuleRestrictionsType node of the certificate rights XML. A region of instance and class
 * methods passes lifetime and type queries on to TObjectHelper.
 */
using System;
using System.Runtime.InteropServices;
using CRDuoXml = CertificateRightsXml;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace CertificateModuleInfoUnit
{
	[TUnitName("CertificateModuleInfoUnit")]
	public partial class TCertificateModuleInfo
	{
		/// <summary>
		/// Both limits are stored as given, with no range checks.
		/// </summary>
		internal int FMaxUserCount;										// int
		internal int FMaxCasesCount;										// int   
  

		internal string FCode;											// String
		internal string FName;											// String

		internal TDateTime FExpireDate;									// TDateTime

		/// <summary>
		/// Leaves every field at its default, so Code and Name return null and both counts return
		/// zero unless other code in the assembly sets the internal fields.
		/// </summary>
		public TCertificateModuleInfo()
		{
		}
      
		public TCertificateModuleInfo(string aCode, string aName, string anExpireDate, int aMaxUserCount, int aMaxCasesCount)
		{

			FCode          = aCode;
			FName          = aName;
			// The expiry string is converted by CertificateRightsXml's ISO8601StrToDateTime; the
			// other arguments are stored as passed.
			FExpireDate    = CertificateRightsXml.Units.CertificateRightsXml.ISO8601StrToDateTime(anExpireDate);
			FMaxUserCount  = aMaxUserCount;
			FMaxCasesCount = aMaxCasesCount;

		}

		/// <summary>
		/// Reads the expiry date and both limits from the restriction node once, at construction.
		/// The properties then return the stored fields and do not query the node again.
		/// </summary>
		public TCertificateModuleInfo(string aCode, string aName, CRDuoXml.IXMLModuleRestrictionsType aRestrictions)
		{

			FCode          = aCode;
			FName          = aName;
			FExpireDate    = aRestrictions.ExpiryDate;
			FMaxUserCount  = aRestrictions.MaxUserCount;
			FMaxCasesCount = aRestrictions.MaxCasesCount;
		}

		/// <summary>
		/// Browsable(false) hides these properties from design-time property browsers. All five
		/// properties are read-only.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string Code												// String
		{
			get
			{
				return FCode;
			}// get     
		}

		[System.ComponentModel.Browsable(false)]
		public string Name												// String
		{
			get
			{
				return FName;
			}// get     
		}

		[TDate]
		[System.ComponentModel.Browsable(false)]
		public TDateTime ExpireDate										// TDateTime
		{
			[return: TDate]
			get
			{
				return FExpireDate;
			}// get     
		}

		[System.ComponentModel.Browsable(false)]
		public int MaxUserCount											// Integer
		{
			get
			{
				return FMaxUserCount;
			}// get     
		}

		[System.ComponentModel.Browsable(false)]
		public int MaxCasesCount										// Integer
		{
			get
			{
				return FMaxCasesCount;
			}// get     
		}                        

#region TObject methods for c#

		/// <summary>
		/// Free and the other members of this region pass the instance or class reference to
		/// TObjectHelper and return its result unchanged.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}        

		[TMethod(TMethodAttributes.maClassMethod)]
		public static new string ClassName(__na21253d601aa31a4612b438b Self)									// string
		{
			return TObjectHelper.ClassName(Self);
		}				

		[TMethod(TMethodAttributes.maClassMethod)]
		public static new bool ClassNameIs(__na21253d601aa31a4612b438b Self, [In] string Name)							// bool 
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}				

		[TMethod(TMethodAttributes.maClassMethod)][return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static new __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)			// __na21253d601aa31a4612b438b
		{
			return TObjectHelper.ClassParent(Self);
		}				

		[TMethod(TMethodAttributes.maClassMethod)]
		public static new Type ClassInfo(__na21253d601aa31a4612b438b Self)										// System.Type
		{
			return TObjectHelper.ClassInfo(Self);
		}				

		[TMethod(TMethodAttributes.maClassMethod)]
		public static new bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)	// bool
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}				

		[TMethod(TMethodAttributes.maClassMethod)]
		public static new System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [In] string AName)
		{                  
			return TObjectHelper.MethodAddress(Self, AName);
		}				

		[TMethod(TMethodAttributes.maClassMethod)]
		public static new string MethodName(__na21253d601aa31a4612b438b Self, 
			System.Reflection.MemberInfo ACode									// System.Reflection.MemberInfo
			)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}				
                                                                              
		public new object FieldAddress([In] string AName )						// (Object)
		{    
			return TObjectHelper.FieldAddress(this, AName);			
		}				

		public void Dispatch(ref object Message)								// void		
		{
			TObjectHelper.Dispatch(this, ref Message); 			
		}		
#endregion TObject methods for c#

	}// TCertificateModuleInfo

}
