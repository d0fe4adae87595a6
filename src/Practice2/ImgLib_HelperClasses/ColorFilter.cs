/*
 * Recolors a locked bitmap in place. ColorRize copies the pixel bytes out of unmanaged memory,
 * rebuilds each pixel from the fixed hue and saturation plus that pixel's own brightness shifted
 * by Luminosity, then copies the bytes back. HSL2RGB2 does the HSL-to-RGB step, with Hue_2_RGB
 * giving each channel. RGB holds the byte offsets of the channels within a pixel.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace _ralroRo
{
	internal class ColorFilter
	{
		#region 颜色调整
		/// <summary>
		/// 调整图片颜色
		/// </summary>
		/// <param name="imageData"></param>
		/// <param name="H">色相</param>
		/// <param name="S">饱和度</param>
		/// <param name="Luminosity">亮度</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ColorRize(BitmapData imageData, float H, float S, float Luminosity)
		{
			// Bytes per pixel come from bits per pixel, so 24bpp gives 3 and 32bpp gives 4. The R,
			// G and B offsets need at least three bytes per pixel.
			int pixelSize = Image.GetPixelFormatSize(imageData.PixelFormat) / 8;
			byte[] bytes = new byte[imageData.Stride * imageData.Height];
			Marshal.Copy(imageData.Scan0, bytes, 0, bytes.Length);
			// Each row covers only Width*pixelSize bytes from its Stride start, so the padding at
			// the end of a row is never treated as a pixel.
			for (int y = 0; y < imageData.Height; y++)
				for (int i = y * imageData.Stride; i < y * imageData.Stride + imageData.Width * pixelSize; i += pixelSize)
				{
					RGB rgb = new RGB(bytes[i + RGB.R], bytes[i + RGB.G], bytes[i + RGB.B]);
					// GetBrightness is in 0..1, so the shifted value is clamped back into range.
					// For example, 0.8 + 0.3 becomes 1.0.
					double luminance = Clamp(rgb.Color.GetBrightness() + Luminosity, 0, 1);
					// Casting H to int truncates fractional degrees, so 120.7 becomes 120.
					HSL2RGB2((int)H, S, luminance, ref bytes[i + RGB.R], ref bytes[i + RGB.G], ref bytes[i + RGB.B]);
				}
			// The whole buffer is written back, including the padding bytes, which are unchanged.
			Marshal.Copy(bytes, 0, imageData.Scan0, bytes.Length);
		}
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double Clamp(double x, double min, double max)
		{
				// If min is greater than max, the result is min.
				return Math.Max(min, Math.Min(max, x));}

		#region HSL-RGB & RGB-HSL
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void HSL2RGB2(int hue, double saturation, double luminance, ref byte r, ref byte g, ref byte b)
		{
			// v2 is the highest channel value and v1 the lowest. For L=0.25 and S=0.5, v2 = 0.375
			// and v1 = 0.125.
			double v2 = luminance < 0.5 ? luminance * (1 + saturation) : luminance + saturation - saturation * luminance;
			double v1 = 2 * luminance - v2, h = hue / 360.0;
			// Red's hue is offset by +1/3 and blue's by -1/3. The byte cast truncates, so
			// 255*0.375 = 95.625 gives 95.
			r = (byte)(255 * Hue_2_RGB(v1, v2, h + 1.0 / 3));
			g = (byte)(255 * Hue_2_RGB(v1, v2, h));
			b = (byte)(255 * Hue_2_RGB(v1, v2, h - 1.0 / 3));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double Hue_2_RGB(double v1, double v2, double vH)
		{
			// Wraps the hue into 0..1 once, which covers the ±1/3 channel offsets.
			if (vH < 0) vH += 1;
			if (vH > 1) vH -= 1;
			// The channel rises over the first sixth, stays at v2 until one half, falls until two
			// thirds, then stays at v1. For vH=0.5833 it returns v1+(v2-v1)*0.5.
			if (6 * vH < 1) return v1 + (v2 - v1) * 6 * vH;
			if (2 * vH < 1) return v2;
			if (3 * vH < 2) return v1 + (v2 - v1) * (2.0 / 3 - vH) * 6;
				return v1;}

		/// <summary>
		/// R, G and B are byte offsets inside one pixel, with blue first.
		/// </summary>
		public class RGB
		{
			//RGB
			public const short R = 2;
			public const short G = 1;
			public const short B = 0;
			public byte Red;
			public byte Green;
			public byte Blue;
			public Color Color
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
				// Always opaque, and the setter drops alpha.
				return Color.FromArgb(Red, Green, Blue);}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set{ Red = value.R; Green = value.G; Blue = value.B; }
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RGB()
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RGB(byte red, byte green, byte blue)
			{
				Red = red; Green = green; Blue = blue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RGB(Color color)
			{
				Color = color;
			}

		}
		#endregion--颜色转换
	}
}
