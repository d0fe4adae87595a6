/*
 * Command-line demo: if args[0] is a picture, writes a 160x160 zoom, a white-padded reduction at
 * quality 90, a thumbnail and a copy watermarked with the args[1] image into folder args[2].
 */
#:project src/Practice2/ImgLib_HelperClasses
using System.Drawing;
using _ralroRo;

string photo = args[0], output = args[2] + "/";
bool isPicture = ImageZoom.IsPicture(photo);
Console.WriteLine($"{photo} is a picture: {isPicture}");
if (!isPicture) return;
Directory.CreateDirectory(output);
Size size = new Size(160, 160);
ImageZoom.SaveJpeg(output + "zoom.jpg", ImageZoom.GetUnBackZoomImage(size, photo));
ImageZoom.SaveJpeg(output + "back.jpg", ImageZoom.GetHaveBackReduImage(size, photo, Color.White), 90);
ImageZoom.SaveJpeg(output + "thumb.jpg", ImageZoom.GetOrigThumbImage(Image.FromFile(photo)));
Watermark.CreateWatermark(photo, args[1], 40, 40, output + "marked.jpg");
