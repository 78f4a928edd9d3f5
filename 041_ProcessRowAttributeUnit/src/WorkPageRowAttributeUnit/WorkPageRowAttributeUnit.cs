/*
 * Adds a row attribute kind identified by a fixed GUID string. The constructor class creates
 * TWorkPageRowAttribute for that id and owns an action. Executing the action opens the work-page
 * edit dialog on the manager's metadata, registering new metadata first if none exists; the action
 * is enabled only while a manager is set and the metadata is registered. The metadata class holds
 * the list of work pages, reads and writes them as XML and looks up captions by post id. It also
 * caches one caption list per language, which it drops whenever the pages change, then tells its
 * Notifier. The constructor stores itself in a unit-level variable that GetInstance returns, and
 * Dispose clears it.
 */
namespace WorkPageRowAttributeUnit {
  using System ;
  using System.ComponentModel ;
  using Borland.Delphi ;
  using Borland.Vcl ;
  using System.Reflection ;
  using System.Runtime.InteropServices ;
  internal partial class TWorkPageRowAttributeConstructor : RowAttributeFactoryUnit.IRowAttributeConstructor,IDisposable {
    /// <summary>
    /// Owned by this object and freed in Dispose.
    /// </summary>
    internal TAction FEditWorkPageAction ;
    internal CustomTemplateRows.TCustomTemplateDataRowManager FTemplateRowManager ;
    protected internal bool Disposed_;
    
    //***************************************************
    // Unit event handlers
    //***************************************************
    internal  void EditWorkPageExecute ( System.Object Sender ) {
      // The metadata is looked up by the same GUID string that CreateRowAttribute matches and that
      // the metadata constructor passes to its base.
      RowAttributeUnit.IRowAttributeMetaData MetaData = FTemplateRowManager.RowAttributesMetaData[ "{2E18B8B9-020A-41D6-9B21-E5068E55B934}" ] ;
      if ( MetaData == null ) {
        // Registering the new metadata lets later lookups, including EditWorkPageUpdate, find it.
        MetaData = new TWorkPageRowAttributeMetaData() ;
        FTemplateRowManager.RowAttributesMetaData.AddMetaData ( MetaData ) ;
      }
      
      EditWorkPages ( MetaData , FTemplateRowManager.Languages ) ;
    }
    
    internal  void EditWorkPageUpdate ( System.Object Sender ) {
      // The action is disabled when no manager is assigned or no metadata with this id is
      // registered yet.
      FEditWorkPageAction.Enabled =  ( FTemplateRowManager != null &&  ( FTemplateRowManager.RowAttributesMetaData[ "{2E18B8B9-020A-41D6-9B21-E5068E55B934}" ] != null ) ) ;
    }
    
    //***************************************************
    // Interface IRowAttributeConstructor
    //***************************************************
    public RowAttributeUnit.IRowAttribute CreateRowAttribute ( System.String aId , AccountRowManagerTypes.TRowAttributeKind aKind ) {
      RowAttributeUnit.IRowAttribute CreateRowAttribute = null ;
      // Only an exact match creates an attribute; any other id returns null.
      if ( String.Compare( aId , "{2E18B8B9-020A-41D6-9B21-E5068E55B934}" ) == 0 ) {
        CreateRowAttribute = new TWorkPageRowAttribute( aKind ,"") ;
      }
      
      return CreateRowAttribute ;
    }
    
    // 
    // TWorkPageRowAttributeConstructor
    // 
    public void EditWorkPages ( RowAttributeUnit.IRowAttributeMetaData aData , TStrings aLanguages ) {
      // The cast throws if the instance is not TWorkPageRowAttributeMetaData.
      TWorkPageRowAttributeMetaData MetaData = (TWorkPageRowAttributeMetaData)aData.GetInstance () ;
      // The dialog receives the metadata's own work-page list rather than a copy made here.
      EditWorkPagesFormUnit.TEditWorkPagesForm.ShowDlg ( EditWorkPagesFormUnit.TEditWorkPagesForm.c.w , MetaData.FWorkPages , aLanguages ) ;
      // Runs whatever the dialog result, so the caption caches are dropped and the notifier is
      // told after every edit.
      MetaData.WorkPagesUpdated () ;
    }
    
    [Borland.Delphi.TMethod(4u)]
    public static TWorkPageRowAttributeConstructor GetInstance ( TWorkPageRowAttributeConstructor.h Self ) {
      // Returns the most recently constructed instance, or null once it has been disposed.
      return WorkPageRowAttributeUnit.Units.WorkPageRowAttributeUnit.WorkPageRowAttributeConstructorInstance;
    }
    
    // 
    // constructor & destructor
    // 
    public TWorkPageRowAttributeConstructor() {
      FEditWorkPageAction = new TAction(null) ;
      FEditWorkPageAction.Caption = WorkpageRowAttributeStrings.Units.WorkpageRowAttributeStrings.EditWorkpageActionCaption ;
      FEditWorkPageAction.OnExecute = EditWorkPageExecute ;
      FEditWorkPageAction.OnUpdate = EditWorkPageUpdate ;
      // Registers this object as the unit-wide instance; a later construction replaces it.
      WorkPageRowAttributeUnit.Units.WorkPageRowAttributeUnit.WorkPageRowAttributeConstructorInstance = this ;
    }
    
    public virtual void Dispose() {
      if ( !(Disposed_) ) {
        FEditWorkPageAction.Free () ;
        // Cleared on dispose, whichever instance is currently registered.
        WorkPageRowAttributeUnit.Units.WorkPageRowAttributeUnit.WorkPageRowAttributeConstructorInstance = null ;
        Disposed_ = true;
      }
    }
    
    // 
    // Standard Methods (handling also classrefs)
    // 
    public void Free() {
      // This and the following standard methods only forward to TObjectHelper.
      TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType() {
      return TObjectHelper.ClassType(this);
    }
    
    [Borland.Delphi.TMethod(4u)]
    public static string ClassName ( TWorkPageRowAttributeConstructor.h Self ) {
      return TObjectHelper.ClassName(Self);
    }
    
    [Borland.Delphi.TMethod(4u)]
    public static bool ClassNameIs ( TWorkPageRowAttributeConstructor.h Self , [In] string Name ) {
      return TObjectHelper.ClassNameIs(Self,Name);
    }
    
    [Borland.Delphi.TMethod(4u)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent ( TWorkPageRowAttributeConstructor.h Self ) {
      return TObjectHelper.ClassParent(Self);
    }
    
    [Borland.Delphi.TMethod(4u)]
    public static System.Type ClassInfo ( TWorkPageRowAttributeConstructor.h Self ) {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [Borland.Delphi.TMethod(4u)]
    public static bool InheritsFrom ( TWorkPageRowAttributeConstructor.h Self , __na21253d601aa31a4612b438b AClass ) {
      return TObjectHelper.InheritsFrom(Self,AClass);
    }
    
    [Borland.Delphi.TMethod(4u)]
    public static MemberInfo MethodAddress ( TWorkPageRowAttributeConstructor.h Self , [In] string AName ) {
      return TObjectHelper.MethodAddress(Self,AName);
    }
    
    [Borland.Delphi.TMethod(4u)]
    public static string MethodName ( TWorkPageRowAttributeConstructor.h Self , MemberInfo ACode ) {
      return TObjectHelper.MethodName(Self,ACode);
    }
    
    public object FieldAddress ( [In] string AName ) {
      return TObjectHelper.FieldAddress(this,AName);
    }
    
    public void Dispatch ( ref object Message ) {
      TObjectHelper.Dispatch(this,ref Message);
    }
    
    // 
    // Static Constructor
    // 
    static TWorkPageRowAttributeConstructor() {
      // Forces the unit's class constructor to run before this type is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WorkPageRowAttributeUnit.Units.WorkPageRowAttributeUnit).TypeHandle);
    }
  }
  
  [Borland.Delphi.TUnitName("WorkPageRowAttributeUnit")]
  public partial class TWorkPageRowAttributeMetaData : RowAttributeUnit.TCustomRowAttributeMetaData,IDisposable {
    /// <summary>
    /// Holds the TWorkPage objects; every accessor casts its items to that type.
    /// </summary>
    internal TObjectList FWorkPages ;
    /// <summary>
    /// Maps a language string to an owned TStringList of that language's captions; the lists are
    /// built by GetPostCaptionsList.
    /// </summary>
    internal TStringList FPostCaptionsLists ;
    protected internal bool Disposed_;
    /// <summary>
    /// Frees each cached caption list, then removes the entries.
    /// </summary>
    internal  void ClearPostCaptionsLists ( ) {
      {
        int i = 0 ;
        int stop = FPostCaptionsLists.Count - 1 ;
        if ( stop >= i ) {
          stop ++ ;
          do {
            {
              TObjectHelper.Free(FPostCaptionsLists.get_Objects ( i ));
            }
            
            i ++ ;
          } while ( i != stop ) ;
        }
      }
      
      FPostCaptionsLists.Clear () ;
    }
    
    /// <summary>
    /// Empties the cache so that captions are rebuilt on next request, then calls the notifier, if
    /// one is set, with ramdcAttributeChanged and a null parameter.
    /// </summary>
    internal  void WorkPagesUpdated ( ) {
      ClearPostCaptionsLists () ;
      if ( get_Notifier() != null ) {
        System.Object Param = null ;
        get_Notifier() ( this , RowAttributeUnit.TRowAttributeMetaDataCommand.ramdcAttributeChanged , ref Param ) ;
      }
    }
    
    /// <summary>
    /// Builds the list on first request for a language and returns the cached one afterwards. Entry
    /// 0 is always empty and entry k+1 belongs to FWorkPages[k]; with two pages and "en" the list
    /// is ["", caption0, caption1]. The list stays owned by the cache and is freed when the cache
    /// is cleared.
    /// </summary>
    internal  TStrings GetPostCaptionsList ( string aLanguage ) {
      TStrings GetPostCaptionsList = default(TStrings) ;
      int i = 0 ;
      int stop = 0 ;
      int t = FPostCaptionsLists.IndexOf ( aLanguage ) ;
      if ( t == - 1 ) {
        GetPostCaptionsList = new TStringList() ;
        GetPostCaptionsList.Add ( "" ) ;
        {
          i = 0 ;
          stop = FWorkPages.Count - 1 ;
          if ( stop >= i ) {
            stop ++ ;
            do {
              {
                GetPostCaptionsList.Add ( ( (EditWorkPagesFormUnit.TWorkPage)FWorkPages.get_Items ( i ) ).GetVisualPostCaption ( aLanguage ) ) ;
              }
              
              i ++ ;
            } while ( i != stop ) ;
          }
        }
        
        FPostCaptionsLists.AddObject ( aLanguage , GetPostCaptionsList ) ;
      }
      else {
        GetPostCaptionsList = (TStrings)FPostCaptionsLists.get_Objects ( t ) ;
      }
      
      return GetPostCaptionsList ;
    }
    
    // 
    // TWorkPageRowAttributeMetaData
    // 
    public TWorkPageRowAttributeMetaData() : base ( "{2E18B8B9-020A-41D6-9B21-E5068E55B934}" ) {
      FWorkPages = new TObjectList() ;
      FPostCaptionsLists = new TStringList() ;
    }
    
    public virtual void Dispose() {
      if ( !(Disposed_) ) {
        {
          // Cached lists are freed before their index list and the page list.
          ClearPostCaptionsLists () ;
          FPostCaptionsLists.Free () ;
          FWorkPages.Free () ;
        }
        
        Disposed_ = true;
      }
    }
    
    public override void WriteData ( AccountRowManagerXml.IXMLAttributeMetaData XMLAttributeMetaData ) {
      base.WriteData ( XMLAttributeMetaData ) ;
      // Writes the work pages after the base data.
      EditWorkPagesFormUnit.TWorkPage.Write ( EditWorkPagesFormUnit.TWorkPage.b.v , FWorkPages , XMLAttributeMetaData ) ;
    }
    
    public override void ReadData ( AccountRowManagerXml.IXMLAttributeMetaData XMLAttributeMetaData ) {
      base.ReadData ( XMLAttributeMetaData ) ;
      // Clearing first makes reading replace the pages rather than append to them;
      // WorkPagesUpdated then drops stale captions.
      FWorkPages.Clear () ;
      EditWorkPagesFormUnit.TWorkPage.Read ( EditWorkPagesFormUnit.TWorkPage.b.v , FWorkPages , XMLAttributeMetaData.GetChildNodes () ) ;
      WorkPagesUpdated () ;
    }
    
    /// <summary>
    /// Returns the caption of the first page whose PostId equals aPost, or an empty string when
    /// none matches or there are no pages.
    /// </summary>
    public string GetPostCaption ( string aLanguage , string aPost ) {
      string GetPostCaption = "" ;
      int i = 0 ;
      int stop = 0 ;
      GetPostCaption = "" ;
      {
        i = 0 ;
        stop = FWorkPages.Count - 1 ;
        if ( stop >= i ) {
          stop ++ ;
          do {
            {
              if ( String.Compare( ( (EditWorkPagesFormUnit.TWorkPage)FWorkPages.get_Items ( i ) ).PostId , aPost ) == 0 ) {
                GetPostCaption = ( (EditWorkPagesFormUnit.TWorkPage)FWorkPages.get_Items ( i ) ).get_Caption ( aLanguage ) ;
                break ;
              }
            }
            
            i ++ ;
          } while ( i != stop ) ;
        }
      }
      
      return GetPostCaption ;
    }
    
    /// <summary>
    /// Sets the caption only on the first matching page; when no page matches, nothing changes.
    /// </summary>
    public void SetPostCaption ( string aLanguage , string aPost , string aNewValue ) {
      int i = 0 ;
      int stop = 0 ;
      {
        i = 0 ;
        stop = FWorkPages.Count - 1 ;
        if ( stop >= i ) {
          stop ++ ;
          do {
            {
              if ( String.Compare( ( (EditWorkPagesFormUnit.TWorkPage)FWorkPages.get_Items ( i ) ).PostId , aPost ) == 0 ) {
                ( (EditWorkPagesFormUnit.TWorkPage)FWorkPages.get_Items ( i ) ).set_Caption ( aLanguage , aNewValue ) ;
                break ;
              }
            }
            
            i ++ ;
          } while ( i != stop ) ;
        }
      }
      
    }
    
    /// <summary>
    /// Builds a new list on every call, holding post ids in page order.
    /// </summary>
    public TStrings GetPostIdList() {
      int i = 0 ;
      int stop = 0 ;
      TStrings GetPostIdList = new TStringList() ;
      {
        i = 0 ;
        stop = FWorkPages.Count - 1 ;
        if ( stop >= i ) {
          stop ++ ;
          do {
            {
              GetPostIdList.Add ( ( (EditWorkPagesFormUnit.TWorkPage)FWorkPages.get_Items ( i ) ).PostId ) ;
            }
            
            i ++ ;
          } while ( i != stop ) ;
        }
      }
      
      return GetPostIdList ;
    }
    
    public int GetPostItemsCount() {
      return FWorkPages.Count;
    }
    
    /// <summary>
    /// An index out of range returns null rather than throwing; with 3 pages, index 3 gives null.
    /// </summary>
    public EditWorkPagesFormUnit.TWorkPage GetPostItems ( [In] int Index ) {
      EditWorkPagesFormUnit.TWorkPage GetPostItems = default(EditWorkPagesFormUnit.TWorkPage) ;
      if ( Index < FWorkPages.Count && Index >= 0 ) {
        GetPostItems = (EditWorkPagesFormUnit.TWorkPage)FWorkPages.get_Items ( Index ) ;
      }
      else {
        GetPostItems = null ;
      }
      
      return GetPostItems ;
    }
    
    [System.Runtime.CompilerServices.IndexerNameAttribute("PostItems")]
    [System.ComponentModel.Browsable(false)]
    public EditWorkPagesFormUnit.TWorkPage this [[In] int Index] {
      get {
        // Forwards to GetPostItems, so an out-of-range index also gives null here.
        return GetPostItems ( Index );
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public int PostItemsCount {
      get {
        return GetPostItemsCount ();
      }
    }
    
    // 
    // Static Constructor
    // 
    static TWorkPageRowAttributeMetaData() {
      // Forces the unit's class constructor to run before this type is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WorkPageRowAttributeUnit.Units.WorkPageRowAttributeUnit).TypeHandle);
    }
  }
}
