/*
 * Loads a source image and a watermark image and copies the source into a new bitmap. It then
 * draws the watermark scaled to width×height in the bottom-right corner and saves the result as
 * JPEG.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

namespace _ralroRo
{
	public class Watermark
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CreateWatermark(string sourcePath, string watermarkPath, int width, int height, string outputPath)
		{
			using Image source = Image.FromFile(sourcePath), watermark = Image.FromFile(watermarkPath);
			using Bitmap picture = new Bitmap(source);
			using Graphics graphics = Graphics.FromImage(picture);
			graphics.DrawImage(watermark, picture.Width - width, picture.Height - height, width, height);
			picture.Save(outputPath, ImageFormat.Jpeg);
		}
	}
}
