/*
 * Nested class z drives usage tracking. Tracking decides whether tracking is on, using stored
 * settings and, when needed, a confirmation dialog. Add writes one event to a tracking XML file,
 * but only when tracking is on. Because Add calls Tracking(false) first, the first recorded action
 * can be what opens the dialog. Both methods go through the shared TTrackingManager.FInstance,
 * which Init fills, so Init must run before either of them.
 */
using System;
using Borland.Delphi.System;
using Borland.Delphi;
using System.Runtime.InteropServices.Expando;
using Borland.Delphi.Classes;
using Borland.Delphi.SysUtils;
using Borland.Vcl;
using TrackingXml;
using CYVEVIASettingsUnit;
using TrackingConfirmationFormUnit;
namespace TrackingManagerUnit
{
	[TUnitName("TrackingManagerUnit")]
	public abstract partial class TTrackingManager {
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class z : Borland.Delphi.__na21253d601aa31a4612b438b {
			public z() {
				FInstanceTypeHandle = typeof(TTrackingManager).TypeHandle;
			}
			static z() {
				bk = new TTrackingManager.z();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( TTrackingManager ).TypeHandle );
			}
			/// <summary>
			/// Tracking shows the dialog for whatever this returns, so an override can supply a
			/// different confirmation form.
			/// </summary>
			protected internal virtual TTrackingConfirmationForm.y GetConfirmationFormClass() {
				return TTrackingConfirmationForm.y.bj;
			}
			public virtual void Init() {
				TTrackingManager.FInstance = (TTrackingManager)Create();
			}
			public virtual void Add(string AModule, string AAction, string ADetails) {
				const ushort fmOpenReadWrite = 2;
				TTrackingEventXml e;
				TFileStream @as;
				TTrackingXml bw;
				string bx, by;
				char bz  = default(char);
				if (Tracking(false) && !TTrackingManager.IsPaused(this)) {
					bw = new TTrackingXml(null);
					try {
						bw.System = TTrackingManager.FInstance.GetSystemName();
						e = bw.Add();
						e.Timestamp = Borland.Vcl.Units.SysUtils.Now();
						e.Module = AModule;
						e.Action = AAction;
						e.Details = ADetails;
						bx = TTrackingManager.FInstance.GetTempFile();
						// An empty temp path skips writing entirely. Any exception raised while
						// creating folders or writing the file is caught and dropped, so Add still
						// returns normally.
						if (!string.IsNullOrEmpty(bx)) {
							try {
								Borland.Vcl.Units.SysUtils.ForceDirectories(Borland.Vcl.Units.SysUtils.ExtractFilePath(bx));
								// A new file receives the whole document. An existing file
								// receives only the new event, spliced in just before its final
								// tag.
								if (!Borland.Vcl.Units.SysUtils.FileExists(bx)) {
									bw.SaveToFile(bx);
								}
								else {
									@as = new TFileStream(bx, fmOpenReadWrite);
									try {
										@as.Seek(0L, TSeekOrigin.soEnd);
										// Walks back from the end one byte at a time. Each Read
										// moves forward by one, so two backward seeks reach the
										// previous byte. On a match only the Read is undone, which
										// leaves Position on the last '<'.
										while (@as.Position > 0) {
											@as.Read(ref bz, 1);
											@as.Seek(-1L, TSeekOrigin.soCurrent);
											if (bz == '<') {
												break;
											}
											@as.Seek(-1L, TSeekOrigin.soCurrent);
										}
										by = e.Xml;
										// Keeps the closing text from the found '<' on, writes the
										// event there and puts the closing text back after it.
										long bp = @as.Position;
										string bt = "";
										while (@as.Position < @as.Size) {
											@as.Read(ref bz, 1);
											bt = bt + bz;
										}
										@as.Seek(bp, TSeekOrigin.soBeginning);
										byte[] bb = System.Text.Encoding.UTF8.GetBytes(by + bt);
										@as.Write(bb, bb.Length);
									}
									finally {
										@as.Free();
									}
								}
							}
							catch (System.Exception) {
							}
						}
					}
					finally {
						bw.Free();
					}
				}
			}
			public virtual bool Tracking([System.Runtime.InteropServices.DefaultParameterValue(false)] bool ForceDialog) {
				TMEPSettings e = TMEPSettings.GetInstance();
				bool @as = TTrackingManager.IsTrackingEnabled(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(TTrackingManager.FInstance) as TTrackingManager.z);
				// The dialog opens when forced, or when all of these hold: the manager does not
				// skip tracking, tracking is off, 'Dont Show' is unset and the stored 'Next Date'
				// is before today. The default 'Next Date' of 0 lies before any current date, so a
				// fresh setup asks.
				if (ForceDialog || !TTrackingManager.FInstance.SkipTracking() && !@as && !e.ReadBool("Usage Tracking", "Dont Show", false, false) && (Borland.Delphi.TDateTime)e.ReadFloat("Usage Tracking", "Next Date", 0d, false) < Borland.Vcl.Units.SysUtils.Date()) {
					bool bw = false;
					@as = TTrackingConfirmationForm.ShowDlg((Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(TTrackingManager.FInstance) as TTrackingManager.z).GetConfirmationFormClass(), ref bw);
					TTrackingManager.SetTrackingEnabled(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(TTrackingManager.FInstance) as TTrackingManager.z, @as);
					if (!@as) {
						// Declining postpones the next prompt. If declined on day D, D+30 is
						// stored, and since the check needs 'Next Date' to be below today, the
						// dialog returns on day D+31. Accepting stores 0.
						e.WriteFloat("Usage Tracking", "Next Date", Borland.Vcl.Units.SysUtils.Date() + 30, false);
					}
					else {
						e.WriteFloat("Usage Tracking", "Next Date", 0d, false);
					}
					e.WriteBool("Usage Tracking", "Dont Show", bw, false);
				}
				return @as;
			}
			public virtual Object __n44d8890f883820620ec58307() {
				return null;
			}
		}
	}
}
