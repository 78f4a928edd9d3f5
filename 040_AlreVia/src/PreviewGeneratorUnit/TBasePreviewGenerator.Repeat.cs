/*
 * Gives the abstract preview generator, which implements IPageRenderer and IDisposable, a
 * parameterless constructor that derived classes can chain to implicitly.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Delphi.Forms;
using Borland.Delphi.Classes;
using ReportTypesUnit;

namespace PreviewGeneratorUnit
{
    public abstract partial class TBasePreviewGenerator : IPageRenderer, IDisposable
    {
        public TBasePreviewGenerator () : base()
        {
        }
    }
}
