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

return null;
}


[MethodImpl(MethodImplOptions.NoInlining)]
public static Image GetUnBackZoomImage(System.Drawing.Size imagesize,Image Myimage)
{
return null;
}
#endregion
//获得有白色边图片处理
#region 获得有白色边图片处理
[MethodImpl(MethodImplOptions.NoInlining)]
public static System.Drawing.Image GetHaveBackReduImage(System.Drawing.Size Mysize,System.Drawing.Image Myimage,System.Drawing.Color BackColor)
{

return null;
} //get have back

[MethodImpl(MethodImplOptions.NoInlining)]
public static Image GetHaveBackReduImage(System.Drawing.Size Mysize,string filepath,System.Drawing.Color BackColor)
{
return null;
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
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SaveJpeg(string filepath,Image savingImage,long imageQu)
		{
		}

		//get thumbnail

		/// <summary>
		///  return Orginal thumbnail
		/// </summary>
		///
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Image GetOrigThumbImage(Image pageimage)
		{
			return null;
		}

		/// <summary>
		/// Save Jpeg to Stream
		/// </summary>
		/// <param name="filestream"></param>
		/// <param name="savingImage"></param>
		/// <param name="imageQu"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SaveJpeg(Stream filestream,Image savingImage,long imageQu)
		{}
		


		/// <summary>
		/// 判断所上传的图像格式
		/// </summary>
		/// <param name="Revfile">所上传图像的路径</param>
		/// <returns>true为图像格式,false为非图像格式</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsPicture(string Revfile)
		{
			return true;
		}//-is picture
	}
}
