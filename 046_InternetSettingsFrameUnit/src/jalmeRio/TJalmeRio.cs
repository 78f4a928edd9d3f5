using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace jalmeRio
{
	/// <summary>
	/// Summary description for jalmeRio.
	/// </summary>
	[TUnitNameAttribute("jalmeRio")]
	public partial class TJalmeRio : System.ComponentModel.Component, IDisposable
	{
		// Constructor
		public TJalmeRio(System.ComponentModel.Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			fController = new THttpDownloadController();
			fUrl = SysUtils.EmptyStr;
			fLocalFilePath = SysUtils.EmptyStr;
		}
		// Getters / Setter
		internal UInt32 GetBytesRecived()
		{
			return fController.fBytesRecived;
		}
		[Browsable(true)]
		public UInt32 BytesRecived
		{
			get
			{	return GetBytesRecived();
			}
		}

		internal bool GetFinished()
		{
			return fController.fFinished;
		}
		[Browsable(true)]
		public bool DownloadFinished
		{
			get
			{	return GetFinished();
			}
		}

		[Browsable(true)]
		public string LocalFilePath
		{
			get
			{	return fLocalFilePath;
			}
			set
			{	fLocalFilePath = value;
			}
		}

		internal bool GetTerminated()
		{
			return fController.fTerminated;
		}
		[Browsable(true)]
		public bool Terminated
		{
			get
			{	return GetTerminated();
			}
		}

		[Browsable(true)]
		public UInt32 TotalBytes
		{
			get
			{	return GetTotalBytes();
			}
		}
		internal UInt32 GetTotalBytes()
		{
			return fController.fTotalBytes;
		}

		internal TJalmeRioProgressEvent GetOnProgress()
		{
			return fController.fOnProgress;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TJalmeRioProgressEvent get_OnProgress()
		{	return GetOnProgress();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnProgress(TJalmeRioProgressEvent Value)
		{
			SetOnProgress(Value);
		}

		public event TJalmeRioProgressEvent OnProgress
		{
			// Adding a handler replaces the previous one, since the controller holds a single
			// handler. Remove does nothing, so a handler stays until another is added.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{	set_OnProgress(value);
			}
			remove
			{
			}
		}

		internal void SetOnProgress(TJalmeRioProgressEvent Value)
		{
			fController.fOnProgress = Value;
			// Dispatch is enabled only while a handler is set; assigning null turns it off.
			fController.fDispatchToCaller = Value != null;
		}

		[Browsable(true)]
		public string Url
		{
			set
			{	SetUrl(value);
			}
			get
			{	return fUrl;
			}
		}

		internal void SetUrl(string Value) 
		{	// Restrict Syntax to allow only http:// at the moment.
			// Make String to Lower Case and look if http:// is at first pos.
			string lvUrl;
			lvUrl = SysUtils.LowerCase(Value);
			if (Borland.Delphi.Units.System.Pos("http://", lvUrl) == 1) 
			{	this.fUrl = Value;
			}
			else
			{	this.fUrl = "http://"+Value;
			}
		}

		// Methods
		internal void UpdateObservers()
		{	// Protect aginnst endless recusion, here should never exist on thread but the main.
			// This is also an replacement for OOP OBSERVER design paradigm.
			
			if (jalmeRio.Units.jalmeRio.IsUpdatingObservers != true) 
			{	jalmeRio.Units.jalmeRio.IsUpdatingObservers = true;
				// The flag is shared by all instances, so a notification raised while another is
				// running is dropped, not queued. The finally block clears it even if an observer
				// throws.
				try 
				{	int i;
					for (i=0; i<=jalmeRio.Units.jalmeRio.OBSERVERS_LIST.Count-1; i++)
						((IJalmeRioNotification) jalmeRio.Units.jalmeRio.OBSERVERS_LIST[i]).DownloadNotification(this);
				}
				finally 
				{	
					jalmeRio.Units.jalmeRio.IsUpdatingObservers = false;
				};
			};
		}

		public virtual void Dispose()
		{
			// The guard makes a repeated call do nothing, so the controller is never freed twice.
			if (Disposed_ == false)
			{	fController.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Returns 4 when the connection type is offline and 2 when the destination file already
		/// exists, and both skip the download. Returns 3 on an HTTP protocol error, 1 when
		/// terminated and 0 on success. Any other failure leaves 99.
		/// </summary>
		public byte DownloadFile()
		{	byte result;
			result = 99;
			// The offline check runs before the file check, so an offline call returns 4 even when
			// the file exists.
			if (InternetSettingsFrameUnit.TInternetSettingsFrame.GetConnectionType() ==
				InternetSettingsFrameUnit.TInternetConnectionType.ictNotConnected)
			{	result = 4;
			}
			else
			// If destination File does exist, nothing to do return 'FileExists.
			if (SysUtils.FileExists(fLocalFilePath))
			{	result = 2;
			}
			else
			{	UpdateObservers();
				// Observers are notified before the target file is created, and only on the
				// download path.
				Borland.Vcl.TFileStream lvStreamTarget;
				// 0xFFFF = fmCreate
				lvStreamTarget = new Borland.Vcl.TFileStream(fLocalFilePath, 0xFFFF);
				// The target is created before Get runs, so a failed or terminated download can
				// leave a file behind. A later call then returns 2.
				try
				{
					// Try to download here!
					this.fController.fHttp.Get(this.fUrl, lvStreamTarget);

					// Terminated is tested before success, so a cancelled download returns 1 even
					// though the file exists.
					if (fController.fTerminated == true)
						result = 1;
					else if (SysUtils.FileExists(fLocalFilePath))
						result = 0;
				}
				catch (Exception e1)
				{	
					// Check for http exception to return meaningfull return values.
					if (e1 is IdHTTP.EIdHTTPProtocolException)
						result = 3;
					// ShowMessage the realy unknown exception.
					else if (CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.DebugActive == true)
					{	
						// Don't lokalize this debug message.
						Dialogs.ShowMessage("TJalmeRio debugmessage: "+e1.Message);
					}
				}
				finally 
				{	lvStreamTarget.Free();
				}
			};
			// 99 stays when Get returned without termination but the file is no longer there, or
			// on a non-protocol exception.
			return result;
		}

		public void Terminate()
		{
			this.fController.Terminate();
		}

		public int GetFileSize()
		{
			// Uses Url, not the field directly, and sends a HEAD request only. A protocol error
			// from Head reaches the caller.
			this.fController.fHttp.Head(Url);
			int result;
			// The content length is cast to int, so a length above int.MaxValue does not fit the
			// result.
			result = (int) this.fController.fHttp.Response.ContentLength;
			return result;
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class f : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public f()
			{	FInstanceTypeHandle = typeof(TJalmeRio).TypeHandle;
			}

			/// <summary>
			/// Creating the class record runs the TJalmeRio class constructor, which ties
			/// registration to the first use of this nested class.
			/// </summary>
			static f()
			{
				x = new TJalmeRio.f();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TJalmeRio).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{	return new TJalmeRio(AOwner);
			}

			protected internal virtual void UpdateRegistry(bool Register, string ClassID, string ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		}
		
		// NOTE: For observer pattern use global OBSERVER_LIST to avoid memory leaks.
		// Do not need to Free this list, SYSTEM_UNIT will do.
		// The Self parameter is not needed, cause its an global list
		// and not il each component.
		// ## This is realy wrong, but the only solution I got atm for the observer pattern ##
		/// <summary>
		/// For observer pattern, notify observers, when some thinks changed inside an jalmeRio global.
		/// </summary>
		[TMethodAttribute(4u)]
		public static void AddObserver(f Self, IJalmeRioNotification Observer)
		{
			// The list is global, so an observer added once is told about every TJalmeRio download.
			// Adding it twice means it is notified twice.
			jalmeRio.Units.jalmeRio.OBSERVERS_LIST.Add(Observer);
		}
		/// <summary>
		/// For observer pattern, notify observers, when some thinks changed inside an jalmeRio global.
		/// </summary>
		[TMethodAttribute(4u)]
		public static void RemoveObserver(f Self, IJalmeRioNotification Observer)
		{
			// Only the first matching entry is removed.
			jalmeRio.Units.jalmeRio.OBSERVERS_LIST.Remove(Observer);
		}
	}
}
