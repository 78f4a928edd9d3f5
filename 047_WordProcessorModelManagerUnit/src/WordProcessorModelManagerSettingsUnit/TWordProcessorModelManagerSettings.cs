/*
 * Holds settings and event callbacks used with TWordProcessorModel instances: five string lists of
 * XML-style text lines for the text logo, page number, title and graphic header and footer logos,
 * plus a default save path, a run-compiler flag and an edit-usage value. Each callback slot has a
 * Do* method that calls the stored delegate if one is set and otherwise returns a fixed default,
 * so callers need no null check. Handlers are attached through event accessors that overwrite the
 * slot, and the getters, setters and accessors all lock on the instance. Dispose frees the string
 * lists once.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using WordProcessorModelUnit;
using WordProcessorTypes;

namespace WordProcessorModelManagerSettingsUnit
{
	/// <summary>
	/// Declares the class nested into the unit: 
	///   [begin code] 
	///   TWordProcessorModelManagerSettings = class 
	///   [end code]
	/// </summary>
	[TUnitName("WordProcessorModelManagerSettingsUnit")]
	public partial class TWordProcessorModelManagerSettings:
		IDisposable
	{
		#region Nested types
		// End of nested types declaration
		#endregion

		#region Internal fields
		internal Borland.Vcl.TStringList FTextLogo;
		/// <summary>
		/// The five string list fields are created in the constructor and freed by Dispose;
		/// whichever list a field holds when Dispose runs is the one freed, including a list
		/// assigned through a property setter.
		/// </summary>
		internal Borland.Vcl.TStringList FPageNumber;
		internal Borland.Vcl.TStringList FTitle;
		internal Borland.Vcl.TStringList FGraphicLogoFooter;
		internal Borland.Vcl.TStringList FGraphicLogoHeader;
		/// <summary>
		/// The constructor never sets this, so it stays null until DefaultSavePath is assigned.
		/// </summary>
		internal string FDefaultSavePath;
		/// <summary>
		/// Starts true, set by the constructor.
		/// </summary>
		internal bool FRunCompiler;
		/// <summary>
		/// Each callback field holds at most one delegate, the last one given to its event's add
		/// accessor; null makes the matching Do* method use its default.
		/// </summary>
		internal TSetAnythingChanged FOnSetAnythingChanged;
		/// <summary>
		/// The constructor does not set this, so it keeps the enum's default value until
		/// HighEditUsage is assigned.
		/// </summary>
		internal WordProcessorTypes.THighEditUsage FHighEditUsage;
		internal TOnModelCreated FOnModelCreated;
		internal TOnModelDeleted FOnModelDeleted;
		internal TOnReadExtendedData FOnReadExtendedData;
		internal TOnOkToWrite FOnOkToWrite;
		internal TOnCheckCompilationNeeded FOnCheckCompilationNeeded;
		internal TOnSetDoNotCompile FOnSetDoNotCompile;
		internal TOnGetDoNotCompile FOnGetDoNotCompile;
		/// <summary>
		/// Set by Dispose so that a later call skips freeing the lists a second time.
		/// </summary>
		protected internal bool Disposed_;
		// End of internal fields
		#endregion

		#region Internal methods
		public TWordProcessorModelManagerSettings()
			: base()
		{
			{
				// Text logo defaults are one XML-style element per line: OnFirstPage,
				// OnRestOfPages, Position, Alignment and TabPos, then four empty Rows elements
				// numbered 0 to 3.
				FTextLogo = new Borland.Vcl.TStringList();
				FTextLogo.Add("<OnFirstPage>1</OnFirstPage>");
				FTextLogo.Add("<OnRestOfPages>0</OnRestOfPages>");
				FTextLogo.Add("<Position>0</Position>");
				FTextLogo.Add("<Alignment>1</Alignment>");
				FTextLogo.Add("<TabPos>160</TabPos>");
				FTextLogo.Add("<Rows Nr=\"0\"></Rows>");
				FTextLogo.Add("<Rows Nr=\"1\"></Rows>");
				FTextLogo.Add("<Rows Nr=\"2\"></Rows>");
				FTextLogo.Add("<Rows Nr=\"3\"></Rows>");
				// Page number defaults use the same one-element-per-line form and end with a
				// Format element that is stored as the literal text shown.
				FPageNumber = new Borland.Vcl.TStringList();
				FPageNumber.Add("<UsePageNo>1</UsePageNo>");
				FPageNumber.Add("<FirstPage>1</FirstPage>");
				FPageNumber.Add("<OnFirstPage>0</OnFirstPage>");
				FPageNumber.Add("<Position>0</Position>");
				FPageNumber.Add("<Alignment>1</Alignment>");
				FPageNumber.Add("<TabPos>160</TabPos>");
				FPageNumber.Add("<Format>#(%)</Format>");
				// Title and both graphic logo lists start empty, holding no lines until filled.
				FTitle = new Borland.Vcl.TStringList();
				FGraphicLogoHeader = new Borland.Vcl.TStringList();
				FGraphicLogoFooter = new Borland.Vcl.TStringList();
				FRunCompiler = true;
			}
		}

		public virtual void Dispose()
		{
			// The guard makes Dispose idempotent: a second call frees nothing and leaves Disposed_
			// true.
			if ( ! this.Disposed_ )
			{
				FGraphicLogoFooter.Free();
				FGraphicLogoHeader.Free();
				FTitle.Free();
				FPageNumber.Free();
				FTextLogo.Free();
				this.Disposed_ = true;
			} // if
		}

		/// <summary>
		/// Forwards both arguments to the OnSetAnythingChanged handler; with no handler attached
		/// the call does nothing.
		/// </summary>
		public void DoSetAnythingChanged([In] WordProcessorModelUnit.TWordProcessorModel Model, [In] bool Value)
		{
			if ( FOnSetAnythingChanged != null )
			{
				FOnSetAnythingChanged(Model, Value);
			}
		}

		/// <summary>
		/// Notifies the single attached handler, if any, of the model passed in; otherwise nothing
		/// happens.
		/// </summary>
		public void DoOnModelCreated(WordProcessorModelUnit.TWordProcessorModel aModel)
		{
			if ( FOnModelCreated != null )
			{
				FOnModelCreated(aModel);
			}
		}

		/// <summary>
		/// Passes the two integer identifiers on unchanged; with no handler the call has no effect.
		/// </summary>
		public void DoOnModelDeleted(int StorageUnitId, int Identifier)
		{
			if ( FOnModelDeleted != null )
			{
				FOnModelDeleted(StorageUnitId, Identifier);
			}
		}

		/// <summary>
		/// Returns the handler's result, and the handler may also change SeVersion through the ref
		/// parameter; with no handler it returns true and leaves SeVersion as the caller passed it.
		/// </summary>
		public bool DoOnReadExtendedData(WordProcessorModelUnit.TWordProcessorModel aModel, Borland.Vcl.TStream S, ref ushort SeVersion)
		{
			bool Result;
			if ( FOnReadExtendedData != null )
			{
				Result = FOnReadExtendedData(aModel, S, ref SeVersion);
			}
			else
			{
				Result = true;
			}
			return Result;
		}

		/// <summary>
		/// With no handler, writing is allowed: the result defaults to true.
		/// </summary>
		public bool DoOnOkToWrite(WordProcessorModelUnit.TWordProcessorModel aModel)
		{
			bool Result;
			if ( FOnOkToWrite != null )
			{
				Result = FOnOkToWrite(aModel);
			}
			else
			{
				Result = true;
			} // if
			return Result;
		}

		/// <summary>
		/// Defaults to true when no handler is set. Unlike the other Do* methods, it calls the
		/// delegate fetched through the synchronized getter, so that fetch takes the instance's
		/// lock.
		/// </summary>
		public bool DoOnCheckCompilationNeeded(WordProcessorModelUnit.TWordProcessorModel aModel)
		{
			bool Result;
			if ( FOnCheckCompilationNeeded != null )
			{
				Result = get_OnCheckCompilationNeeded()(aModel);
			}
			else
			{
				Result = true;
			} // if
			return Result;
		}

		public void DoOnSetDoNotCompile(WordProcessorModelUnit.TWordProcessorModel aModel, [In] bool aValue)
		{
			if ( FOnSetDoNotCompile != null )
			{
				FOnSetDoNotCompile(aModel, aValue);
			} // if
		}

		/// <summary>
		/// Defaults to false when no handler is set, the opposite of the other boolean Do* methods.
		/// </summary>
		public bool DoOnGetDoNotCompile(WordProcessorModelUnit.TWordProcessorModel aModel)
		{
			bool Result;
			if ( FOnGetDoNotCompile != null )
			{
				Result = FOnGetDoNotCompile(aModel);
			}
			else
			{
				Result = false;
			} // if
			return Result;
		}
		// End of internal methods
		#endregion

		#region Published properties
		[Browsable(false)]
		public Borland.Vcl.TStringList TextLogo
		{
			get
			{
				return FTextLogo;
			}
			// Stores the given list itself, so the caller's list becomes the one Dispose later
			// frees.
			set
			{
				FTextLogo = value;
			}
		}

		[Browsable(false)]
		public Borland.Vcl.TStringList PageNumber
		{
			get
			{
				return FPageNumber;
			}
			set
			{
				FPageNumber = value;
			}
		}

		[Browsable(false)]
		public Borland.Vcl.TStringList Title
		{
			get
			{
				return FTitle;
			}
			set
			{
				FTitle = value;
			}
		}

		[Browsable(false)]
		public Borland.Vcl.TStringList GraphicLogoFooter
		{
			get
			{
				return FGraphicLogoFooter;
			}
			set
			{
				FGraphicLogoFooter = value;
			}
		}

		[Browsable(false)]
		public Borland.Vcl.TStringList GraphicLogoHeader
		{
			get
			{
				return FGraphicLogoHeader;
			}
			set
			{
				FGraphicLogoHeader = value;
			}
		}

		[Browsable(false)]
		public string DefaultSavePath
		{
			get
			{
				return FDefaultSavePath;
			}
			// Any string, including null, is stored as given.
			set
			{
				FDefaultSavePath = value;
			}
		}

		[Browsable(false)]
		public bool RunCompiler
		{
			get
			{
				return FRunCompiler;
			}
			set
			{
				FRunCompiler = value;
			}
		}
		/// <summary>
		/// Getter and setter are marked Synchronized, so for instance methods they run under this
		/// object's monitor, as do the add and remove accessors below.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TSetAnythingChanged get_OnSetAnythingChanged()
		{
			return FOnSetAnythingChanged;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnSetAnythingChanged(TSetAnythingChanged Value)
		{
			FOnSetAnythingChanged = Value;
		}
		[Browsable(false)]
		public event TSetAnythingChanged OnSetAnythingChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Add overwrites the stored delegate instead of combining with it, so only the
				// most recently added handler is ever called.
				set_OnSetAnythingChanged(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Delegate.Remove takes the given delegate out of the stored one: if it was the
				// stored handler the field becomes null and DoSetAnythingChanged stops calling
				// anything; if it is not stored, the field is left unchanged.
				set_OnSetAnythingChanged((TSetAnythingChanged) System.Delegate.Remove(get_OnSetAnythingChanged(), value));
			}
		}
		[Browsable(false)]
		public WordProcessorTypes.THighEditUsage HighEditUsage
		{
			get
			{
				return FHighEditUsage;
			}
			set
			{
				FHighEditUsage = value;
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnModelCreated get_OnModelCreated()
		{
			return FOnModelCreated;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnModelCreated(TOnModelCreated Value)
		{
			FOnModelCreated = Value;
		}
		[Browsable(false)]
		public event TOnModelCreated OnModelCreated
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Same single-handler pattern as OnSetAnythingChanged: adding a second handler
				// replaces the first.
				set_OnModelCreated(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing the attached handler sets the field to null, so DoOnModelCreated then
				// does nothing.
				set_OnModelCreated((TOnModelCreated) System.Delegate.Remove(get_OnModelCreated(), value));
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnModelDeleted get_OnModelDeleted()
		{
			return FOnModelDeleted;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnModelDeleted(TOnModelDeleted Value)
		{
			FOnModelDeleted = Value;
		}
		[Browsable(false)]
		public event TOnModelDeleted OnModelDeleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Overwrites any handler already attached for model deletion.
				set_OnModelDeleted(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnModelDeleted((TOnModelDeleted) System.Delegate.Remove(get_OnModelDeleted(), value));
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnReadExtendedData get_OnReadExtendedData()
		{
			return FOnReadExtendedData;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnReadExtendedData(TOnReadExtendedData Value)
		{
			FOnReadExtendedData = Value;
		}
		[Browsable(false)]
		public event TOnReadExtendedData OnReadExtendedData
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Overwrites the stored reader; DoOnReadExtendedData then returns this handler's
				// result instead of true.
				set_OnReadExtendedData(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnReadExtendedData((TOnReadExtendedData) System.Delegate.Remove(get_OnReadExtendedData(), value));
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnOkToWrite get_OnOkToWrite()
		{
			return FOnOkToWrite;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnOkToWrite(TOnOkToWrite Value)
		{
			FOnOkToWrite = Value;
		}
		[Browsable(false)]
		public event TOnOkToWrite OnOkToWrite
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Attaching a handler replaces the default true answer of DoOnOkToWrite with the
				// handler's own.
				set_OnOkToWrite(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnOkToWrite((TOnOkToWrite) System.Delegate.Remove(get_OnOkToWrite(), value));
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnCheckCompilationNeeded get_OnCheckCompilationNeeded()
		{
			return FOnCheckCompilationNeeded;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnCheckCompilationNeeded(TOnCheckCompilationNeeded Value)
		{
			FOnCheckCompilationNeeded = Value;
		}
		[Browsable(false)]
		public event TOnCheckCompilationNeeded OnCheckCompilationNeeded
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Replaces any earlier handler; DoOnCheckCompilationNeeded reads it back through
				// get_OnCheckCompilationNeeded.
				set_OnCheckCompilationNeeded(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnCheckCompilationNeeded((TOnCheckCompilationNeeded) System.Delegate.Remove(get_OnCheckCompilationNeeded(), value));
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnSetDoNotCompile get_OnSetDoNotCompile()
		{
			return FOnSetDoNotCompile;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnSetDoNotCompile(TOnSetDoNotCompile Value)
		{
			FOnSetDoNotCompile = Value;
		}
		[Browsable(false)]
		public event TOnSetDoNotCompile OnSetDoNotCompile
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Overwrites the stored handler; with none, DoOnSetDoNotCompile ignores its
				// arguments.
				set_OnSetDoNotCompile(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnSetDoNotCompile((TOnSetDoNotCompile) System.Delegate.Remove(get_OnSetDoNotCompile(), value));
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnGetDoNotCompile get_OnGetDoNotCompile()
		{
			return FOnGetDoNotCompile;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetDoNotCompile(TOnGetDoNotCompile Value)
		{
			FOnGetDoNotCompile = Value;
		}
		[Browsable(false)]
		public event TOnGetDoNotCompile OnGetDoNotCompile
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Replaces any earlier handler; once it is removed DoOnGetDoNotCompile falls back
				// to false.
				set_OnGetDoNotCompile(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnGetDoNotCompile((TOnGetDoNotCompile) System.Delegate.Remove(get_OnGetDoNotCompile(), value));
			}
		}
		// End of published properties
		#endregion

		#region Nested type TObjectHelper
		public void Free()
		{
			// Free and the members below forward to TObjectHelper, passing this instance or the
			// given Self and returning its result unchanged.
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// These static members take the object as an explicit Self argument instead of using this,
		/// and the attribute marks them with the fastcall implementation flag.
		/// </summary>
		[TMethod(TMethodImplementationFlags.__fastcall)]
		public static string ClassName(TWordProcessorModelManagerSettings.u Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(TMethodImplementationFlags.__fastcall)]
		public static bool ClassNameIs(TWordProcessorModelManagerSettings.u Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(TMethodImplementationFlags.__fastcall)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TWordProcessorModelManagerSettings.u Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(TMethodImplementationFlags.__fastcall)]
		public static System.Type ClassInfo(TWordProcessorModelManagerSettings.u Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(TMethodImplementationFlags.__fastcall)]
		public static bool InheritsFrom(TWordProcessorModelManagerSettings.u Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(TMethodImplementationFlags.__fastcall)]
		public static MemberInfo MethodAddress(TWordProcessorModelManagerSettings.u Self, [In] string AName)
		{
			// Looks up a member by name through TObjectHelper and returns it as reflection
			// MemberInfo.
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(TMethodImplementationFlags.__fastcall)]
		public static string MethodName(TWordProcessorModelManagerSettings.u Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			// Returns whatever TObjectHelper finds for the named field, typed only as object.
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			// Message is passed by reference, so TObjectHelper may replace the caller's object.
			TObjectHelper.Dispatch(this, ref Message);
		}
		// End of nested type: TObjectHelper
		#endregion

	}
	// End of class TWordProcessorModelManagerSettings

}
// End of namespace WordProcessorModelManagerSettingsUnit
