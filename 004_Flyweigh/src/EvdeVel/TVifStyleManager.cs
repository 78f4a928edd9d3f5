/*
 * Holds the single style manager that decides which visual style object controls paint with.
 * GetInstance creates it lazily in the shared EvdeVel.Units.EvdeVel.Instance field, and its
 * constructor immediately selects the Windows theme mode. Selecting a mode walks a fallback chain,
 * Windows theme to modern to classic, driven by theme services and screen color depth.
 * SetVisualStyle frees the previous style before storing the new one. ColorMap and FieldLook are
 * read from whichever style is current.
 */
namespace EvdeVel {
	using Borland.Delphi;
	using Borland.Vcl;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Reflection;
	using CYVEVIAUiUtilsUnit;

	[TUnitName("EvdeVel")]
	public partial class TVifStyleManager : System.IDisposable
	{
		internal TVIFFieldStyle FFieldStyle;
		/// <summary>
		/// Owned by the manager: each replaced style is freed in SetVisualStyle, and the last one
		/// in Dispose.
		/// </summary>
		internal BelvaLin.TVifBaseVisualStyle FVisualStyle;
		/// <summary>
		/// Records the mode that was asked for, not the style actually obtained after any fallback.
		/// </summary>
		internal TVIFVisualStyle FVisualStyleMode;
		protected internal bool Disposed_;
		internal BelvaLin.TVifBaseColorMap GetColorMap()
		{
			return this.FVisualStyle.ColorMap;
		}

		internal BelvaLin.TVifFieldLook GetFieldLook()
		{
			return this.FVisualStyle.FieldLook;
		}

		/// <summary>
		/// The requested mode is stored even when a fallback style was chosen, so ThemeChanged can
		/// retry it later. A value outside the three cases changes no style but is still stored.
		/// Every call builds a new style object, even for the mode already in use.
		/// </summary>
		internal void SetVisualStyleMode(TVIFVisualStyle VisualStyleMode)
		{
			switch(VisualStyleMode) {
				case TVIFVisualStyle.vvsClassic:
					this.ChangeToClassicVisualStyle();
					break;
				case TVIFVisualStyle.vvsModern:
					this.ChangeToModernVisualStyle();
					break;
				case TVIFVisualStyle.vvsWindowsTheme:
					this.ChangeToWidowsThemeVisualStyle();
					break;
			}
			this.FVisualStyleMode = VisualStyleMode;
		}

		internal void ChangeToClassicVisualStyle()
		{
			this.SetVisualStyle(new BelvaLin.TVifClassicVisualStyle());
		}

		internal void ChangeToModernVisualStyle()
		{
			if(TMEPUiUtils.IsScreenMoreThan256Color()) {
				this.SetVisualStyle(new BelvaLin.TVifModernVisualStyle());
			}
			else {
				this.ChangeToClassicVisualStyle();
			}
		}

		/// <summary>
		/// Needs themes both available and enabled, plus a screen with more than 256 colors.
		/// Otherwise it falls back to the modern style, which itself falls back to classic. Every
		/// path therefore ends with some style set.
		/// </summary>
		internal void ChangeToWidowsThemeVisualStyle()
		{
			if(Borland.Vcl.Units.Themes.ThemeServices().ThemesAvailable && Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled && TMEPUiUtils.IsScreenMoreThan256Color()) {
				this.SetVisualStyle(new BelvaLin.TVifWindowsThemeVisualStyle());
			}
			else {
				this.ChangeToModernVisualStyle();
			}
		}

		internal void SetVisualStyle(BelvaLin.TVifBaseVisualStyle VisualStyle)
		{
			this.FVisualStyle?.Free(); // Free on nil does nothing (the first style)
			this.FVisualStyle = VisualStyle;
		}

		/// <summary>
		/// Starting in Windows theme mode ensures FVisualStyle is set before ColorMap or FieldLook
		/// can be read.
		/// </summary>
		protected internal TVifStyleManager()
		{
			this.SetVisualStyleMode(TVIFVisualStyle.vvsWindowsTheme);
			this.FFieldStyle = TVIFFieldStyle.vfsNormal;
		}

		public virtual void Dispose()
		{
			if(this.Disposed_) {
				return;
			}
			this.FVisualStyle.Free();
			this.Disposed_ = true;
		}

		[TMethod(4)]
		public static TVifStyleManager GetInstance(MetaClass Self)
		{
			// Created on the first call and reused afterwards; the Self metaclass argument is not
			// read.
			if(EvdeVel.Units.EvdeVel.Instance == null) {
				EvdeVel.Units.EvdeVel.Instance = new TVifStyleManager();
			}
			return EvdeVel.Units.EvdeVel.Instance;
		}

		/// <summary>
		/// Re-applies the stored mode, so after a theme or color-depth change a fallback style can
		/// be replaced by the requested one, or the reverse.
		/// </summary>
		public void ThemeChanged()
		{
			this.SetVisualStyleMode(this.FVisualStyleMode);
		}

		[Browsable(false)]
		public BelvaLin.TVifBaseColorMap ColorMap {
			get {
				return this.GetColorMap();
			}
		}

		[Browsable(false)]
		public BelvaLin.TVifFieldLook FieldLook {
			get {
				return this.GetFieldLook();
			}
		}

		[Browsable(false)]
		public TVIFFieldStyle FieldStyle {
			get {
				return this.FFieldStyle;
			}
			set {
				this.FFieldStyle = value;
			}
		}

		[Browsable(false)]
		public BelvaLin.TVifBaseVisualStyle VisualStyle {
			get {
				return this.FVisualStyle;
			}
			set {
				this.SetVisualStyle(value);
			}
		}

		[Browsable(false)]
		public TVIFVisualStyle VisualStyleMode {
			get {
				return this.FVisualStyleMode;
			}
			set {
				this.SetVisualStyleMode(value);
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4)]
		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
