/*
 * Maps system ids to TAkRegSystem values, and both to display names, using the ZalviNorSystemIds
 * and ZalviNorSystemNames tables indexed by the enum's ordinal. Callers reach it through
 * GetInstance, which creates one shared instance on first use and returns that same instance
 * afterwards. The remaining members forward to TObjectHelper to expose the usual object and class
 * helpers.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using DorviLio.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using MetaType = Borland.Delphi.TClass;

namespace DorviLio
{
	[TUnitNameAttribute("DorviLio")]
	public partial class TAkRegSystemManager
	{
		/// <summary>
		/// Holds the shared instance; it stays null until the first GetInstance call.
		/// </summary>
		internal static TAkRegSystemManager FInstance = null;
		
		[TMethodAttribute(4)]
		public static TAkRegSystemManager GetInstance(TAkRegSystemManager.MetaTAkRegSystemManager Self)
		{
			TAkRegSystemManager result;
			if ((FInstance == null)) {
				FInstance = new TAkRegSystemManager();
			}
			result = FInstance;
			return result;
		}
		
		/// <summary>
		/// Compares ASystemId ordinally (case-sensitive) with each table entry, starting at
		/// sysInvalid, and returns the first matching value. If nothing matches, the loop runs out
		/// and sysEnd is returned. For example, an id equal to the entry at index 2 yields the
		/// value whose ordinal is 2.
		/// </summary>
		public TAkRegSystem FindSystem(string ASystemId)
		{
			TAkRegSystem result;
			result = TAkRegSystem.sysInvalid;
			do
			{
				if (string.CompareOrdinal(DorviLio.Units.DorviLio.ZalviNorSystemIds[(int)result], ASystemId) == 0) {
					break;
				}
				result = (TAkRegSystem)((int)(result) + 1);
			} while (!(result == TAkRegSystem.sysEnd));
			return result;
		}
		
		/// <summary>
		/// Reverse lookup: the enum ordinal indexes straight into the id table.
		/// </summary>
		public string FindSystemId(TAkRegSystem ASystem)
		{
			string result;
			result = DorviLio.Units.DorviLio.ZalviNorSystemIds[(int)ASystem];
			return result;
		}
		
		/// <summary>
		/// Chains FindSystem and the enum overload, so an unknown id is looked up as sysEnd.
		/// </summary>
		public string FindSystemName(string ASystemId)
		{
			string result;
			result = this.FindSystemName(this.FindSystem(ASystemId));
			return result;
		}
		
		public string FindSystemName(TAkRegSystem ASystem)
		{
			return DorviLio.Units.DorviLio.ZalviNorSystemNames[(int)ASystem];
		}
		
		/// <summary>
		/// Releases the object through TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasTypeAttribute(typeof(MetaType))]
		public MetaType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethodAttribute(4)]
		public static string ClassName(TAkRegSystemManager.MetaTAkRegSystemManager Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4)]
		public static bool ClassNameIs(TAkRegSystemManager.MetaTAkRegSystemManager Self, [InAttribute()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4)]
		[return: TAliasTypeAttribute(typeof(MetaType))]
		public static MetaType ClassParent(TAkRegSystemManager.MetaTAkRegSystemManager Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4)]
		public static Type ClassInfo(TAkRegSystemManager.MetaTAkRegSystemManager Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4)]
		public static bool InheritsFrom(TAkRegSystemManager.MetaTAkRegSystemManager Self, MetaType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethodAttribute(4)]
		public static MemberInfo MethodAddress(TAkRegSystemManager.MetaTAkRegSystemManager Self, [InAttribute()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4)]
		public static string MethodName(TAkRegSystemManager.MetaTAkRegSystemManager Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([InAttribute()] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
// end of file
