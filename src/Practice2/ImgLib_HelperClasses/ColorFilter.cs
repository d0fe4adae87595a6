using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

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
		{}
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double Clamp(double x, double min, double max)
		{
				return 0;}

		#region HSL-RGB & RGB-HSL
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void HSL2RGB2(int hue, double saturation, double luminance, ref byte r, ref byte g, ref byte b)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double Hue_2_RGB(double v1, double v2, double vH)
		{
				return 0;}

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
				return new Color();}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set{}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RGB()
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RGB(byte red, byte green, byte blue)
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RGB(Color color)
			{
			}

		}
		#endregion--颜色转换
	}
}
