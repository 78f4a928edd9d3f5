using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;
using XbrlPackageTypes.Units;
using XbrlPackageTypes;
using XbrlSchemaUnit;
using System.Windows.Forms;
using XbrlComplexTypeUnit;
using XbrlUtilsUnit;

namespace XbrlElementUnit
{
	[TUnitName("XbrlElementUnit")]
	public partial class TXbrlElement : TXbrlBaseObject, IXbrlElement, IDisposable
	{
		/// <summary>
		/// Builds an element from its schema node; the reference name is the target namespace and
		/// the element name joined by a colon, e.g. "ns" and "Assets" give "ns:Assets".
		/// </summary>
		public TXbrlElement(string TargetNameSpace, IXMLNode aNode)
			: base()
		{
			// Load must run first because the reference name reads Name, which Load fills in.
			this.Load(aNode, TargetNameSpace);
			FRefName = TargetNameSpace + ":" + Name;
		}

		/// <summary>
		/// Builds a bare search key holding only an id, for lookups compared by Compare; no other
		/// field is set.
		/// </summary>
		internal TXbrlElement(string aId, [Optional, DefaultParameterValue(TSearchKeyTag.skDefault)] TSearchKeyTag Tag)
			: base()
		{
			FId = aId;
		}

		/// <summary>
		/// Exists only so the id-key constructor and the reference-name-key constructor have
		/// distinct signatures, since both take a single string.
		/// </summary>
		public enum TSearchKeyTag : byte
		{
			skDefault = 0
		} //TSearchKeyTag

		/// <summary>
		/// Builds a bare search key holding only a reference name; the id stays unset, so Compare
		/// does not order it.
		/// </summary>
		internal TXbrlElement(string aRefName, [Optional, DefaultParameterValue(TRefNameSearchKeyTag.rskDefault)] TRefNameSearchKeyTag Tag)
			: base()
		{
			FRefName = aRefName;
		}

		public enum TRefNameSearchKeyTag : byte
		{
			rskDefault = 0
		} //TRefNameSearchKeyTag

		/// <summary>
		/// Frees the owned complex type at most once; the flag makes repeated calls harmless.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				FComplexType.Free();
				this.Disposed_ = true;
			}
		}

		internal String FRefName;

		internal String FId;
		internal String FName;
		internal bool FAbstract;
		internal bool FNillable;
		internal TSubstitutionGroup FSubstitutionGroup;
		internal String FType;
		internal TBalance FBalance;
		internal TXbrlPeriodType FPeriodType;
		internal TXbrlComplexType FComplexType;
		internal String FTypedDomainRef;
		internal String FTypedDomainFullPath;
		protected internal bool Disposed_;

		internal String GetId()
		{
			return FId;
		}


		String IXbrlElement.GetId()
		{
			return GetId();
		}

		internal String GetName()
		{
			return FName;
		}


		String IXbrlElement.GetName()
		{
			return GetName();
		}

		public String GetRefName()
		{
			return FRefName;
		}

		protected internal object GetInstance()
		{
			return base.GetInstance();
		}


		object IXbrlElement.GetInstance()
		{
			return GetInstance();
		}


		/// <summary>
		/// Orders elements by id with a case-sensitive wide-string comparison, so ids differing
		/// only in case are distinct keys.
		/// </summary>
		internal int Compare(TXbrlElement Item)
		{
			return SysUtils.WideCompareStr(Id, Item.Id);
		}

		/// <summary>
		/// Rejects an element with no id or no name, or with neither a named type nor an inline
		/// complex type.
		/// </summary>
		internal void Validate()
		{
			if (Id == "")
			{
				throw new Exception("TXBRLElement.Validate: Element is missing id.");
			}

			if (Name == "")
			{
				throw new Exception("TXBRLElement.Validate: Element \"" + FId + "\" is missing name.");
			}

			if (FType == "" && FComplexType == null)
			{
				throw new Exception("TXBRLElement.Validate: Element \"" + FId + "\" is missing type.");
			}
		}

		/// <summary>
		/// Maps the substitutionGroup attribute to its enum; the match is exact and
		/// prefix-sensitive, so any other prefix or value throws.
		/// </summary>
		internal TSubstitutionGroup HandleSubstitutionGroup(String NodeValue)
		{
			TSubstitutionGroup Result = default(TSubstitutionGroup);
			if (NodeValue == "xbrli:item")
			{
				Result = TSubstitutionGroup.sgItem;
			}
			else
				if (NodeValue == "xbrli:tuple")
				{
					Result = TSubstitutionGroup.sgTuple;
				}
				else
					if (NodeValue == "link:part")
					{
						Result = TSubstitutionGroup.sgPart;
					}
					else
						if (NodeValue == "xbrldt:dimensionItem")
						{
							Result = TSubstitutionGroup.sgDimension;
						}
						else
							if (NodeValue == "xbrldt:hypercubeItem")
							{
								Result = TSubstitutionGroup.sgHypercube;
							}
							else
							{
								throw new Exception("TXbrlElement.HandleSubstitutionGroup: Unknown substitutionGroup \"" + NodeValue + "\"");
							}

			return Result;
		}

		/// <summary>
		/// Only "credit" and "debit" are accepted; any other value, including empty, throws.
		/// </summary>
		internal TBalance HandleBalance(String NodeValue)
		{
			TBalance Result = default(TBalance);
			if (NodeValue == "credit")
			{
				Result = TBalance.bCredit;
			}
			else
				if (NodeValue == "debit")
				{
					Result = TBalance.bDebit;
				}
				else
				{
					throw new Exception("TXbrlElement.HandleBalance: Unknown balance \"" + NodeValue + "\".");
				}

			return Result;
		}

		/// <summary>
		/// Only "duration", "instant" and "forever" are accepted; any other value, including empty,
		/// throws.
		/// </summary>
		internal TXbrlPeriodType HandlePeriodType(String NodeValue)
		{
			TXbrlPeriodType Result = default(TXbrlPeriodType);
			if (NodeValue == "duration")
			{
				Result = TXbrlPeriodType.ptDuration;
			}
			else
				if (NodeValue == "instant")
				{
					Result = TXbrlPeriodType.ptInstant;
				}
				else
					if (NodeValue == "forever")
					{
						Result = TXbrlPeriodType.ptForever;
					}
					else
					{
						throw new Exception("TXbrlElement.HandlePeriodType: Unknown period type \"" + NodeValue + "\"");
					}

			return Result;
		}


		/// <summary>
		/// Does nothing when there is no typed domain reference.
		/// </summary>
		internal void ResolveReferences(IXbrlSchema Schema)
		{
			if (FTypedDomainRef != "")
			{
				String aFileName = default(String);
				String aID = default(String);
				TXbrlUtils.SplitXPath(FTypedDomainRef, out aFileName, out aID);
				// A reference with no file part points into this same schema file; otherwise the
				// file is resolved relative to the schema's folder.
				if (aFileName != "")
				{
					FTypedDomainFullPath = TXbrlUtils.ValidateFilename(aFileName, SysUtils.ExtractFilePath(Schema.GetFilename()));
				}
				else
				{
					FTypedDomainFullPath = Schema.GetFilename();
				}

				// An empty path means the file could not be resolved, so loading stops here rather
				// than keeping an unusable reference.
				if (FTypedDomainFullPath == "")
				{
					throw new Exception("TXbrlElement.ResolveReferences: typeDomainRef:" + FTypedDomainRef + " not resolved.");
				}
			}
		}

		public String TypedDomainRef
		{
			get
			{
				return FTypedDomainRef;
			}
		}

		public String TypedDomainFullPath
		{
			get
			{
				return FTypedDomainFullPath;
			}
		}

		public String Id
		{
			get
			{
				return FId;
			}
		}

		public String Name
		{
			get
			{
				return FName;
			}
		}

		public bool Abstract
		{
			get
			{
				return FAbstract;
			}
		}

		public bool Nillable
		{
			get
			{
				return FNillable;
			}
		}

		public TSubstitutionGroup SubstitutionGroup
		{
			get
			{
				return FSubstitutionGroup;
			}
		}

		public String _Type
		{
			get
			{
				return FType;
			}
		}

		public TBalance Balance
		{
			get
			{
				return FBalance;
			}
		}

		public TXbrlPeriodType PeriodType
		{
			get
			{
				return FPeriodType;
			}
		}

		public TXbrlComplexType ComplexType
		{
			get
			{
				return FComplexType;
			}
		}
	} // TXbrlElement

} // XbrlElementUnit

#if XBRL_UNIT_REPEAT // repeat of Borland/Vcl/Units/Types.cs
namespace XbrlElementUnit.Units
{
	using XbrlElementUnit;
	using XbrlPackageTypes.Units;
	using Borland.Vcl.Units;
	using System;

	static public class XbrlElementUnit
	{
	} // XbrlElementUnit

} // XbrlElementUnit.Units
#endif
