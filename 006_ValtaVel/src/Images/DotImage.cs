using System;
using System.IO;
using ValtaVel.Images.WaterMark;

namespace ValtaVel.Images
{
    public enum ThumbnailMode { AutoCut, AutoFill, ForceZoom, OnlyWidth, OnlyHeight }

    public class DotImage
    {
        public void AddWaterMark(Stream input, Stream output, TextMark mark) { throw new NotImplementedException(); }
        public void AddWaterMark(Stream input, Stream output, ImageMark mark) { throw new NotImplementedException(); }
        public void CreateThumbnailImage(Stream input, string path, int width, int height, ThumbnailMode mode) { throw new NotImplementedException(); }
    }
}
