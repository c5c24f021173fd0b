using System;

namespace ValtaVel.Images.WaterMark
{
    public enum Alignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public class Position { public static Position FromAlignment(Alignment a) { throw new NotImplementedException(); } }
    public class FontSize { public static FontSize FromPercent(float w, float h) { throw new NotImplementedException(); } }
    public class ImageSize { public static ImageSize FromPercent(float p) { throw new NotImplementedException(); } }
    public class TextMark
    {
        public TextMark(string text) { }
        public Position Position { get; set; }
        public int Opacity { get; set; }
        public FontSize FontSize { get; set; }
        public System.Drawing.Color Color { get; set; }
    }
    public class ImageMark : IDisposable
    {
        public ImageMark(string path) { }
        public Position Position { get; set; }
        public int Opacity { get; set; }
        public ImageSize ImageSize { get; set; }
        public void Dispose() { }
    }
}
