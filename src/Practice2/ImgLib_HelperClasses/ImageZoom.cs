/*
 * Scales images to fit inside a target size while keeping their aspect ratio. It can also centre
 * the scaled image on a canvas of exactly the target size, filled with a background color. Images
 * can be saved as JPEG, with or without a quality value, and a file's first two bytes can be
 * checked against fixed pairs. Path overloads load the file, call the Image overload, and dispose
 * the loaded image when it returns. Returned images are new bitmaps that the caller must dispose.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;

namespace _ralroRo
{
	public class ImageZoom
	{
		//获得无边缩略图
		#region 获得无边缩略图
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Image GetUnBackZoomImage(System.Drawing.Size imagesize,string ImgPath)
		{

using Image image = Image.FromFile(ImgPath);
// The result is a new Bitmap, so disposing the loaded image here leaves it usable.
return GetUnBackZoomImage(imagesize, image);
}


[MethodImpl(MethodImplOptions.NoInlining)]
public static Image GetUnBackZoomImage(System.Drawing.Size imagesize,Image Myimage)
{
// Taking the smaller axis ratio keeps both sides inside the box. For a 200x100 box and a 400x400
// source, min(0.5, 0.25) = 0.25, giving 100x100. Sources smaller than the box are enlarged.
double ratio = Math.Min((double)imagesize.Width / Myimage.Width, (double)imagesize.Height / Myimage.Height);
return new Bitmap(Myimage, (int)Math.Round(Myimage.Width * ratio), (int)Math.Round(Myimage.Height * ratio));
}
#endregion
//获得有白色边图片处理
#region 获得有白色边图片处理
[MethodImpl(MethodImplOptions.NoInlining)]
public static System.Drawing.Image GetHaveBackReduImage(System.Drawing.Size Mysize,System.Drawing.Image Myimage,System.Drawing.Color BackColor)
{

using Image zoom = GetUnBackZoomImage(Mysize, Myimage);
// Not disposed, because it is returned to the caller.
Bitmap back = new Bitmap(Mysize.Width, Mysize.Height);
using Graphics graphics = Graphics.FromImage(back);
graphics.Clear(BackColor);
// Integer division centres the image and drops any odd pixel. A 100x100 image on a 200x100 canvas
// lands at (50, 0).
graphics.DrawImage(zoom, (Mysize.Width - zoom.Width) / 2, (Mysize.Height - zoom.Height) / 2, zoom.Width, zoom.Height);
return back;
} //get have back

[MethodImpl(MethodImplOptions.NoInlining)]
public static Image GetHaveBackReduImage(System.Drawing.Size Mysize,string filepath,System.Drawing.Color BackColor)
{
using Image image = Image.FromFile(filepath);
return GetHaveBackReduImage(Mysize, image, BackColor);
} //get have back
#endregion

		/// <summary>
		/// Save the Image as Jpeg
		/// </summary>
		/// <param name="filepath">Need to save path</param>
		/// <param name="savingImage">Ready to Save Image</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SaveJpeg(string filepath, Image savingImage)
		{
			savingImage.Save(filepath, ImageFormat.Jpeg);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SaveJpeg(string filepath,Image savingImage,long imageQu)
		{
			using FileStream stream = File.Create(filepath);
			// File.Create overwrites an existing file, and the stream is closed after the save.
			SaveJpeg(stream, savingImage, imageQu);
		}

		//get thumbnail

		/// <summary>
		///  return Orginal thumbnail
		/// </summary>
		///
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Image GetOrigThumbImage(Image pageimage)
		{
			// The thumbnail is requested at the source's own size.
			return pageimage.GetThumbnailImage(pageimage.Width, pageimage.Height, null, IntPtr.Zero);
		}

		/// <summary>
		/// Save Jpeg to Stream
		/// </summary>
		/// <param name="filestream"></param>
		/// <param name="savingImage"></param>
		/// <param name="imageQu"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SaveJpeg(Stream filestream,Image savingImage,long imageQu)
		{
			// Array.Find returns null when no encoder has the JPEG MIME type.
			ImageCodecInfo jpeg = Array.Find(ImageCodecInfo.GetImageEncoders(), codec => codec.MimeType == "image/jpeg");
			EncoderParameters parameters = new EncoderParameters(1);
			// The quality value is passed as a long, as the Quality parameter expects.
			parameters.Param[0] = new EncoderParameter(Encoder.Quality, imageQu);
			savingImage.Save(filestream, jpeg, parameters);
		}
		


		/// <summary>
		/// 判断所上传的图像格式
		/// </summary>
		/// <param name="Revfile">所上传图像的路径</param>
		/// <returns>true为图像格式,false为非图像格式</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsPicture(string Revfile)
		{
			using FileStream stream = File.OpenRead(Revfile);
			byte[] head = new byte[2];
			// Returns false if fewer than two bytes could be read, for example from an empty file.
			// Otherwise the pair must match one of the four listed.
			return stream.Read(head, 0, 2) == 2 && (head[0], head[1]) is (255, 216) or (71, 73) or (66, 77) or (137, 80);
		}//-is picture
	}
}
