using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Borland.Vcl;
using IImageBuilderUnit;
namespace WeltaTix.Classes
{
    public class VectorImages : IImageBuilder
    {
        /// <summary>
        /// Generates an ImageList with Bitmaps depending on the Vector-Images located within "MvControls" folder.
        /// </summary>
        /// <param name="imageKeys">The keys describing the images we wish to put in our ImageList.</param>
        /// <param name="width">The width to set for the images inside the image list.</param>
        /// <param name="height">The height to set for the images inside the image list.</param>
        /// <param name="bkColor">The background color to set.</param>
        /// <param name="list">The TImageList that we wish to use.</param>
        public void BuildImageList(string[] imageKeys, int width, int height, Borland.Vcl.TColor bkColor, TImageList list)
        {
            // The list takes its image size from these two values, so every bitmap added below
            // must be rendered at the same width and height.
            list.Width = width;
            list.Height = height;

            // ColorToRGB turns a system color into its plain RGB value, so the byte split below
            // sees a real color.
            int translatedBkColor = Borland.Vcl.Units.Graphics.ColorToRGB(bkColor);

            //Kollar hex av färgen
            byte red;
            byte green;
            byte blue;

            // The RGB integer holds red in the low byte, green in the next byte and blue in the
            // third. For example 0x00336699 gives red 0x99, green 0x66 and blue 0x33.
            red = (byte)(translatedBkColor & 255);
            green = (byte)((translatedBkColor & 65280) >> 8);
            blue = (byte)((translatedBkColor & 16711680) >> 16);

            System.Windows.Media.SolidColorBrush bkColorBrush = new SolidColorBrush();
            // Alpha is forced to 255 so the rendered background is opaque, because the list is not
            // masked.
            bkColorBrush.Color = Color.FromArgb(255, red, green, blue);

            BuildImageList(imageKeys, width, height, bkColor, bkColorBrush, list);
        }

        /// <summary>
        /// Generates an ImageList with Bitmaps depending on the Vector-Images located within "MvControls" folder.
        /// </summary>
        /// <param name="imageKeys">The keys describing the images we wish to put in our ImageList.</param>
        /// <param name="width">The width to set for the images inside the image list.</param>
        /// <param name="height">The height to set for the images inside the image list.</param>
        /// <param name="bkColor">The background color to set.</param>
        /// <param name="list">The TImageList that we wish to use.</param>
        private void BuildImageList(string[] imageKeys, int width, int height, TColor bkColor, System.Windows.Media.Brush background, TImageList list)
        {        
            // With masking off, the bitmap's background color shows as it is instead of being
            // treated as transparent.
            list.Masked = false;

            for (int i = 0; i < imageKeys.Length; i++)
            {
                TMemoryStream stream = GenerateImage(width, height, background, imageKeys[i]);
                // GenerateImage returns null only if rendering fails before the stream is created,
                // and then the key is skipped.
                if (stream != null)
                {
                    try
                    {
                        TBitmap bitmap = new TBitmap();
                        try
                        {
                            bitmap.LoadFromStream(stream);
                            // list.Add copies the bitmap, so freeing it in the finally block
                            // leaves the entry in the list intact.
                            list.Add(bitmap, null);
                        }
                        finally
                        {
                            bitmap.Free();
                        }
                    }
                    finally
                    {
                        stream.Free();
                    }
                }
            }
        }

        /// <summary>
        /// Generates an Image by fetching images stored internally within "MvControls".
        /// </summary>
        /// <param name="x">Width of the image.</param>
        /// <param name="y">Height of the image.</param>
        /// <param name="background">Background color for the image.</param>
        /// <param name="key">Key used to fetch the image.</param>
        private TMemoryStream GenerateImage(int x, int y, System.Windows.Media.Brush background, string key)
        {
            TMemoryStream memoryStream = null;
            Canvas myCanvas = new Canvas();

            myCanvas.Background = background;
            myCanvas.Width = x;
            myCanvas.Height = y;

            // The key must name a Viewbox resource, otherwise FindResource or the cast throws. The
            // same resource instance is resized and reused on every call.
            Viewbox vw = (Viewbox)Application.Current.FindResource(key);
            vw.Width = x;
            vw.Height = y;
            myCanvas.Children.Add(vw);
            try
            {
                // Measure and Arrange must run before Render, otherwise the canvas has no layout
                // and renders empty.
                myCanvas.Measure(new Size(x, y));
                myCanvas.Arrange(new Rect(new Size(x, y)));

                RenderTargetBitmap renderTargetBitmap = new RenderTargetBitmap(x, y, 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
                renderTargetBitmap.Render(myCanvas);

                BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(renderTargetBitmap));
                memoryStream = new TMemoryStream();
                encoder.Save(memoryStream);

                // The stream is rewound so LoadFromStream reads the BMP from its start.
                memoryStream.Seek(0, TSeekOrigin.Begin);
            }
            finally
            {
                // The Viewbox is detached here so the shared resource can be added to another
                // canvas on the next call.
                myCanvas.Children.Clear();
            }

            return memoryStream;
        }
    }
}
