/*
 * Creates, loads and saves TEmfPageLayer objects for a report page, keeping an input and an output
 * archive that callers can replace through the accessor methods. CreateLayer and HandlesLayer
 * accept only the exact TEmfPageLayer metaclass. LoadLayer reads a layer description node and,
 * when its type matches, builds the layer, applies its metadata and form id, and then loads its
 * content. SaveLayer writes metadata before content.
 */
namespace EmfPageLayerUnit
{
[Borland.Delphi.TUnitNameAttribute("EmfPageLayerUnit")]
public partial class TEmfPageLayerFactory : PageLayerFactoryInterface.IPageLayerFactory
{
	/// <summary>
	/// Archive read from when loading; LoadLayer throws for a matching node while this is null.
	/// </summary>
	internal FileArchiveInterface.IFileArchive FInputArchive;
	/// <summary>
	/// Set at construction or through set_OutputArchive; nothing in this class reads it.
	/// </summary>
	internal FileArchiveInterface.IFileArchive FOutputArchive;
	
	[System.Runtime.CompilerServices.SpecialName]
	public FileArchiveInterface.IFileArchive get_InputArchive()
	{
		return FInputArchive;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public FileArchiveInterface.IFileArchive get_OutputArchive()
	{
		return FOutputArchive;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void set_InputArchive(FileArchiveInterface.IFileArchive Value)
	{
		FInputArchive = Value;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void set_OutputArchive(FileArchiveInterface.IFileArchive Value)
	{
		FOutputArchive = Value;
	}
	
	/// <summary>
	/// Either archive may be null here; only the input archive is checked, and only when LoadLayer
	/// meets a matching node.
	/// </summary>
	public TEmfPageLayerFactory(FileArchiveInterface.IFileArchive InputArchive, FileArchiveInterface.IFileArchive OutputArchive) : base()
	{
		FInputArchive = InputArchive;
		FOutputArchive = OutputArchive;
	}
	
	public object GetAsObject()
	{
		return this;
	}
	
	public PageLayerUnit.TPageLayer CreateLayer()
	{
		return new TEmfPageLayer();
	}
	
	/// <summary>
	/// Matches by equality with the TEmfPageLayer metaclass, so a subclass of it gets null just
	/// like an unrelated type; HandlesLayer applies the same test.
	/// </summary>
	public PageLayerUnit.TPageLayer CreateLayer([Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClass))] Borland.Delphi.TClass LayerType)
	{
		PageLayerUnit.TPageLayer Result;
		if (object.Equals(LayerType, TEmfPageLayer.MetaClass.Instance))
		{
			Result = new TEmfPageLayer();
		}
		else
		{
			Result = null;
		}
		return Result;
	}
	
	/// <summary>
	/// Returns null without touching the archive when the node's type text differs from the
	/// TEmfPageLayer class name; a comparison result of 0 means the strings are equal.
	/// </summary>
	public PageLayerUnit.TPageLayer LoadLayer(string FormId, Borland.Vcl.IXMLNode RootElement)
	{
		PageLayerUnit.TPageLayer Result = null;
		if (Borland.Delphi.Units.System.AnsiStringsEqual(RootElement.GetChildNodes().FindNode("type").GetText(), PageLayerUnit.TPageLayer.ClassName(TEmfPageLayer.MetaClass.Instance)) == 0)
		{
			if (FInputArchive == null)
			{
				throw Borland.Vcl.ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.TObjectClassType(typeof(System.Exception)), Borland.Delphi.Units.System.LoadResString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:LoadLayer_ErrMsg"), new System.Object[]{"", 0});
			}
			// Form is assigned after LoadFromMetadata, so FormId wins over anything that call
			// leaves in Form; content is loaded last.
			Result = CreateLayer();
			Result.LoadFromMetadata(RootElement);
			Result.Form = FormId;
			Result.LoadContentFromStream();
		}
		return Result;
	}
	
	public Borland.Vcl.IXMLNode SaveLayer(Borland.Vcl.IXMLNode ParentElement, PageLayerUnit.TPageLayer Layer)
	{
		// The metadata node is created under ParentElement and returned, and the content is then
		// written separately through the layer's own stream save.
		Borland.Vcl.IXMLNode Result = Layer.SaveToMetadata(ParentElement);
		Layer.SaveContentToStream();
		return Result;
	}
	
	public bool HandlesLayer([Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClass))] Borland.Delphi.TClass LayerType)
	{
		return object.Equals(LayerType, TEmfPageLayer.MetaClass.Instance);
	}
	
	/// <summary>
	/// This and the members below forward to the shared object helper.
	/// </summary>
	public void Free()
	{
		Borland.Delphi.TObjectHelper.Free(this);
	}
	
	[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClass))]
	public Borland.Delphi.TClass ClassType()
	{
		return Borland.Delphi.TObjectHelper.ClassType(this);
	}
	
	[Borland.Delphi.TMethodAttribute(4u)]
	public static string ClassName(MetaClass Self)
	{
		return Borland.Delphi.TObjectHelper.ClassName(Self);
	}
	
	[Borland.Delphi.TMethodAttribute(4u)]
	public static bool ClassNameIs(MetaClass Self, string Name)
	{
		return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
	}
	
	[Borland.Delphi.TMethodAttribute(4u)]
	[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClass))]
	public static Borland.Delphi.TClass ClassParent(MetaClass Self)
	{
		return Borland.Delphi.TObjectHelper.ClassParent(Self);
	}
	
	[Borland.Delphi.TMethodAttribute(4u)]
	public static System.Type ClassInfo(MetaClass Self)
	{
		return Borland.Delphi.TObjectHelper.ClassInfo(Self);
	}
	
	[Borland.Delphi.TMethodAttribute(4u)]
	public static bool InheritsFrom(MetaClass Self, Borland.Delphi.TClass AClass)
	{
		return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
	}
	
	[Borland.Delphi.TMethodAttribute(4u)]
	public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, string AName)
	{
		return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
	}
	
	[Borland.Delphi.TMethodAttribute(4u)]
	public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
	{
		return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
	}
	
	public object FieldAddress(string AName)
	{
		return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
	}
	
	public void Dispatch(ref object Message)
	{
		Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
	}
	
	/// <summary>
	/// Forces the unit-level class constructor to run before this type is first used.
	/// </summary>
	static TEmfPageLayerFactory()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EmfPageLayerUnit.Units.EmfPageLayerUnit).TypeHandle);
	}
}
}
