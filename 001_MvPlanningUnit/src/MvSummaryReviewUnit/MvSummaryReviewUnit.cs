/*
 * Holds summary-review model types. TExtraStepsObj pairs a post string with a step model and
 * passes its lifetime and class-information members on to TObjectHelper. TMvSummaryReviewHeadModel
 * extends the summary-review document: after the inherited PageFactory has built the base models,
 * it adds a conclusion text and three flags, and IsHeadDoc marks it as the head document.
 */
namespace MvSummaryReviewUnit
{
    
    
    /// <summary>
    /// TExtraStepsObj
    /// </summary>
    internal partial class TExtraStepsObj
    {
        
        /// <summary>
        /// Post string given to the constructor; both fields are assigned only there.
        /// </summary>
        internal string FPost;

        /// <summary>
        /// Step model paired with the post, stored exactly as passed, with no null check.
        /// </summary>
        internal global::MvAuditStepModelsUnit.TStepMd FStepModel;
        
        /// <summary>
        /// Stores the post and step model without validating either.
        /// </summary>
        public TExtraStepsObj(string aPost, global::MvAuditStepModelsUnit.TStepMd aStepModel)
        {
            this.FPost = aPost;
            this.FStepModel = aStepModel;
        }
        
        /// <summary>
        /// Releases the instance through TObjectHelper.Free.
        /// </summary>
        public void Free()
        {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }

        /// <summary>
        /// This and the class-information members below pass their call unchanged to TObjectHelper,
        /// handing over either this instance or Self.
        /// </summary>
        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [global::Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static string ClassName(global::MvSummaryReviewUnit.TExtraStepsObj.ms Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [global::Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static bool ClassNameIs(global::MvSummaryReviewUnit.TExtraStepsObj.ms Self, [global::System.Runtime.InteropServices.InAttribute()] string Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        [global::Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(global::MvSummaryReviewUnit.TExtraStepsObj.ms Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [global::Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static global::System.Type ClassInfo(global::MvSummaryReviewUnit.TExtraStepsObj.ms Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [global::Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static bool InheritsFrom(global::MvSummaryReviewUnit.TExtraStepsObj.ms Self, [global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))] global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [global::Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static global::System.Reflection.MemberInfo MethodAddress(global::MvSummaryReviewUnit.TExtraStepsObj.ms Self, [global::System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [global::Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static string MethodName(global::MvSummaryReviewUnit.TExtraStepsObj.ms Self, global::System.Reflection.MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// FieldAddress and Dispatch also pass their call to TObjectHelper; Message goes by
        /// reference, so the helper can replace it.
        /// </summary>
        public object FieldAddress([global::System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        /// <summary>
        /// Forces the unit-level class constructor to run before this class is used.
        /// </summary>
        static TExtraStepsObj()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MvSummaryReviewUnit.Units.MvSummaryReviewUnit).TypeHandle);
        }
    }
    
    /// <summary>
    /// TMvSummaryReviewHeadModel
    /// </summary>
    [global::Borland.Delphi.TUnitNameAttribute("MvSummaryReviewUnit")]
    public partial class TMvSummaryReviewHeadModel : global::MvSummaryReviewUnit.TMvSummaryReviewModel
    {
        /// <summary>
        /// Calls the inherited PageFactory first, so the base summary-review models exist before
        /// the extra ones are added. It then adds an empty conclusion text and three flags that
        /// start false: add-to-pm-conclusion, add-to-letter-conclusion and
        /// add-to-modified-conclusion.
        /// </summary>
        public override void PageFactory(global::MvNavigationTreeUnit.TMvFormItemMd ItemMd, [global::System.Runtime.InteropServices.InAttribute()] string FormCaption)
        {
            base.PageFactory(ItemMd, FormCaption);
            base.AddModel(new global::MvModelUnit.TStrMd("conclusion", ""), true);
            base.AddModel(new global::MvModelUnit.TBoolMd("add-to-pm-conclusion", false, true), true);
            base.AddModel(new global::MvModelUnit.TBoolMd("add-to-letter-conclusion", false, true), true);
            base.AddModel(new global::MvModelUnit.TBoolMd("add-to-modified-conclusion", false, true), true);
        }
        
        /// <summary>
        /// Always returns true, which marks this model as the head document.
        /// </summary>
        public override bool IsHeadDoc()
        {
            return true;
        }
        
        /// <summary>
        /// Forces the shared unit-level class constructor to run before this class is used.
        /// </summary>
        static TMvSummaryReviewHeadModel()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MvSummaryReviewUnit.Units.MvSummaryReviewUnit).TypeHandle);
        }
        
        /// <summary>
        /// Passes the navigation item straight to the base summary-review constructor.
        /// </summary>
        public TMvSummaryReviewHeadModel(global::MvNavigationTreeUnit.TMvFormItemMd ItemMd) : 
                base(ItemMd)
        {
        }
        
        /// <summary>
        /// CreateXml constructor that passes the element, file version and optional flag to the
        /// base class unchanged.
        /// </summary>
        [global::Borland.Delphi.TIdentifierAttribute("CreateXml")]
        public TMvSummaryReviewHeadModel(global::Borland.Vcl.IXMLNode ModelElement, string FileVersion, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((global::MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)(0)))] global::MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) : 
                base(ModelElement, FileVersion, a)
        {
        }
    }
}
