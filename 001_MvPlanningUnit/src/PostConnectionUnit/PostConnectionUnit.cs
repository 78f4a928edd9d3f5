/*
 * Turns a comma-separated list of post ids into a checkable list of audit posts and writes the
 * ticked posts back. TPostConnections reads the list text, from a string model if one is given and
 * otherwise from a plain string, then creates one TPostConnection for each post returned by
 * FindAuditPostList. A post is ticked when its id appears in the text. When the audit step version
 * is not zero, posts whose account type differs from that of the first listed entry are left out.
 * Changing a child's Checked calls the owner's ChildChanged, which rebuilds the model value with
 * MakeCommaList. TSortedFormMdGroupList is a separate list of form models that does not own them.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace PostConnectionUnit
{
    [Borland.Delphi.TUnitNameAttribute("PostConnectionUnit")]
    unsafe public  partial class TPostConnection
    {
        /// <summary>
        /// The owning collection, told through ChildChanged whenever Checked actually changes.
        /// </summary>
        internal TPostConnections FOwner;
        
        internal string FPost;
        
        internal bool FChecked;
        
        /// <summary>
        /// Looked up once in the constructor from the post id and not refreshed afterwards.
        /// </summary>
        internal string FCaption;

        public   TPostConnection(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TPostConnections Owner, string Post, bool Checked)

      {
          FOwner = Owner;
          FPost = Post;
          FCaption = CompDataUnit.TAccountConnections.GetPostNameFromPost(AppStorageUnit, Post);
          FChecked = Checked;
      }
        
        [System.ComponentModel.Browsable(false)]
        public bool  Checked
        {
            [param: In]
            set
            {
                // The owner is notified only on a real change, so assigning the current value does
                // not rewrite the connection model.
                if (FChecked != value)
                {
                    FChecked = value;
                    FOwner.ChildChanged(this);
                }
            }
            
            get
            {
                return FChecked;
            }
            
        }
        
        [System.ComponentModel.Browsable(false)]
        public string  PostAndCaption
        {
            get
            {
                // Joins the id and the caption with one space, for example post "1930" with
                // caption "Bank" gives "1930 Bank".
                return Post + ' ' + FCaption;
            }
            
        }

        [System.ComponentModel.Browsable(false)]
        public string  Post
        {
            get
            {
                return FPost;
            }
            
        }

        [System.ComponentModel.Browsable(false)]
        public string  Caption
        {
            get
            {
                return FCaption;
            }
            
        }
        
      /// <summary>
      /// This and the following Delphi TObject-style members each forward straight to
      /// TObjectHelper, passing this instance or Self.
      /// </summary>
      public   void Free()

    {
	Borland.Delphi.TObjectHelper.Free(this);
}

[return:Borland.Delphi.TAliasType(typeof(__na21253d601aa31a4612b438b))]
public        __na21253d601aa31a4612b438b ClassType()

    {
	return Borland.Delphi.TObjectHelper.ClassType(this);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  string ClassName(ik Self)

    {
	return Borland.Delphi.TObjectHelper.ClassName(
Self);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  bool ClassNameIs(ik Self, [In]string              Name)

    {
	return Borland.Delphi.TObjectHelper.ClassNameIs(
Self, Name);
}

[Borland.Delphi.TMethodAttribute(4u)]
[return:Borland.Delphi.TAliasType(typeof(__na21253d601aa31a4612b438b))]
public  static  __na21253d601aa31a4612b438b ClassParent(ik Self)

    {
	return Borland.Delphi.TObjectHelper.ClassParent(
Self);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  System.Type ClassInfo(ik Self)

    {
	return Borland.Delphi.TObjectHelper.ClassInfo(
Self);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  bool InheritsFrom(ik Self, __na21253d601aa31a4612b438b        AClass)

    {
	return Borland.Delphi.TObjectHelper.InheritsFrom(
Self, AClass);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  System.Reflection.MemberInfo MethodAddress(ik Self, [In]string              AName)

    {
	return Borland.Delphi.TObjectHelper.MethodAddress(
Self, AName);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  string MethodName(ik Self, System.Reflection.MemberInfo ACode)

    {
	return Borland.Delphi.TObjectHelper.MethodName(
Self, ACode);
}

public object FieldAddress([In]string AName)
{
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
}

public  void Dispatch(ref object Message)

    {
	Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
}
        
        static TPostConnection()
        {
            // Forces the unit class's static initializer to run before this type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.PostConnectionUnit).TypeHandle);
        }
    }
}

namespace PostConnectionUnit
{
    [Borland.Delphi.TUnitNameAttribute("PostConnectionUnit")]
    public unsafe partial class TPostConnections : IPostConnections, System.IDisposable
    {
            /// <summary>
            /// Null when the collection was built from a null model; it is passed to every post and
            /// account-type lookup.
            /// </summary>
            internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        
        /// <summary>
        /// Ownership is left at its default here, unlike TSortedFormMdGroupList, which sets
        /// OwnsObjects to false.
        /// </summary>
        internal TObjectList FList;
        
        /// <summary>
        /// Read only when FConnectionModel is null; the model constructor sets it to an empty
        /// string.
        /// </summary>
        internal string FConnectionStr;

        internal MvModelUnit.TStrMd FConnectionModel;

        protected internal bool Disposed_;

        /// <summary>
        /// Fills FList once, during construction; calling it again would append a second copy of
        /// every post.
        /// </summary>
        internal  void GetPostFromModelOrStr()

      {
          TStringList ConnectionList;
          MvModelUnit.TMd AList;
          int I_;
          string APost, TheCommaList;
          


          // An attached model takes precedence over the stored string as the source of the comma
          // list.
          if (FConnectionModel != null)
              TheCommaList = FConnectionModel.Value;
          else
              TheCommaList = FConnectionStr;
          // When no audit post list is found, FList stays empty and PostConnectionCount is zero.
          AList = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(FAppStorageUnit, 1);
          if (AList != null)
          {
              ConnectionList = new TStringList();
              try
              {
                  // CommaText splits on commas, so "10,20" becomes the two entries "10" and "20".
                  ConnectionList.CommaText = TheCommaList;
                  for (I_ = 0; I_ <= AList.ModelCount() - 1; I_ ++ )
                  {
                      APost = (AList.GetModel(I_) as MvAuditStepModelsUnit.TPostMd).Id;
                      // With version 0 every audit post is kept. Otherwise a post is kept only if
                      // its account type matches that of the first listed entry, and an empty list
                      // keeps all posts. The ticked state is plain membership: for the text "20"
                      // the posts 10, 20 and 30 come out unticked, ticked and unticked.
                      if ((MvAuditStepModelsUnit.TAuditStepHandler.GetAuditStepVersion(FAppStorageUnit) == 0) || (IsSamePostType(this, ConnectionList, APost)))
                          FList.Add(new TPostConnection(FAppStorageUnit, this, APost, ConnectionList.IndexOf(APost) != -1));
                  }
              }
              finally
              {
                  ConnectionList.Free();
              }
          }
      }
        
        /// <summary>
        /// Rebuilds the whole list from every ticked child instead of editing one entry. With no
        /// model attached nothing is stored, and the caller must read MakeCommaList itself.
        /// </summary>
        internal  void ChildChanged(TPostConnection Sender)

      {
          if (FConnectionModel != null)
              FConnectionModel.Value = MakeCommaList();
      }

        internal   TPostConnection get_PostConnections(int I) { return (TPostConnection)FList[I]; }
        internal   int get_PostConnectionCount() { return FList.Count; }

        /// <summary>
        /// Joins the ticked posts with bare commas in FList order, which is the audit list's order
        /// and not the input order. For example, ticking 10 and 30 out of 10, 20, 30 gives "10,30",
        /// and ticking nothing gives "".
        /// </summary>
        internal string MakeCommaList()

      {
          int I;
          string Result = "";
          
          for (I = 0; I <= FList.Count - 1; I ++ )
          if (get_PostConnections(I).Checked)
          if ((Result != null ? Result.Length : 0) > 0)
          Result = Result + ',' + get_PostConnections(I).Post;
          else
          Result = get_PostConnections(I).Post;
          return Result;
      }
        
        string IPostConnections.MakeCommaList()
        {
        return this.MakeCommaList();
        }


        #region Constructors and destructors
        /// <summary>
        /// The storage unit is derived from the model, so a null model yields a null storage unit
        /// and an empty input string.
        /// </summary>
        public  TPostConnections(MvModelUnit.TStrMd ConnectionModel)

        {
            FList = new TObjectList();
            FConnectionModel = ConnectionModel;
            FConnectionStr = "";
            if (FConnectionModel != null)
                FAppStorageUnit = MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(FConnectionModel);
            else
                FAppStorageUnit = null;
            GetPostFromModelOrStr();
        }


        /// <summary>
        /// Used when no model exists; changes then reach the caller only through MakeCommaList.
        /// </summary>
        public  TPostConnections(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In]string ConnectionStr)

        {
            FList = new TObjectList();
            FConnectionModel = null;
            FConnectionStr = ConnectionStr;
            FAppStorageUnit = AppStorageUnit;
            GetPostFromModelOrStr();
        }


        /// <summary>
        /// Disposed_ makes repeated calls harmless, because the list is freed only on the first
        /// call.
        /// </summary>
        public virtual void Dispose()
        {
            if (! (Disposed_))
            {
                FList.Free();
                Disposed_ = true;
            }
        }
        #endregion
        /// <summary>
        /// A null model counts as not connected; otherwise the model's current text is checked.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static  bool IsPostConnected(il Self, MvModelUnit.TStrMd ConnectionModel, string Post)

      {
          if (ConnectionModel != null)
              return IsPostConnected(Self, ConnectionModel.Value, Post);
          else
              return false;
      }
        
        /// <summary>
        /// Parses the text the same way GetPostFromModelOrStr does and reports whether Post is one
        /// of the entries, without creating any TPostConnection objects.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static  bool IsPostConnected(il Self, [In]string ConnectionStr, string Post)

      {
          TStringList ConnectionList;
          ConnectionList = new TStringList();
          try
          {
              ConnectionList.CommaText = ConnectionStr;
              return ConnectionList.IndexOf(Post) != -1;
          }
          finally
          {
              ConnectionList.Free();
          }
      }
        
      /// <summary>
      /// Another set of TObject-style members forwarded to TObjectHelper.
      /// </summary>
      public   void Free()

    {
	Borland.Delphi.TObjectHelper.Free(this);
}

[return:Borland.Delphi.TAliasType(typeof(__na21253d601aa31a4612b438b))]
public        __na21253d601aa31a4612b438b ClassType()

    {
	return Borland.Delphi.TObjectHelper.ClassType(this);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  string ClassName(il Self)

    {
	return Borland.Delphi.TObjectHelper.ClassName(
Self);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  bool ClassNameIs(il Self, [In]string              Name)

    {
	return Borland.Delphi.TObjectHelper.ClassNameIs(
Self, Name);
}

[Borland.Delphi.TMethodAttribute(4u)]
[return:Borland.Delphi.TAliasType(typeof(__na21253d601aa31a4612b438b))]
public  static  __na21253d601aa31a4612b438b ClassParent(il Self)

    {
	return Borland.Delphi.TObjectHelper.ClassParent(
Self);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  System.Type ClassInfo(il Self)

    {
	return Borland.Delphi.TObjectHelper.ClassInfo(
Self);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  bool InheritsFrom(il Self, __na21253d601aa31a4612b438b        AClass)

    {
	return Borland.Delphi.TObjectHelper.InheritsFrom(
Self, AClass);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  System.Reflection.MemberInfo MethodAddress(il Self, [In]string              AName)

    {
	return Borland.Delphi.TObjectHelper.MethodAddress(
Self, AName);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  string MethodName(il Self, System.Reflection.MemberInfo ACode)

    {
	return Borland.Delphi.TObjectHelper.MethodName(
Self, ACode);
}

public object FieldAddress([In]string AName)
{
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
}

public  void Dispatch(ref object Message)

    {
	Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
}
        
        static TPostConnections()
        {
            // Forces the unit class's static initializer to run before this type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.PostConnectionUnit).TypeHandle);
        }
        
        /// <summary>
        /// Does no loading and creates no list.
        /// </summary>
        public TPostConnections()
        {
        }

        /// <summary>
        /// Only the first connection entry serves as the reference type, and each candidate post is
        /// compared against it. An empty list returns true, so no post is filtered out.
        /// </summary>
        private static  bool IsSamePostType([In] TPostConnections Self, TStringList aConnectionList, string aPost)

      {
          bool Result = true;
          if (aConnectionList.Count >= 1)
              Result = AccountUnit.TAccountManager.GetPostAccountType(AccountUnit.TAccountManager.hp.bov, Self.FAppStorageUnit, aConnectionList.get_Strings(0)) == AccountUnit.TAccountManager.GetPostAccountType(AccountUnit.TAccountManager.hp.bov, Self.FAppStorageUnit, aPost);
          return Result;
      }
    }
}

namespace PostConnectionUnit
{
    [Borland.Delphi.TUnitNameAttribute("PostConnectionUnit")]
    public unsafe partial class TSortedFormMdGroupList : ISortedFormMdGroupList, System.IDisposable
    {
            /// <summary>
            /// OwnsObjects is set to false in the constructor, so freeing this list leaves the form
            /// models alive for their real owner.
            /// </summary>
            internal TObjectList FList;

        protected internal bool Disposed_;

        internal   AuditFormMdUnit.TAuditFormMd get_Forms(int I) { return (AuditFormMdUnit.TAuditFormMd)FList[I]; }
        
      public   TSortedFormMdGroupList()

        {
            FList = new TObjectList();
            FList.OwnsObjects = false;
        }
        
      public virtual  void Dispose()

      {
          if (!(Disposed_))
          {
              FList.Free();
              Disposed_ = true;
          }
      }
        
      /// <summary>
      /// Appends at the end; nothing in this class reorders entries, so the order is the order of
      /// the Add calls.
      /// </summary>
      public   void Add(AuditFormMdUnit.TAuditFormMd FormMd)

      {
          FList.Add(FormMd);
      }
        
        public   int get_FormCount() { return FList.Count; }
        
      /// <summary>
      /// TObject-style members forwarded to TObjectHelper.
      /// </summary>
      public   void Free()

    {
	Borland.Delphi.TObjectHelper.Free(this);
}

[return:Borland.Delphi.TAliasType(typeof(__na21253d601aa31a4612b438b))]
public        __na21253d601aa31a4612b438b ClassType()

    {
	return Borland.Delphi.TObjectHelper.ClassType(this);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  string ClassName(im Self)

    {
	return Borland.Delphi.TObjectHelper.ClassName(
Self);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  bool ClassNameIs(im Self, [In]string              Name)

    {
	return Borland.Delphi.TObjectHelper.ClassNameIs(
Self, Name);
}

[Borland.Delphi.TMethodAttribute(4u)]
[return:Borland.Delphi.TAliasType(typeof(__na21253d601aa31a4612b438b))]
public  static  __na21253d601aa31a4612b438b ClassParent(im Self)

    {
	return Borland.Delphi.TObjectHelper.ClassParent(
Self);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  System.Type ClassInfo(im Self)

    {
	return Borland.Delphi.TObjectHelper.ClassInfo(
Self);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  bool InheritsFrom(im Self, __na21253d601aa31a4612b438b        AClass)

    {
	return Borland.Delphi.TObjectHelper.InheritsFrom(
Self, AClass);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  System.Reflection.MemberInfo MethodAddress(im Self, [In]string              AName)

    {
	return Borland.Delphi.TObjectHelper.MethodAddress(
Self, AName);
}

[Borland.Delphi.TMethodAttribute(4u)]
public  static  string MethodName(im Self, System.Reflection.MemberInfo ACode)

    {
	return Borland.Delphi.TObjectHelper.MethodName(
Self, ACode);
}

public object FieldAddress([In]string AName)
{
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
}

public  void Dispatch(ref object Message)

    {
	Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
}
        
        static TSortedFormMdGroupList()
        {
            // Forces the unit class's static initializer to run before this type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.PostConnectionUnit).TypeHandle);
        }
    }
}
