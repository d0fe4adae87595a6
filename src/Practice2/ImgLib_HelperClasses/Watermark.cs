using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

namespace _ralroRo
{
	public class Watermark
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CreateWatermark(string sourcePath, string watermarkPath, int width, int height, string outputPath)
		{
		}
	}
}
