using System;
using System.ComponentModel;
using Borland.Vcl;
using System.Windows.Forms;

using Vcl = Borland.Vcl;
using ComponentModel = System.ComponentModel;
using WindowsForms = System.Windows.Forms;
using Borland.Vcl.Units;
using System.Reflection;

namespace DgdWinFormContainer.Units
{
    /// <summary> This is an example on how to display a .NET form (or Control) within the VCL framework </summary>
    /// 
    /// <remarks> This is an example on how to display a Winforms Control (UserControl) 
    /// within the VCL framework </remarks>
    public sealed class DgdWinFormContainer
    {
        /// <summary>
        /// Add a .NET Control to an arbitrary VCL WinControl with the given coordinates
        /// </summary>
        /// 
        /// <returns>
        /// The created TDgdWinFormContainer
        /// </returns>
        /// 
        /// <param name = "Owner">
        /// The .NET component Owner of this created instance
        /// </param>
        /// 
        /// <param name = "Ctrl">
        /// The .NET Control to add
        /// </param>
        /// 
        /// <param name = "AParent">
        /// The VCL parent of this control
        /// </param>
        /// 
        /// <param name = "X">
        /// The X coordinate
        /// </param>
        /// 
        /// <param name = "Y">
        /// The Y coordinate
        /// </param>
        public static TDgdWinFormContainer AddWinFormsControl(
            System.ComponentModel.Component Owner, System.Windows.Forms.Control Ctrl, Borland.Vcl.TWinControl AParent, int X, int Y )
        {
            // Parent is set before position, so Left and Top are relative to AParent's client
            // area.
            TDgdWinFormContainer result = new TDgdWinFormContainer( Owner );
            result.Parent = AParent;
            result.Left = X;
            result.Top = Y;
            // The control is assigned last, after the container is placed, then Invalidate
            // requests a repaint of the new content.
            result.Control = Ctrl;
            result.Invalidate();
            return result;
        }
        
        /// <summary>
        /// Add a .Net Control on a WinControl with the given coord handled by Parent and Left, Top
        /// </summary>
        public static TDgdWinFormContainer AddWinFormsControlAndParent( Borland.Vcl.TWinControl Parent, 
            System.Windows.Forms.Control Ctrl, int X, int Y )
        {
            // The VCL parent also acts as owner, so the container's lifetime follows the parent's.
            TDgdWinFormContainer result = new TDgdWinFormContainer(Parent);
            result.Parent = Parent;
            result.Left = X;
            result.Top = Y;
            result.Control = Ctrl;
            result.Invalidate();
            return result;
        }

        /// <summary> Synopsis: Create a New Dgd WinForms Container Control. </summary>
        ///
        /// <param name = "Owner"> The component owner </param>
        /// 
        /// <param name = "CtrlType"> The type of the control to create </param>
        /// 
        /// <param name = "Params"> parameters to pass to the constructor </param>
        /// 
        /// <param name = "AParent"> Parent VCL Winform Control </param>
        /// 
        /// <param name = "X"> X Coordinate </param>
        /// 
        /// <param name = "Y"> Y Coordinate </param>
        /// 
        /// <returns>
        /// The created TDgdWinFormContainer
        /// </returns>
        public static TDgdWinFormContainer NewWinFormsControl(ComponentModel::Component Owner, System.Type CtrlType, 
            Object[] Params, Vcl::TWinControl AParent, int X, int Y)
        {
            // test for nil dynamic array
            if (Params != null)
            {
                // duplicates the dynamic array
                Params = (object[])Params.Clone();
            }

            int I = 0;
            // A null Params is treated as an empty argument list, which selects the parameterless
            // constructor.
            int Cnt = Params != null ? Params.Length : 0;
            System.Type[] ParamType = new System.Type[Cnt];

            // pull out the sigature from the constructor
            for (int i = 0, n = (Params != null ? Params.Length : 0) - 1; i <= n; i += 1)
            {
                // Each argument's runtime type forms the signature, so a null element here throws,
                // and a derived-type argument only matches a constructor declared with that exact
                // type.
                ParamType[I] = Params[I].GetType();
                I++;
            }

            // grab the Control constructor, subject to the types of params passed in.
            ConstructorInfo CtrlTypeInfo = CtrlType.GetConstructor(ParamType);
            // No constructor matches the argument types, so the call fails with the type name in
            // the message rather than a null reference later.
            if ( CtrlTypeInfo == null )
            {
                var exceptionPrefix = Borland.Vcl.Units.RTLConsts.
                    SNoConstructorFound;

                // The prefix is a format string whose placeholder takes the control type's name.
                throw new System.Exception( Borland.Vcl.Units.SysUtils.Format( 
                    exceptionPrefix,  new Object[] {
					CtrlType.ToString()
				}));
            }

            // If the constructed object is not a WinForms Control, the cast yields null and the
            // container gets no control.
            return AddWinFormsControl(Owner,
                CtrlTypeInfo.Invoke( Params ) as WindowsForms::Control,
                AParent, X, Y);
        }
    }
}
