/*
 * Loads an image from the start of a stream into a white-backed 24-bit bitmap through Load. It
 * then either draws a text or image watermark on it and writes JPEG to an output stream, or scales
 * it into a new white bitmap saved as a JPEG file. Watermarks are sized against the loaded bitmap
 * and placed by the mark's Position.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using ValtaVel.Images.WaterMark;

namespace ValtaVel.Images
{
    /// <summary>
    /// 缩略图模式：AutoCut 截取中央部分铺满，AutoFill 整图居中其余填白，ForceZoom 拉伸，
    /// OnlyWidth/OnlyHeight 只定宽/高，另一边等比。
    /// </summary>
    public enum ThumbnailMode { AutoCut, AutoFill, ForceZoom, OnlyWidth, OnlyHeight }

    /// <summary>
    /// 图片处理：水印与缩略图，结果均为 JPEG。输入流从头读起。
    /// </summary>
    public class DotImage
    {
        public void AddWaterMark(Stream input, Stream output, TextMark mark)
        {
            using (Bitmap bmp = Load(input))
            using (Graphics g = Graphics.FromImage(bmp))
            using (FontFamily family = new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif))
            {
                // Text is measured at a 100-pixel probe size and then scaled to fit both limits:
                // 800x600 with FontSize 0.5 by 0.1 and text measuring 400x115 gives factors 1 and
                // about 0.52, so em becomes about 52.
                float em = 100;
                using (Font probe = new Font(family, em, GraphicsUnit.Pixel))
                {
                    SizeF size = g.MeasureString(mark.Text, probe);
                    em *= Math.Min(bmp.Width * mark.FontSize.Width / size.Width, bmp.Height * mark.FontSize.Height / size.Height);
                }
                // The 1-pixel floor keeps the Font size positive for tiny images or long text.
                using (Font font = new Font(family, Math.Max(em, 1), GraphicsUnit.Pixel))
                using (Brush brush = new SolidBrush(Color.FromArgb(mark.Opacity * 255 / 100, mark.Color)))
                {
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    Point at = mark.Position.Locate(bmp.Size, Size.Ceiling(g.MeasureString(mark.Text, font)));
                    g.DrawString(mark.Text, font, brush, at);
                }
                bmp.Save(output, ImageFormat.Jpeg);
            }
        }

        public void AddWaterMark(Stream input, Stream output, ImageMark mark)
        {
            using (Bitmap bmp = Load(input))
            using (Graphics g = Graphics.FromImage(bmp))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                Image image = mark.Image;
                // A null ImageSize keeps the mark's own size; otherwise the smaller factor wins
                // and may enlarge: a 100x100 mark on 1000x500 at 0.2 gives min(2, 1) = 1.
                float scale = mark.ImageSize == null ? 1 : Math.Min(bmp.Width * mark.ImageSize.Percent / image.Width, bmp.Height * mark.ImageSize.Percent / image.Height);
                Size size = new Size(Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
                // Matrix33 scales alpha, so Opacity 40 draws the mark at 40% of its alpha.
                attributes.SetColorMatrix(new ColorMatrix { Matrix33 = mark.Opacity / 100f });
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, new Rectangle(mark.Position.Locate(bmp.Size, size), size), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                bmp.Save(output, ImageFormat.Jpeg);
            }
        }

        public void CreateThumbnailImage(Stream input, string path, int width, int height, ThumbnailMode mode)
        {
            using (Bitmap src = Load(input))
            {
                int sw = src.Width, sh = src.Height;
                Rectangle from = new Rectangle(0, 0, sw, sh);
                // OnlyWidth ignores the given height: 1600x1200 at width 400 gives 300.
                if (mode == ThumbnailMode.OnlyWidth) height = Math.Max(1, sh * width / sw);
                if (mode == ThumbnailMode.OnlyHeight) width = Math.Max(1, sw * height / sh);
                Rectangle to = new Rectangle(0, 0, width, height);
                // The aspect ratios are cross-multiplied in long so large sizes cannot overflow;
                // 1600x900 into 200x200 counts as wider.
                bool wider = (long)sw * height > (long)sh * width;
                if (mode == ThumbnailMode.AutoCut)
                {
                    // AutoCut crops the centred part of the source with the target's aspect:
                    // 1600x900 into 200x200 takes Rectangle(350, 0, 900, 900).
                    from = wider ? new Rectangle((sw - sh * width / height) / 2, 0, sh * width / height, sh)
                                 : new Rectangle(0, (sh - sw * height / width) / 2, sw, sw * height / width);
                }
                else if (mode == ThumbnailMode.AutoFill)
                {
                    // AutoFill fits the whole source and centres it over white: 1600x900 into
                    // 200x200 draws at Rectangle(0, 44, 200, 112). ForceZoom changes neither
                    // rectangle, so it stretches.
                    to = wider ? new Rectangle(0, (height - sh * width / sw) / 2, width, sh * width / sw)
                               : new Rectangle((width - sw * height / sh) / 2, 0, sw * height / sh, height);
                }
                using (Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(src, to, from, GraphicsUnit.Pixel);
                    bmp.Save(path, ImageFormat.Jpeg);
                }
            }
        }

        /// <summary>
        /// 从头读入图片，画到白底的 24 位位图上（索引色、透明的图也可再画）。
        /// </summary>
        private static Bitmap Load(Stream input)
        {
            if (input.CanSeek) input.Position = 0;
            using (Image image = Image.FromStream(input))
            {
                // The copy lets the decoded Image, which needs its stream, be disposed before
                // returning.
                Bitmap bmp = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
                }
                return bmp;
            }
        }
    }
}
