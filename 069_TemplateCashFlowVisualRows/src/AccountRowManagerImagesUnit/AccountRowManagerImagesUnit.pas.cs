/*
 * Declares TAccountRowManagerImagesTest and TIndexMap, a disposable class nested in
 * TAccountRowManagerImages; neither adds members.
 */
using System;
using Borland.Vcl;
namespace AccountRowManagerImagesUnit
{

  public partial class TAccountRowManagerImages
  {

    public partial class TIndexMap : IDisposable
    {
    }
  }

  public class TAccountRowManagerImagesTest
  {
  }
}
