/*
 * Option holders for DotImage watermarks. Position turns an alignment into a top-left point,
 * FontSize and ImageSize give the share of the image a mark may fill, and the two mark classes
 * carry text or a loaded image with an opacity. ImageMark owns its image until Dispose.
 */
using System;
using System.Drawing;

namespace ValtaVel.Images.WaterMark
{
    /// <summary>
    /// 水印在图片上的对齐方式。
    /// </summary>
    public enum Alignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    /// <summary>
    /// 水印位置。
    /// </summary>
    public class Position
    {
        private Alignment _alignment;

        public static Position FromAlignment(Alignment alignment)
        {
            return new Position { _alignment = alignment };
        }

        /// <summary>
        /// 水印左上角：按对齐方式放在图片内，离边缘留短边的 2%。
        /// </summary>
        internal Point Locate(Size canvas, Size mark)
        {
            // The margin is a fiftieth of the shorter side: 800x600 gives 12.
            int margin = Math.Min(canvas.Width, canvas.Height) / 50;
            // The enum is a 3x3 grid in row order, so BottomRight (8) is column 2, row 2.
            int col = (int)_alignment % 3, row = (int)_alignment / 3;
            int x = col == 0 ? margin : col == 1 ? (canvas.Width - mark.Width) / 2 : canvas.Width - mark.Width - margin;
            // Placing a 100x50 mark at BottomRight on 800x600 gives (688, 538); nothing clamps, so
            // a mark larger than the canvas gets negative coordinates.
            int y = row == 0 ? margin : row == 1 ? (canvas.Height - mark.Height) / 2 : canvas.Height - mark.Height - margin;
            return new Point(x, y);
        }
    }

    /// <summary>
    /// 文字大小：文字最多占图片宽、高的比例。
    /// </summary>
    public class FontSize
    {
        /// <summary>
        /// These are used as fractions: 0.5 lets the text fill half the width.
        /// </summary>
        internal float Width;
        internal float Height;

        public static FontSize FromPercent(float width, float height)
        {
            return new FontSize { Width = width, Height = height };
        }
    }

    /// <summary>
    /// 水印图大小：等比缩放到最多占图片宽、高的比例。
    /// </summary>
    public class ImageSize
    {
        internal float Percent;

        public static ImageSize FromPercent(float percent)
        {
            return new ImageSize { Percent = percent };
        }
    }

    /// <summary>
    /// 文字水印。Opacity 为 0-100。
    /// </summary>
    public class TextMark
    {
        public TextMark(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
        public Position Position { get; set; }
        public int Opacity { get; set; }
        public FontSize FontSize { get; set; }
        public Color Color { get; set; }
    }

    /// <summary>
    /// 图片水印，读入指定路径的图片。Opacity 为 0-100。
    /// </summary>
    public class ImageMark : IDisposable
    {
        private Image _image;

        public ImageMark(string path)
        {
            // The file stays open until the image is disposed.
            _image = Image.FromFile(path);
        }

        public Position Position { get; set; }
        public int Opacity { get; set; }
        public ImageSize ImageSize { get; set; }

        internal Image Image
        {
            get
            {
                // After Dispose the field is null, so any use throws; calling Dispose again does
                // nothing.
                if (_image == null) throw new ObjectDisposedException("ImageMark");
                return _image;
            }
        }

        public void Dispose()
        {
            if (_image != null) _image.Dispose();
            _image = null;
        }
    }
}
