/*
 * xUnit tests that build small bitmaps in memory or in a temporary folder and check the pixels,
 * sizes and formats that ColorFilter, ImageZoom and Watermark produce.
 */
using System.Drawing;
using System.Drawing.Imaging;
using _ralroRo;
using Xunit;

public class ImgLibTests
{
	/// <summary>
	/// Each test gets its own instance, so each test writes into a fresh temporary directory.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory().FullName + "/";

	static Bitmap Filled(int width, int height, Color color)
	{
		Bitmap bitmap = new Bitmap(width, height);
		Graphics.FromImage(bitmap).Clear(color);
		return bitmap;
	}

	[Fact]
	public void ColorRizeTintsGreyAndClampsWhite()
	{
		Bitmap bitmap = new Bitmap(2, 2, PixelFormat.Format24bppRgb);
		// Index i maps to (i % 2, i / 2), so only (0, 0) is white and the other three pixels are
		// gray.
		for (int i = 0; i < 4; i++)
			bitmap.SetPixel(i % 2, i / 2, i == 0 ? Color.White : Color.Gray);
		BitmapData data = bitmap.LockBits(new Rectangle(0, 0, 2, 2), ImageLockMode.ReadWrite, bitmap.PixelFormat);
		new ColorFilter().ColorRize(data, 240, 1, 0.2f);
		bitmap.UnlockBits(data);
		Color tinted = bitmap.GetPixel(1, 1);
		Assert.Equal(240, tinted.GetHue(), 0);
		Assert.Equal(0.7, tinted.GetBrightness(), 0.01);
		Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
	}

	[Theory]
	[InlineData(0, 0, 0.5, 127, 127, 127)]
	[InlineData(270, 1, 0.25, 63, 0, 127)]
	[InlineData(90, 1, 0.75, 191, 255, 127)]
	public void HSL2RGB2(int hue, double saturation, double luminance, int red, int green, int blue)
	{
		byte r = 0, g = 0, b = 0;
		ColorFilter.HSL2RGB2(hue, saturation, luminance, ref r, ref g, ref b);
		// The ±1 tolerance accepts either rounding or truncation of the channel values.
		Assert.Equal(new[] { red, green, blue }, new int[] { r, g, b }, (x, y) => Math.Abs(x - y) <= 1);
	}

	[Fact]
	public void Thumbnails()
	{
		Bitmap red = Filled(200, 100, Color.Red);
		red.Save(folder + "r");
		// 200x100 scaled to fit 50x50 uses a factor of 0.25, giving 50x25 with no padding.
		Assert.Equal(new Size(50, 25), ImageZoom.GetUnBackZoomImage(new Size(50, 50), folder + "r").Size);
		Bitmap padded = (Bitmap)ImageZoom.GetHaveBackReduImage(new Size(50, 50), red, Color.Blue);
		Assert.Equal(new Size(50, 50), padded.Size);
		// The blue corner shows the padding color, and the red centre shows the scaled image.
		Assert.Equal(Color.Blue.ToArgb(), padded.GetPixel(0, 0).ToArgb());
		Assert.Equal(Color.Red.ToArgb(), padded.GetPixel(25, 25).ToArgb());
		Assert.Equal(new Size(30, 20), ImageZoom.GetOrigThumbImage(new Bitmap(30, 20)).Size);
	}

	[Fact]
	public void SaveJpeg()
	{
		Bitmap noise = new Bitmap(64, 64);
		// Random pixels barely compress, so the file size tracks the JPEG quality setting.
		for (int i = 0; i < 4096; i++)
			noise.SetPixel(i % 64, i / 64, Color.FromArgb(Random.Shared.Next()));
		MemoryStream low = new MemoryStream(), high = new MemoryStream();
		ImageZoom.SaveJpeg(low, noise, 10);
		ImageZoom.SaveJpeg(high, noise, 90);
		Assert.True(low.Length < high.Length);
		ImageZoom.SaveJpeg(folder + "q", noise, 50);
		ImageZoom.SaveJpeg(folder + "d", noise);
		Assert.Equal(ImageFormat.Jpeg, Image.FromFile(folder + "q").RawFormat);
		Assert.Equal(ImageFormat.Jpeg, Image.FromFile(folder + "d").RawFormat);
	}

	[Fact]
	public void IsPictureAndWatermark()
	{
		Filled(100, 100, Color.White).Save(folder + "s");
		Filled(5, 5, Color.Black).Save(folder + "m");
		Assert.True(ImageZoom.IsPicture(folder + "s"));
		// The test assembly's own DLL serves as a file that is not an image.
		Assert.False(ImageZoom.IsPicture(typeof(ImgLibTests).Assembly.Location));
		Watermark.CreateWatermark(folder + "s", folder + "m", 20, 20, folder + "o");
		Bitmap marked = new Bitmap(folder + "o");
		// The dark mark is expected near the bottom-right corner, while the top-left stays white.
		Assert.True(marked.GetPixel(95, 95).R < 40);
		Assert.True(marked.GetPixel(5, 5).R > 215);
	}
}
