/*
 * Groups the audit steps of a post by post type. The TSortedStepsList constructor first creates
 * one TStepListUnderPostType per post-type entry. It then walks the post's step list for the given
 * year, looks up the post-type references of each step and appends the step to every group whose
 * item matches. A step with several matching references lands in several groups; a step with none
 * lands in none.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BaseAppStorageUnit;
using Borland.Vcl;
using MvModelUnit;

namespace MvAuditStepModelsUnit
{
    public partial class TSortedStepsList
    {
	internal TObjectList FList;

	private TStepListUnderPostType GetItem(int I)
	{
	    return FList[I] as TStepListUnderPostType;
	}

	private int GetCount()
	{
	    return FList.Count;
	}

	public TSortedStepsList(TBaseAppStorageUnit AppStorageUnit, string Post, int YearIndex = 1) : base()
	{
	    TObjectList PostTypeRefDeclarations;
	    int I;
	    TStepMd StepMd;
	    int I2;
	    FList = new TObjectList();
	    // Groups must exist before the step loop, because Add only appends to existing groups and
	    // never creates one.
	    AddPostTypeLists(AppStorageUnit, Post);
	    var AuditstepList = TAuditStepHandler.FindAuditStepListModelUnderPost(AppStorageUnit, Post, YearIndex);
	    if (AuditstepList != null)
	    {
		var loopTo = AuditstepList.ModelCount() - 1;
		for (I = 0; I <= loopTo; I++)
		{
		    StepMd = AuditstepList.GetModel(I) as TStepMd;
		    // The returned list is freed in the finally block after each step, even if adding to a
		    // group throws.
		    PostTypeRefDeclarations = TAuditStepHandler.FindPostTypeRefsModelList(AppStorageUnit, Post, StepMd.PostTypeRefs, YearIndex);
		    try
		    {
			if (PostTypeRefDeclarations.Count > 0)
			{
			    var loopTo1 = PostTypeRefDeclarations.Count - 1;
			    for (I2 = 0; I2 <= loopTo1; I2++)
				Add(PostTypeRefDeclarations[I2] as TShortStrMd, StepMd);
			}
		    }
		    finally
		    {
			PostTypeRefDeclarations.Free();
		    }
		}
	    }
	}

	private void AddPostTypeLists(TBaseAppStorageUnit AppStorageUnit, string Post)
	{
	    TMd PostTypeModel = TAuditStepHandler.FindPostTypeModel(AppStorageUnit, Post, 1);
	    var loopTo = PostTypeModel.ModelCount() - 1;
	    for (var J = 0; J <= loopTo; J++)
		FList.Add(new TStepListUnderPostType((TShortStrMd)PostTypeModel.GetModel(J)));
	}

	public void Add(TShortStrMd PostTypeItem, TStepMd StepMd)
	{
	    var loopTo = Count - 1;

	    for (var J = 0; J <= loopTo; J++)
	    {
		// Matching uses object.Equals and does not stop at the first hit, so an item equal to no
		// group is dropped and one equal to several groups is added to each.
		if (object.Equals(this[J].PostTypeItem, PostTypeItem))
		    this[J].Add(StepMd);
	    }
	}

	[IndexerName("Items")]
	[Browsable(false)]
	public TStepListUnderPostType this[int I] { get { return GetItem(I); } }
	[Browsable(false)]
	public int Count { get { return GetCount(); } }
    }

    public partial class TStepListUnderPostType
    {
	internal TShortStrMd FPostTypeItem;
	internal TObjectList FList;

	private TStepMd GetItem(int I)
	{
	    return FList[I] as TStepMd;
	}

	private int GetCount()
	{
	    return FList.Count;
	}

	public TStepListUnderPostType(TShortStrMd PostTypeItem)
	{
	    FList = new TObjectList();
	    // The groups only reference steps; with OwnsObjects false, freeing a group's list does not
	    // free the steps.
	    FList.OwnsObjects = false;
	    FPostTypeItem = PostTypeItem;
	}

	public void Add(TStepMd StepMd)
	{
	    FList.Add(StepMd);
	}

	[Browsable(false)]
	public TShortStrMd PostTypeItem { get { return FPostTypeItem; } }
	[IndexerName("Items")]
	[Browsable(false)]
	public TStepMd this[int I] { get { return GetItem(I); } }
	[Browsable(false)]
	public int Count { get { return GetCount(); } }
    }
}
