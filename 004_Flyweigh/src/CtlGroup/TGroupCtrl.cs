/*
 * Keeps a group's descriptive data in five string lists plus an identifier string, all shown as
 * browsable properties. The constructor creates the lists and Destroy frees them. Every setter and
 * Assign therefore copy contents into the existing lists rather than swapping references, so each
 * list keeps one owner. Fields stays sorted, so AddField inserts in order and RemoveField looks
 * idents up there, while GetDelfProperties hands three of the lists to a caller by reference.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;


namespace CtlGroup
{
	[TUnitNameAttribute("CtlGroup")]
	public partial class TGroupCtrl : TControl
	{
		/// <summary>
		/// Each list is created in the constructor and freed in Destroy, and the property setters
		/// keep the same instance.
		/// </summary>
		internal TStringList FComment;
		internal TStringList FFields;
		internal TStringList FHandler;
		internal TStringList FAttributes;
		internal string FIdent;
		internal TStringList FRestrictions;
		/// <summary>
		/// Copies Value's lines and objects into the existing list through Assign, so the caller
		/// keeps ownership of Value; the other list setters below work the same way.
		/// </summary>
		internal void SetComment([In] TStringList Value)
		{
			this.FComment.Assign(Value);
		}
		internal void SetFields([In] TStringList Value)
		{
			this.FFields.Assign(Value);
		}
		internal void SetHandler([In] TStringList Value)
		{
			this.FHandler.Assign(Value);
		}
		internal void SetAttributes([In] TStringList Value)
		{
			this.FAttributes.Assign(Value);
		}
		internal void SetRestrictions([In] TStringList Value)
		{
			this.FRestrictions.Assign(Value);
		}
		/// <summary>
		/// Copies each list's contents and the Ident string from another TGroupCtrl; any other
		/// source goes to the base Assign, and Tag, position and size are not copied here.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TGroupCtrl)
			{
				this.FComment.Assign(((TGroupCtrl)Source).Comment);
				this.FFields.Assign(((TGroupCtrl)Source).Fields);
				this.FHandler.Assign(((TGroupCtrl)Source).Handler);
				this.FAttributes.Assign(((TGroupCtrl)Source).Attributes);
				this.FIdent = ((TGroupCtrl)Source).Ident;
				this.FRestrictions.Assign(((TGroupCtrl)Source).Restrictions);
			}
			else
			{
				base.Assign(Source);
			}
		}
		/// <summary>
		/// Tag starts at 19, and Fields is made sorted before anything is added, so every AddField
		/// inserts in sorted order.
		/// </summary>
		public TGroupCtrl(Component AnOwner) : base(AnOwner)
		{
			base.Tag = 19;
			this.FComment = new TStringList();
			this.FFields = new TStringList();
			this.FHandler = new TStringList();
			this.FAttributes = new TStringList();
			this.FRestrictions = new TStringList();
			this.FFields.Sorted = true;
		}
		/// <summary>
		/// Disposed_ guards the body, so a second call does nothing; the lists are freed before
		/// base.Destroy runs.
		/// </summary>
		public override void Destroy()
		{
			if (!base.Disposed_)
			{
				this.FComment.Free();
				this.FFields.Free();
				this.FAttributes.Free();
				this.FHandler.Free();
				this.FRestrictions.Free();
				base.Destroy();
				base.Disposed_ = true;
			}
		}
		/// <summary>
		/// Stores the component as the object paired with AnIdent; because Fields is sorted, the
		/// list's Duplicates setting decides what a repeated ident does.
		/// </summary>
		public void AddField([In] string AnIdent, [In] Component AField)
		{
			this.FFields.AddObject(AnIdent, AField);
		}
		/// <summary>
		/// Clears DelfPropList, then adds Handler, Attributes and Comment in that order, each
		/// paired with this control's own list. Destroy frees those lists, so the caller must not
		/// free them.
		/// </summary>
		public void GetDelfProperties([In] TStringList DelfPropList)
		{
			DelfPropList.Clear();
			DelfPropList.AddObject("Handler", this.Handler);
			DelfPropList.AddObject("Attributes", this.Attributes);
			DelfPropList.AddObject("Comment", this.FComment);
		}
		/// <summary>
		/// A missing ident gives index -1 and nothing changes; at most one entry is deleted per
		/// call.
		/// </summary>
		public void RemoveField([In] string AnIdent)
		{
			int index = this.FFields.IndexOf(AnIdent);
			if (index > -1)
			{
				this.FFields.Delete(index);
			}
		}
		public string GetIdent()
		{
			return this.FIdent;
		}
		[Browsable(true)]
		public TStringList Comment
		{
			get
			{
				return this.FComment;
			}
			set
			{
				this.SetComment(value);
			}
		}
		[Browsable(true)]
		public TStringList Fields
		{
			get
			{
				return this.FFields;
			}
			set
			{
				this.SetFields(value);
			}
		}
		[Browsable(true)]
		public TStringList Handler
		{
			get
			{
				return this.FHandler;
			}
			set
			{
				this.SetHandler(value);
			}
		}
		[Browsable(true)]
		public TStringList Attributes
		{
			get
			{
				return this.FAttributes;
			}
			set
			{
				this.SetAttributes(value);
			}
		}
		[Browsable(true)]
		public string Ident
		{
			get
			{
				return this.FIdent;
			}
			set
			{
				this.FIdent = value;
			}
		}
		[Browsable(true)]
		public TStringList Restrictions
		{
			get
			{
				return this.FRestrictions;
			}
			set
			{
				this.SetRestrictions(value);
			}
		}
		/// <summary>
		/// Convert.ToInt32 turns the variant into the base integer Tag, so the string "7" stores 7
		/// and a value it cannot convert throws instead of being stored.
		/// </summary>
		[Browsable(true)]
		[Variant()]
		public object Tag
		{
			[return: Variant()]
			get
			{
				return base.Tag;
			}
			[param: Variant()]
			set
			{
				base.Tag = global::System.Convert.ToInt32(value);
			}
		}
		/// <summary>
		/// Height, Left, Top and Width pass straight through to the base control; DefaultValue(0)
		/// marks 0 as their default for designers.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(0)]
		public int Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				base.Height = value;
			}
		}
		[Browsable(true)]
		[DefaultValue(0)]
		public int Left
		{
			get
			{
				return base.Left;
			}
			set
			{
				base.Left = value;
			}
		}
		[Browsable(true)]
		[DefaultValue(0)]
		public int Top
		{
			get
			{
				return base.Top;
			}
			set
			{
				base.Top = value;
			}
		}
		[Browsable(true)]
		[DefaultValue(0)]
		public int Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				base.Width = value;
			}
		}
		/// <summary>
		/// Runs the CtlGroup unit's class constructor first, so its initialization is finished
		/// before any TGroupCtrl member is used.
		/// </summary>
		static TGroupCtrl()
		{
			RuntimeHelpers.RunClassConstructor(typeof(CtlGroup.Units.CtlGroup).TypeHandle);
		}
	}
}
