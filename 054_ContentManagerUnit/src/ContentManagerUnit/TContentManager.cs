/*
 * Keeps a catalogue of documents read from an XML file and answers questions about them by
 * document code. The document tree is one flat list in which each entry's Level gives its nesting,
 * so an entry's children are the deeper-level entries that follow it. Documents flagged old or
 * hidden go into two separate lists, and lookups by code search the tree first, then the old list,
 * then the hidden list. ReadContent loads the file if it exists, then ActivateModules sets
 * ValidDoc by demo mode, by active modules or for every entry, and finally marks case parents and
 * their children. GetInstance hands out one shared instance, and UpdateObservers notifies every
 * callback given to RegisterObserver.
 */
using TContentManagerStrings = ContentManagerStrings.Units.ContentManagerStrings;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.InteropServices;
using System;

namespace ContentManagerUnit
{
    public partial class TContentManager : IDisposable
    {
        internal const string cZipEntryName = "content.xml";

        internal const String cPassWord = "PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Shared instance that GetInstance creates on its first call and returns on every later
        /// call.
        /// </summary>
        internal static TContentManager Instance = null;


        /// <summary>
        /// Module descriptions, owned here: Dispose frees each item.
        /// </summary>
        internal TList FAllModules;
        /// <summary>
        /// Tips, owned here and freed item by item in Dispose.
        /// </summary>
        internal TList FAllTip;
        /// <summary>
        /// References to the FAllModules items that the FIsModuleActive callback accepted, kept in
        /// FAllModules order. Dispose frees only the list, because the items are freed through
        /// FAllModules.
        /// </summary>
        internal TList FActiveModules; // detta får inte sorteras 
        /// <summary>
        /// Old documents, keyed by code so that IndexOf(Code) finds them, each with its TFileObj
        /// attached.
        /// </summary>
        internal TStringList FOldDocs;
        /// <summary>
        /// Hidden documents, keyed by code like FOldDocs.
        /// </summary>
        internal TStringList FHiddenDocs;
        /// <summary>
        /// Tree entries keyed by display text rather than code, so every lookup by code scans the
        /// attached TFileObj objects one by one. Order matters, since a parent must come directly
        /// before its deeper-level entries.
        /// </summary>
        internal TStringList FDocumentTree;
        /// <summary>
        /// The lock flag and both dates start as false and today in the constructor, and only
        /// OldVersion and WarningOldVersion read them.
        /// </summary>
        internal bool FLockEnabled;
        internal TDateTime FWarningDate;
        internal TDateTime FLockDate;
        /// <summary>
        /// Each of the three callbacks may be null, and every use checks for that first.
        /// </summary>
        internal TIsModuleActiveEvent FIsModuleActive;
        internal TIsHideModuleEvent FIsHideModule;
        internal TIsDemoEvent FIsDemo;
        /// <summary>
        /// Created as an owning list of TObserverHelper wrappers, so freeing it also disposes of
        /// the wrappers.
        /// </summary>
        internal TObjectList FObservers;
        /// <summary>
        /// Starts the recursive module check at the first entry and level 1 with no inherited
        /// modules. The final module set left in TotModules is not used after that.
        /// </summary>
        internal void CheckDocumentsModulesInActiveModules()
        {
            String TotModules = "";
            TContentManager.ValidateLevel(this, 0, 1, "", ref TotModules);
        }

        /// <summary>
        /// A demo entry makes itself and all of its descendants valid. A non-demo entry that has a
        /// demo descendant is also made valid, so the path down to that descendant stays usable.
        /// </summary>
        protected internal void ActivateDemo()
        {
            int I;
            for (I = 0; I <= FDocumentTree.Count - 1; I++)
            {
                if ((FDocumentTree.get_Objects(I) as TFileObj).Demo)
                {
                    I = I + TContentManager.ActivateDemoChildren(this, I);
                }
                else if (TContentManager.HasDemoChild(this, I))
                {
                    (FDocumentTree.get_Objects(I) as TFileObj).ValidDoc = true;
                }
            }
        }

        /// <summary>
        /// Adds to FActiveModules without clearing it first. The callback receives each module's
        /// Number, and nothing is added when no callback is set.
        /// </summary>
        protected internal void GetActiveModules()
        {
            int I;
            for (I = 0; I <= FAllModules.Count - 1; I++)
            {
                if ((FIsModuleActive != null) && FIsModuleActive((FAllModules.get_Items(I) as TModuleDescription).Number))
                {
                    FActiveModules.Add(FAllModules.get_Items(I));
                }
            }
        }

        /// <summary>
        /// Used when no module descriptions exist, so every tree entry counts as valid.
        /// </summary>
        protected internal void ActivateAllDocuments()
        {
            int I;
            for (I = 0; I <= FDocumentTree.Count - 1; I++)
            {
                (FDocumentTree.get_Objects(I) as TFileObj).ValidDoc = true;
            }
        }

        protected internal TModuleDescription GetModuleIndex(int I)
        {
            return FAllModules.get_Items(I) as TModuleDescription;
        }

        protected internal int GetModuleCount()
        {
            return FAllModules.Count;
        }

        protected internal TTip GetTipIndex(int I)
        {
            return FAllTip.get_Items(I) as TTip;
        }

        protected internal int GetTipCount()
        {
            return FAllTip.Count;
        }

        protected internal int GetListIndexCount()
        {
            return FDocumentTree.Count;
        }

        /// <summary>
        /// This hard cast raises InvalidCastException for a non-TFileObj object, while the
        /// neighbouring accessors use "as" and would return null.
        /// </summary>
        protected internal TFileObj GetListIndex(int I)
        {
            return (TFileObj)FDocumentTree.get_Objects(I);
        }


        /// <summary>
        /// Not public, so code outside the assembly has to go through GetInstance. Both dates start
        /// at today's date.
        /// </summary>
        protected internal TContentManager() {
            FObservers = new TObjectList( true);
            FOldDocs = new TStringList();
            FHiddenDocs = new TStringList();
            FDocumentTree = new TStringList();
            FAllModules = new TList();
            FAllTip = new TList();
            FActiveModules = new TList();
            FLockEnabled = false;
            FWarningDate = SysUtils.Date();
            FLockDate = SysUtils.Date();
        }

        /// <summary>
        /// Calls Notify on each wrapper in registration order and passes this manager.
        /// </summary>
        protected internal void UpdateObservers()
        {
            int I;
            for (I = 0; I <= FObservers.Count - 1; I++)
            {
                (FObservers.get_Items(I) as TObserverHelper).Notify(this);
            }
        }
        /// <summary>
        /// Set at the end of Dispose so a second call does nothing.
        /// </summary>
        protected internal bool Disposed_;
        /// <summary>
        /// The objects held by the tree, module, tip, old and hidden lists are freed before the
        /// lists that hold them.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                int I;
                for (I = 0; I <= FDocumentTree.Count - 1; I++)
                {
                    TObjectHelper.Free(FDocumentTree.get_Objects(I));
                }
                FDocumentTree.Free();
                FActiveModules.Free();
                for (I = 0; I <= FAllModules.Count - 1; I++)
                {
                    TObjectHelper.Free(FAllModules.get_Items(I));
                }
                FAllModules.Free();
                for (I = 0; I <= FAllTip.Count - 1; I++)
                {
                    TObjectHelper.Free(FAllTip.get_Items(I));
                }
                FAllTip.Free();
                for (I = 0; I <= FOldDocs.Count - 1; I++)
                {
                    TObjectHelper.Free(FOldDocs.get_Objects(I));
                }
                FOldDocs.Free();
                for (I = 0; I <= FHiddenDocs.Count - 1; I++)
                {
                    TObjectHelper.Free(FHiddenDocs.get_Objects(I));
                }
                FHiddenDocs.Free();
                FObservers.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// The setter swaps in another list without freeing the current one. Dispose later frees
        /// the objects of whichever list is assigned at that point.
        /// </summary>
        public TStringList DocumentTree
        {
            get
            {
                return FDocumentTree;
            }
            set
            {
                FDocumentTree = value;
            }
        }
        
        /// <summary>
        /// Named ModulesList for languages that see indexers by name. It reads all modules, not
        /// only the active ones.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("ModulesList")]
        public TModuleDescription this[int I]
        {
            get
            {
                return GetModuleIndex(I);
            }
        }

        public int ModuleCount
        {
            get
            {
                return GetModuleCount();
            }
        }

        /// <summary>
        /// Method form of an indexed read over FAllTip, with no bounds check beyond the list's own.
        /// </summary>
        public TTip get_TipList(int I)
        {
            return GetTipIndex(I);
        }

        public int TipCount
        {
            get
            {
                return GetTipCount();
            }
        }

        public int ListIndexCount
        {
            get
            {
                return GetListIndexCount();
            }
        }
        
        /// <summary>
        /// Method form of an indexed read over the document tree.
        /// </summary>
        public TFileObj get_ListIndex(int I)
        {
            return GetListIndex(I);
        }



        /// <summary>
        /// There is no duplicate check, so registering the same callback twice means it is notified
        /// twice.
        /// </summary>
        public void RegisterObserver(TNotifyEvent Callback)
        {
            FObservers.Add(new TObserverHelper(Callback));
        }

        /// <summary>
        /// The demo callback takes precedence. Otherwise, when modules exist, FActiveModules must
        /// be filled before ValidateLevel runs, because ValidateDocByModules reads it.
        /// </summary>
        public void ActivateModules()
        {
            if ((FIsDemo != null) && FIsDemo())
            {
                ActivateDemo();
            }
            else if (HasModules())
            {
                GetActiveModules();
                CheckDocumentsModulesInActiveModules();
            }
            else
            {
                ActivateAllDocuments();
            }
        }

        /// <summary>
        /// Searches only the tree and returns the first entry whose code matches exactly under
        /// string.Compare. On a miss Index stays at -1.
        /// </summary>
        public bool FindDocIndex([In]String Code, ref int Index)
        {
            bool result;
            Index = -1;
            int I;
            for (I = 0; I <= FDocumentTree.Count - 1; I++)
            {
                if (string.Compare((FDocumentTree.get_Objects(I) as TFileObj).Code, Code) == 0)
                {
                    Index = I;
                    return true;
                }
            }
            result = false;
            return result;
        }

        /// <summary>
        /// Checks the tree and the hidden list but not the old documents.
        /// </summary>
        public bool DocExist([In]String Code)
        {
            bool result;
            result = true;
            int I;
            for (I = 0; I <= FDocumentTree.Count - 1; I++)
            {
                if (string.Compare((FDocumentTree.get_Objects(I) as TFileObj).Code, Code) == 0)
                {
                    return true;
                }
            }
            result = FHiddenDocs.IndexOf(Code) >= 0;
            return result;
        }

        /// <summary>
        /// A null or empty module list both count as having no modules.
        /// </summary>
        public bool HasModules()
        {
            int i;
            if ((FAllModules == null) || (FAllModules.Count <= 0))
            {
                i = 0;
            }
            else
            {
                i = 1;
            }
            return Convert.ToBoolean(i);
        }

        /// <summary>
        /// Returns an empty string for an unknown code instead of raising.
        /// </summary>
        public String GetText(String Code)
        {
            int I;            
            String result = "";
            for (I = 0; I <= FDocumentTree.Count - 1; I++)
            {
                if (string.Compare((FDocumentTree.get_Objects(I) as TFileObj).Code, Code) == 0)
                {
                    result = (FDocumentTree.get_Objects(I) as TFileObj).Text;
                    return result;
                }
            }
            I = FOldDocs.IndexOf(Code);
            if (I >= 0)
            {
                result = (FOldDocs.get_Objects(I) as TFileObj).Text;
            }
            else
            {
                I = FHiddenDocs.IndexOf(Code);
                if (I >= 0)
                {
                    result = (FHiddenDocs.get_Objects(I) as TFileObj).Text;
                }
            }
            return result;
        }

        public bool IsOld(String Code)
        {
            return FOldDocs.IndexOf(Code) >= 0;
        }

        /// <summary>
        /// Uses the same lookup order as GetText, but raises TContentManagerException for an
        /// unknown code.
        /// </summary>
        public String HelpContext([In]String Code)
        {
            String result;
            int I = default(int);
            if (FindDocIndex(Code, ref I))
            {
                result = (FDocumentTree.get_Objects(I) as TFileObj).HelpContext;
            }
            else
            {
                I = FOldDocs.IndexOf(Code);
                if (I >= 0)
                {
                    result = (FOldDocs.get_Objects(I) as TFileObj).HelpContext;
                }
                else
                {
                    I = FHiddenDocs.IndexOf(Code);
                    if (I >= 0)
                    {
                        result = (FHiddenDocs.get_Objects(I) as TFileObj).HelpContext;
                    }
                    else
                    {
                        throw TContentManagerException.CreateFmt(TContentManagerException.g.aq, TContentManagerStrings.cCodeDoesNotExist, Code);
                    }
                }
            }
            return result;
        }

        public TEngineType TypeOfEngine([In]String Code)
        {
            TEngineType result;
            int I = default(int);
            if (FindDocIndex(Code, ref I))
            {
                result = (FDocumentTree.get_Objects(I) as TFileObj).TypeOfEngine;
            }
            else
            {
                I = FOldDocs.IndexOf(Code);
                if (I >= 0)
                {
                    result = (FOldDocs.get_Objects(I) as TFileObj).TypeOfEngine;
                }
                else
                {
                    I = FHiddenDocs.IndexOf(Code);
                    if (I >= 0)
                    {
                        result = (FHiddenDocs.get_Objects(I) as TFileObj).TypeOfEngine;
                    }
                    else
                    {
                        throw TContentManagerException.CreateFmt(TContentManagerException.g.aq, TContentManagerStrings.cCodeDoesNotExist, Code);
                    }
                }
            }
            return result;
        }




        /// <summary>
        /// An old document always reports false, whatever flag it stores. A hidden document reports
        /// its own flag, and an unknown code raises.
        /// </summary>
        public bool HasQuery([In]String Code)
        {
            bool result;
            int I = default(int);
            if (FindDocIndex(Code, ref I))
            {
                result = (FDocumentTree.get_Objects(I) as TFileObj).HasQuery;
            }
            else
            {
                I = FOldDocs.IndexOf(Code);
                if (I >= 0) {
                    result = false;
                } else {
                    
                    I = FHiddenDocs.IndexOf(Code);
                    if (I >= 0)
                    {
                        result = (FHiddenDocs.get_Objects(I) as TFileObj).HasQuery;
                    }
                    else
                    {
                        throw TContentManagerException.CreateFmt(TContentManagerException.g.aq,TContentManagerStrings.cCodeDoesNotExist, Code);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// An unknown code gives false rather than raising.
        /// </summary>
        public bool IsCaseParent([In]String Code)
        {
            bool result;
            result = false;
            int I = default(int);
            if (FindDocIndex(Code, ref I))
            {
                result = (FDocumentTree.get_Objects(I) as TFileObj).IsCaseParent;
            }
            else
            {
                I = FOldDocs.IndexOf(Code);
                if (I >= 0)
                {
                    result = (FOldDocs.get_Objects(I) as TFileObj).IsCaseParent;
                }
                else
                {
                    I = FHiddenDocs.IndexOf(Code);
                    if (I >= 0)
                    {
                        result = (FHiddenDocs.get_Objects(I) as TFileObj).IsCaseParent;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reports the IsCaseDoc flag, which ReadContent sets on every entry below a case parent.
        /// </summary>
        public bool IsCaseChild([In]String Code)
        {
            bool result;
            result = false;
            int I = default(int);
            if (FindDocIndex(Code, ref I))
            {
                result = (FDocumentTree.get_Objects(I) as TFileObj).IsCaseDoc;
            }
            else
            {
                I = FOldDocs.IndexOf(Code);
                if (I >= 0)
                {
                    result = (FOldDocs.get_Objects(I) as TFileObj).IsCaseDoc;
                }
                else
                {
                    I = FHiddenDocs.IndexOf(Code);
                    if (I >= 0)
                    {
                        result = (FHiddenDocs.get_Objects(I) as TFileObj).IsCaseDoc;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the parent code in upper case. The result is empty when the code is not a case
        /// child or when the stored parent code is empty.
        /// </summary>
        public String CaseChildParentCode([In]String Code)
        {
            String result;
            result = "";
            int I = default(int);
            if (IsCaseChild(Code))
            {
                if (FindDocIndex(Code, ref I))
                {
                    result = SysUtils.UpperCase((FDocumentTree.get_Objects(I) as TFileObj).CaseDocParentCode);
                }
                else
                {
                    I = FOldDocs.IndexOf(Code);
                    if (I >= 0)
                    {
                        result = SysUtils.UpperCase((FOldDocs.get_Objects(I) as TFileObj).CaseDocParentCode);
                    }
                    else
                    {
                        I = FHiddenDocs.IndexOf(Code);
                        if (I >= 0)
                        {
                            result = SysUtils.UpperCase((FHiddenDocs.get_Objects(I) as TFileObj).CaseDocParentCode);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns an empty string when the parent node is null, when the named child is missing,
        /// or when its value is null.
        /// </summary>
        private static String GetNodeText(IXMLNode ParentNode, [In]String ElementName)
        {
            String result = "";
            if (ParentNode != null)
            {
                IXMLNode n = ParentNode.GetChildNodes().FindNode(ElementName);
                if ((n != null) && !Variants.VarIsNull(n.GetNodeValue()))
                {
                    result = Variants.VarToStr(n.GetNodeValue());
                }
            }
            return result;
        }

        /// <summary>
        /// Same lookup order as IsCaseParent, giving false for an unknown code.
        /// </summary>
        public bool IsDynamicCreate([In]String Code)
        {
            bool result;
            result = false;
            int I = default(int);
            if (FindDocIndex(Code, ref I))
            {
                result = (FDocumentTree.get_Objects(I) as TFileObj).DynamicCreate;
            }
            else
            {
                I = FOldDocs.IndexOf(Code);
                if (I >= 0)
                {
                    result = (FOldDocs.get_Objects(I) as TFileObj).DynamicCreate;
                }
                else
                {
                    I = FHiddenDocs.IndexOf(Code);
                    if (I >= 0)
                    {
                        result = (FHiddenDocs.get_Objects(I) as TFileObj).DynamicCreate;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Only the upper bound is checked here, so a negative Index goes to the list unchanged.
        /// </summary>
        public string HelpContextByIndex(int Index)
        {
            string result;
            if (Index < FDocumentTree.Count)
            {
                result = (FDocumentTree.get_Objects(Index) as TFileObj).HelpContext;
            }
            else
            {
                {
                    throw new TContentManagerException(TContentManagerStrings.cIndexDoesNotExist);
                }
            }
            return result;
        }

        /// <summary>
        /// The index accessors below all share the same bounds rule: an index at or past Count
        /// raises TContentManagerException.
        /// </summary>
        public TEngineType TypeOfEngineByIndex(int Index)
        {
            TEngineType result;
            if (Index < FDocumentTree.Count)
            {
                result = (FDocumentTree.get_Objects(Index) as TFileObj).TypeOfEngine;
            }
            else
            {
                {
                    throw new TContentManagerException(TContentManagerStrings.cIndexDoesNotExist);
                }
            }
            return result;
        }

        public bool HasQueryByIndex(int Index)
        {
            bool result;
            if (Index < FDocumentTree.Count)
            {
                result = (FDocumentTree.get_Objects(Index) as TFileObj).HasQuery;
            }
            else
            {
                {
                    throw new TContentManagerException(TContentManagerStrings.cIndexDoesNotExist);
                }
            }
            return result;
        }

        public string ModulesByIndex(int Index)
        {
            string result;
            if (Index < FDocumentTree.Count)
            {
                result = (FDocumentTree.get_Objects(Index) as TFileObj).Modules;
            }
            else
            {
                {
                    throw new TContentManagerException(TContentManagerStrings.cIndexDoesNotExist);
                }
            }
            return result;
        }

        public bool DemoByIndex(int Index)
        {
            bool result;
            if (Index < FDocumentTree.Count)
            {
                result = (FDocumentTree.get_Objects(Index) as TFileObj).Demo;
            }
            else
            {
                {
                    throw new TContentManagerException(TContentManagerStrings.cIndexDoesNotExist);
                }
            }
            return result;
        }

        /// <summary>
        /// Matches on IndexNo, whereas GetActiveModules passes Number to the callback when it
        /// chooses the active modules.
        /// </summary>
        public bool IsModuleIndexNoActive(int IndexNo)
        {
            bool result;
            
            result = false;
            int I;
            for (I = 0; I <= FActiveModules.Count - 1; I++)
            {
                if ((FActiveModules.get_Items(I) as TModuleDescription).IndexNo == IndexNo)
                {
                    return true;
                    
                }
            }
            return result;
        }

        /// <summary>
        /// Compares by reference, so only the exact TModuleDescription objects in FAllModules can
        /// match.
        /// </summary>
        public bool IsModuleActive(TModuleDescription Module)
        {
            return FActiveModules.IndexOf(Module) >= 0;
        }

        /// <summary>
        /// When the entry lists no modules, it borrows them from the nearest ancestor that does,
        /// then checks whether Module.IndexNo is among them.
        /// </summary>
        public bool IsDocInsideModule(int Index, TModuleDescription Module)
        {
            bool result;
            result = false;
            int MinLevel;
            String Modules;
            MinLevel = get_ListIndex(Index).Level;
            Modules = get_ListIndex(Index).Modules;
            // Walks backwards and adopts the modules of each shallower entry it meets, stopping
            // once modules are found, at index 0, or at a level-1 entry. Example: with levels 1
            // ("3|5"), 2 (""), 3 (""), starting at index 2 it steps to index 1 and then to index
            // 0, where it picks up "3|5".
            while ((string.Compare(Modules, "") == 0) && ((Index > 0) && (get_ListIndex(Index).Level > 1)))
            {
                Index--;
                if (get_ListIndex(Index).Level < MinLevel)
                {
                    MinLevel = get_ListIndex(Index).Level;
                    Modules = get_ListIndex(Index).Modules;
                }
            }
            int NewModule = default(int);
            // GetFirstModule yields the module numbers from Modules one at a time, and the loop
            // stops at the first match.
            while (ContentManagerUnit.Units.ContentManagerUnit.GetFirstModule(ref Modules, ref NewModule))
            {
                bool _result;
                _result = Module.IndexNo == NewModule;
                result = _result;
                if (result)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// With no callback this returns false and leaves Level and HideNode unchanged.
        /// </summary>
        public bool IsHideModule(TFileObj Obj, ref int Level, ref bool HideNode)
        {
            bool result;
            result = false;
            if (FIsHideModule != null)
            {
                result = FIsHideModule(Obj, ref Level, ref HideNode);
            }
            return result;
        }

        /// <summary>
        /// Counts the run of case documents directly after the parent and stops at the first entry
        /// that is not one. The result is 0 for an unknown code or a code that is not a case
        /// parent.
        /// </summary>
        public int GetNrOfDocs([In]String Code)
        {
            int result;
            result = 0;
            int I = default(int);
            if (FindDocIndex(Code, ref I) && (FDocumentTree.get_Objects(I) as TFileObj).IsCaseParent)
            {
                for (I = I + 1; I < FDocumentTree.Count; I++)
                {
                    if (((TFileObj)FDocumentTree.get_Objects(I)).IsCaseDoc)
                    {
                        result++;
                    }
                    else if (!((TFileObj)FDocumentTree.get_Objects(I)).IsCaseDoc)
                    {
                        break;
                    }
                    
                }
            }
            return result;
        }

        /// <summary>
        /// SubDocIndex 0 is the entry directly after the parent. Example: a parent at 4 with
        /// SubDocIndex 1 reads entry 6. Only the end of the tree is checked, not GetNrOfDocs.
        /// </summary>
        public String GetSubDocId([In]String Code, int SubDocIndex)
        {
            String result;
            int I = default(int);
            if (FindDocIndex(Code, ref I) && (FDocumentTree.get_Objects(I) as TFileObj).IsCaseParent)
            {
                if ((I + SubDocIndex + 1) < FDocumentTree.Count)
                {
                    result = (FDocumentTree.get_Objects(I + SubDocIndex + 1) as TFileObj).Code;
                }
                else
                {
                    {
                        throw TContentManagerException.CreateFmt(TContentManagerException.g.aq, TContentManagerStrings.cCaseChildIndexException, Code, SysUtils.IntToStr(SubDocIndex));
                    }
                }
            }
            else
            {
                {
                    throw TContentManagerException.CreateFmt(TContentManagerException.g.aq, TContentManagerStrings.cNotACaseException, Code);
                }
            }
            return result;
        }

        /// <summary>
        /// Same position rule as GetSubDocId, but returns the entry's text.
        /// </summary>
        public String GetSubDocName([In]String Code, int SubDocIndex)
        {
            String result;
            int I = default(int);
            if (FindDocIndex(Code, ref I) && (FDocumentTree.get_Objects(I) as TFileObj).IsCaseParent)
            {
                if ((I + SubDocIndex + 1) < FDocumentTree.Count)
                {
                    result = (FDocumentTree.get_Objects(I + SubDocIndex + 1) as TFileObj).Text;
                }
                else
                {
                    {
                        throw TContentManagerException.CreateFmt(TContentManagerException.g.aq, TContentManagerStrings.cCaseChildIndexException, Code, SysUtils.IntToStr(SubDocIndex));
                    }
                }
            }
            else
            {
                {
                    throw TContentManagerException.CreateFmt(TContentManagerException.g.aq, TContentManagerStrings.cNotACaseException, Code);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds "CODE;text" and adds one CRLF-separated "code;text" line per case child. Example:
        /// parent A with text "Case" and children B "x" and C "y" gives "A;Case\r\nB;x\r\nC;y".
        /// Only the parent code is trimmed.
        /// </summary>
        public String GetDocCodeAndType([In]String Code)
        {
            int I, NrOfCaseChildren;
            String result;
            result = SysUtils.Trim(Code) + ";" + GetText(Code);
            NrOfCaseChildren = GetNrOfDocs(Code);
            for (I = 0; I <= NrOfCaseChildren - 1; I++)
            {
                result = result
                    + "\r\n"
                    + GetSubDocId(Code, I) + ";" + GetSubDocName(Code, I);
            }
            return result;
        }

        /// <summary>
        /// Creates the shared instance lazily on the first call.
        /// </summary>
        public static TContentManager GetInstance()
        {
            TContentManager result;
            if (Instance == null)
            {
                Instance = new TContentManager();
            }
            result = Instance;
            return result;
        }

        /// <summary>
        /// Activation runs even when the file is missing. Case detection runs after activation, so
        /// it overrides the ValidDoc values that activation set on case children.
        /// </summary>
        public void ReadContent([In]String FileName)
        {
            int I, J;
            TFileObj FileObj;
            if (SysUtils.FileExists(FileName))
            {
                HandleNodeList(FileName);
            }
            ActivateModules();
            for (I = 0; I <= FDocumentTree.Count - 1; I++)
            { //find all cases
                FileObj = (TFileObj)FDocumentTree.get_Objects(I);
                // An entry becomes a case parent when the next entry is deeper and the entry is
                // not a menu. Example: with levels 1 A, 2 B, 2 C, 1 D, entry A becomes a parent
                // and B and C become its case documents.
                if ((I < FDocumentTree.Count - 1) && (FileObj.Level < ((TFileObj)FDocumentTree.get_Objects(I + 1)).Level) && !FileObj.IsMenu)
                {
                    FileObj.IsCaseParent = true;
                    // Marks every deeper entry, nested ones included, and makes each one invalid.
                    // A nested non-menu parent found later by the outer loop then overwrites its
                    // own children's parent code with its code.
                    for (J = I + 1; J < FDocumentTree.Count && FileObj.Level < ((TFileObj)FDocumentTree.get_Objects(J)).Level; J++)
                    {
                        ((TFileObj)FDocumentTree.get_Objects(J)).IsCaseDoc = true;
                        ((TFileObj)FDocumentTree.get_Objects(J)).CaseDocParentCode = FileObj.FCode;
                        ((TFileObj)FDocumentTree.get_Objects(J)).ValidDoc = false;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the XML depth first and adds each node before the nodes under its "menu-docs"
        /// child. The tree therefore ends up in pre-order, with Level recording the depth.
        /// </summary>
        public void AddMenuAndDocs(IXMLNode DocumentTreeNode, int Level)
        {
            int I;
            for (I = 0; I <= DocumentTreeNode.GetChildNodes().GetCount() - 1; I++)
            {
                bool Demo;
                IXMLNode Node = DocumentTreeNode.GetChildNodes().Get(I);
                if (Node != null)
                {
                    if (string.Compare(Node.GetNodeName(), "menu") == 0)
                    {
                        // Every flag is true only when its element text is exactly "t". A missing
                        // element reads as empty and so counts as false.
                        Demo = string.Compare(GetNodeText(Node, "demo"), "t") == 0;
                        // Menus always go into the tree, with an empty code and engine etDC.
                        FDocumentTree.AddObject(GetNodeText(Node, "text"), new TFileObj(Level, true, "", GetNodeText(Node, "text"), false, GetNodeText(Node, "help"), TEngineType.etDC, false, false, false, GetNodeText(Node, "modules"), Demo, false, false));
                        IXMLNode MenuDoc = Node.GetChildNodes().FindNode("menu-docs");
                        if (MenuDoc != null)
                        {
                            AddMenuAndDocs(MenuDoc, Level + 1);
                        }

                    }
                    else if (string.Compare(Node.GetNodeName(), "document") == 0)
                    {
                        Demo = string.Compare(GetNodeText(Node, "demo"), "t") == 0;
                        bool OldDoc = string.Compare(GetNodeText(Node, "olddoc"), "t") == 0;
                        bool HasQuery = string.Compare(GetNodeText(Node, "hasquery"), "t") == 0;
                        bool Hidden = string.Compare(GetNodeText(Node, "hidden"), "t") == 0;
                        bool Dynamic = string.Compare(GetNodeText(Node, "dynamic"), "t") == 0;
                        TFileObj FileObj;
                        // An empty or non-numeric engine value makes StrToInt raise, which stops
                        // the load part way through.
                        FileObj = new TFileObj(Level, false, GetNodeText(Node, "code"), GetNodeText(Node, "text"), false, GetNodeText(Node, "help"), (TEngineType)SysUtils.StrToInt(GetNodeText(Node,"engine")), HasQuery, false, false, GetNodeText(Node, "modules"), Demo, Hidden, Dynamic);
                        // The olddoc flag takes precedence over hidden. Old and hidden entries are
                        // keyed by code, while tree entries are keyed by text.
                        if (OldDoc)
                        {
                            FOldDocs.AddObject(GetNodeText(Node, "code"), FileObj);
                        }
                        else if (Hidden)
                        {
                            FHiddenDocs.AddObject(GetNodeText(Node, "code"), FileObj);
                        }
                        else
                        {
                            FDocumentTree.AddObject(GetNodeText(Node, "text"), FileObj);
                        }
                        // Children of old or hidden documents are still recursed into, and any
                        // ordinary children among them go into the tree at Level + 1.
                        IXMLNode MenuDoc = Node.GetChildNodes().FindNode("menu-docs");
                        if (MenuDoc != null)
                        {
                            AddMenuAndDocs(MenuDoc, Level + 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only when locking is enabled and today is strictly after LockDate.
        /// </summary>
        public bool OldVersion()
        {
            int i;
            if (!LockEnabled || !(SysUtils.Date() > LockDate))
            {
                i = 0;
            }
            else
            {
                i = 1;
            }
            return Convert.ToBoolean(i);
        }

        /// <summary>
        /// Same rule as OldVersion, using WarningDate.
        /// </summary>
        public bool WarningOldVersion()
        {
            int i;
            if (!LockEnabled || !(SysUtils.Date() > WarningDate))
            {
                i = 0;
            }
            else
            {
                i = 1;
            }
            return Convert.ToBoolean(i);
        }

        public bool LockEnabled
        {
            get
            {
                return FLockEnabled;
            }
        }

        public TDateTime WarningDate
        {
            get
            {
                return FWarningDate;
            }
        }

        public TDateTime LockDate
        {
            get
            {
                return FLockDate;
            }
        }



        public TIsModuleActiveEvent OnIsModuleActive
        {
            get
            {
                return FIsModuleActive;
            }
            set
            {
                FIsModuleActive = value;
            }
        }

        public TIsHideModuleEvent OnIsHideModule
        {
            get
            {
                return FIsHideModule;
            }
            set
            {
                FIsHideModule = value;
            }
        }

        public TIsDemoEvent OnIsDemo
        {
            get
            {
                return FIsDemo;
            }
            set
            {
                FIsDemo = value;
            }
        }

        /// <summary>
        /// Forwards to TObjectHelper.Free with this object, as the members that follow forward
        /// their own calls.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        public static string ClassName(MetaTContentManager Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(MetaTContentManager Self, [In]string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        public static __na21253d601aa31a4612b438b ClassParent(MetaTContentManager Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        public static Type ClassInfo(MetaTContentManager Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(MetaTContentManager Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static System.Reflection.MemberInfo MethodAddress(MetaTContentManager Self, [In]string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(MetaTContentManager Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In]string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Left-pads to five characters so that the string sort in MergeModules matches numeric
        /// order. Example: "    7" sorts before "   12". Longer strings are returned unchanged.
        /// </summary>
        private static String PadModuleNumber(String S)
        {
            String result = S;
            while (result.Length < 5)
            {
                result = " " + result;
            }
            return result;
        }

        /// <summary>
        /// Returns the union of the module numbers in both strings, without duplicates, in
        /// ascending order and joined with "|". Example: 12 and 3 merged with 3 and 7 give
        /// "3|7|12".
        /// </summary>
        private static String MergeModules(String M1, String M2)
        {
            TStringList List;
            int I;
            int Module = default(int);
            String result = "";
            List = new TStringList();
            try
            {
                List.Sorted = true;
                // The sorted list with dupIgnore drops a repeated module silently.
                List.Duplicates = TDuplicates.dupIgnore;
                while (ContentManagerUnit.Units.ContentManagerUnit.GetFirstModule(ref M1, ref Module))
                {
                    List.Add(PadModuleNumber(SysUtils.IntToStr(Module)));
                }
                while (ContentManagerUnit.Units.ContentManagerUnit.GetFirstModule(ref M2, ref Module))
                {
                    List.Add(PadModuleNumber(SysUtils.IntToStr(Module)));
                }
                for (I = 0; I <= List.Count - 1; I++)
                {
                    result = result + SysUtils.Trim(List.get_Strings(I)) + "|";
                }
                // Removes the trailing "|". When both inputs hold no modules, the result stays
                // empty.
                if (result.Length > 0)
                {
                    result = result.Substring(0, result.Length - 1);
                }
            }
            finally
            {
                List.Free();
            }
            return result;
        }

        /// <summary>
        /// Sets ValidDoc to true once any listed module matches an active module's IndexNo. It
        /// never sets false, so earlier validity is kept, and an empty Modules changes nothing.
        /// </summary>
        private static void ValidateDocByModules([In]TContentManager Self, TFileObj FileObj, String Modules)
        {
            int I;
            int Module = default(int);
            while (ContentManagerUnit.Units.ContentManagerUnit.GetFirstModule(ref Modules, ref Module))
            {
                for (I = 0; I <= Self.FActiveModules.Count - 1; I++)
                {
                    if ((Self.FActiveModules.get_Items(I) as TModuleDescription).IndexNo == Module)
                    {
                        FileObj.ValidDoc = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the run of consecutive entries at depth Level or deeper starting at Index, and
        /// returns how many it consumed. Each entry's deeper entries are handled by a recursive
        /// call at Level + 1. That call inherits the entry's own modules, or Module when the entry
        /// has none. Example: with levels 1, 2, 2, 1 from index 0, the call for the first entry
        /// consumes 2, so Index goes 1 + 2 = 3, then 4, and 4 is returned.
        /// </summary>
        private static int ValidateLevel([In]TContentManager Self, int Index, int Level, String Module, ref String TotModules)
        {
            TFileObj FileObj;
            int ChildCount;
            int StartIndex = Index;
            // When the entry at Index is shallower than Level, or Index is past the end, nothing
            // is consumed and 0 is returned, so the caller does not advance.
            if (Index < Self.FDocumentTree.Count && (Self.FDocumentTree.get_Objects(Index) as TFileObj).Level >= Level)
            {
                String LevelModules;
                String SavedModules = Module;
                LevelModules = Module;
                while (Index < Self.FDocumentTree.Count && Self.get_ListIndex(Index).Level >= Level)
                {
                    FileObj = Self.FDocumentTree.get_Objects(Index) as TFileObj;
                    Index++;
                    if (string.Compare(FileObj.Modules, "") != 0)
                    {
                        ChildCount = ValidateLevel(Self, Index, Level + 1, FileObj.Modules, ref TotModules);
                    }
                    else
                    {
                        ChildCount = ValidateLevel(Self, Index, Level + 1, Module, ref TotModules);
                    }
                    // LevelModules keeps adding whatever module set the recursive calls at this
                    // level have left in TotModules so far.
                    LevelModules = MergeModules(LevelModules, TotModules);
                    // A menu is checked against the merged set from its level. A document is
                    // checked against its own modules or, when it has none, the inherited Module.
                    if (FileObj.IsMenu)
                    {
                        ValidateDocByModules(Self, FileObj, LevelModules);
                    }
                    else if (string.Compare(FileObj.Modules, "") != 0)
                    {
                        ValidateDocByModules(Self, FileObj, FileObj.Modules);
                    }
                    else
                    {
                        ValidateDocByModules(Self, FileObj, Module);
                    }
                    // Skips the entries the recursion has already handled.
                    Index += ChildCount;
                    // Restores TotModules so that one sibling's collected set is not carried into
                    // the next sibling's recursive call.
                    TotModules = SavedModules;
                }
                // Hands this level's merged set back to the caller through TotModules.
                TotModules = LevelModules;
            }
            return Index - StartIndex;
        }

        /// <summary>
        /// Scans the consecutive entries deeper than the one at Index and stops at the first demo
        /// entry or at the first entry that is not deeper.
        /// </summary>
        private static bool HasDemoChild([In]TContentManager Self, int Index)
        {
            int I, ParentLevel;
            bool result = false;
            ParentLevel = (Self.FDocumentTree.get_Objects(Index) as TFileObj).Level;
            for (I = Index + 1; I <= Self.FDocumentTree.Count - 1; I++)
            {
                if ((Self.FDocumentTree.get_Objects(I) as TFileObj).Level > ParentLevel)
                {
                    if ((Self.FDocumentTree.get_Objects(I) as TFileObj).Demo)
                    {
                        result = true;
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Validates the entry and its consecutive deeper entries and returns how many descendants
        /// there were. Example: levels 2, 3, 3, 2 from index 0 return 2.
        /// </summary>
        private static int ActivateDemoChildren([In]TContentManager Self, int Index)
        {
            int I, ParentLevel;
            int result = 0;
            ParentLevel = (Self.FDocumentTree.get_Objects(Index) as TFileObj).Level;
            (Self.FDocumentTree.get_Objects(Index) as TFileObj).ValidDoc = true;
            for (I = Index + 1; I <= Self.FDocumentTree.Count - 1; I++)
            {
                if ((Self.FDocumentTree.get_Objects(I) as TFileObj).Level > ParentLevel)
                {
                    (Self.FDocumentTree.get_Objects(I) as TFileObj).ValidDoc = true;
                    result++;
                }
                else
                {
                    break;
                }
            }
            return result;
        }
    }
}
