using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace AccountRowManagerImagesUnit
{
    /// <summary>
    /// Handles the images, by adding them to an accumulated image list.
    /// </summary>
    public class TAccountRowManagerImages
    {
        /// <summary>
        /// Image ids paired with their bitmaps; the list owns the bitmaps and Done frees them. Init
        /// must run before any other member is used.
        /// </summary>
        internal static TStringList FImageList;
        /// <summary>
        /// Initializes the image list.
        /// </summary>
        internal static void Init()
        {
            FImageList = new TStringList();
        }


        internal static void Done()
        {
            if (FImageList != null)
            {
                // Each bitmap stored by AddImage is freed before the list itself.
                for (int i = 0; i < FImageList.Count; i++)
                    TObjectHelper.Free(FImageList.get_Objects(i));
                object imageList = FImageList;
                SysUtils.FreeAndNil(ref imageList);
                FImageList = imageList as TStringList;
            }
        }

        /// <summary>Determines whether a specified ImageId is already in list.</summary>
        /// <param name="ImageId">The image identifier.</param>
        /// <returns>
        ///   <b>true</b> if the image identifier is in the list; otherwise, <b>false</b>.
        /// </returns>
        public static bool IsImageAlreadyInList([In] string ImageId)
        {
            return (FImageList.IndexOf(ImageId) != -1);
        }

        /// <summary>
        /// Adds an image to the list, if the imageid is not already in the list; otherwise frees the image.
        /// </summary>
        public static void AddImage([In] string ImageId, TBitmap Image)
        {
            // Ownership of Image always passes to this class: it is kept when the id is new and
            // freed at once on a duplicate, so the caller must not use it afterwards.
            if (!IsImageAlreadyInList(ImageId))
                FImageList.AddObject(ImageId, Image);
            else
                Image.Free();
        }

        /// <summary>
        /// Updates the given imagelist with the new images and returns an index map to design time index values.
        /// </summary>
        public static TIndexMap UpdateImageList(TImageList ImageList)
        {
            // Each call adds every stored image to ImageList again, so calling twice on the same
            // list adds duplicates.
            TIndexMap result = new TIndexMap();
            for (int i = 0; i < FImageList.Count; i++)
            {
                var image = (TBitmap)FImageList.get_Objects(i);

                // Maps the id to the image's new position as text; for example, with 3 images
                // already in ImageList, the first stored id maps to "3".
                result.FMap.set_Values(FImageList.get_Strings(i), SysUtils.IntToStr(ImageList.AddMasked(image, image.TransparentColor)));
            }

            return result;
        }

        /// <summary>
        /// Index map object, for converting a image id to a index in the imagelist.
        /// </summary>
        public class TIndexMap : System.IDisposable
        {
            /// <summary>
            /// Maps image id to index as name=value text pairs.
            /// </summary>
            internal TStringList FMap;

            protected internal bool Disposed_;


            public TIndexMap()
            {
                FMap = new TStringList();
            }

            public virtual void Dispose()
            {
                if (!Disposed_)
                {
                    object map = FMap;
                    SysUtils.FreeAndNil(ref map);
                    FMap = map as TStringList;
                    Disposed_ = true;
                }
            }

            public int GetIndex([In] string ImageId, int DefaultIndex)
            {
                // Gives DefaultIndex for an unknown id or a value that is not a number.
                return SysUtils.StrToIntDef(FMap.get_Values(ImageId), DefaultIndex);
            }
        }
    }


    public class TAccountRowManagerImagesTest
    {
        /// <summary>
        /// Resets the image list.
        /// </summary>
        public static void ResetImageList()
        {
            // Frees all stored images before starting a fresh empty list.
            TAccountRowManagerImages.Done();
            TAccountRowManagerImages.Init();
        }
    }
}
