/*
 * Posts files to the site's Upload.aspx as hand-built multipart bodies, then checks both its
 * answer lines and the files it leaves under the site's upload folder. Upload writes each file as
 * its own part and splits the answer into one result|path line per file. Saved turns the path
 * after | into a file path under SitePath/upload. Image checks sample single pixels with Near
 * instead of comparing bytes, since JPEG decoding shifts colours slightly.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Xunit;

namespace ZenlaLia.Tests
{
    [Collection("Site")]
    public class UploadTests
    {
        private readonly SiteFixture _site;
        public UploadTests(SiteFixture site) { _site = site; }

        /// <summary>Posts files to Upload.aspx as multipart/form-data, one field each; the "result|saved path" lines it answers.</summary>
        private string[] Upload(string query, params (string fileName, byte[] content)[] files)
        {
            // A random 32-hex-digit boundary is very unlikely to occur inside any posted file's
            // bytes.
            string boundary = Guid.NewGuid().ToString("N");
            var request = (HttpWebRequest)WebRequest.Create(_site.Url + "Upload.aspx?" + query);
            request.Method = "POST";
            request.Timeout = 180000;
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            // Each file becomes three pieces: a header naming the field file0, file1 and so on
            // with the given file name, then the raw bytes, then a closing CRLF. No per-part
            // Content-Type is sent.
            var parts = files.SelectMany((f, i) => new[] { Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"file" + i + "\"; filename=\"" + f.fileName + "\"\r\n\r\n"), f.content, Encoding.UTF8.GetBytes("\r\n") });
            byte[] tail = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");
            using (var body = request.GetRequestStream())
                foreach (byte[] part in parts.Concat(new[] { tail })) body.Write(part, 0, part.Length);
            // RemoveEmptyEntries drops any empty piece, such as the one after a final newline, so
            // each remaining entry is one answered file.
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private string Saved(string line)
        {
            // Only the text after the first | is used. For example, 1|file/a/b.txt becomes
            // SitePath/upload/file/a/b.txt.
            return Path.Combine(_site.SitePath, "upload", line.Substring(line.IndexOf('|') + 1));
        }

        private static bool Near(Color a, Color b)
        {
            // Each channel must differ by less than 25. For example, red 0x20+24 still matches
            // #2040C0, while 0x20+25 does not.
            return Math.Abs(a.R - b.R) < 25 && Math.Abs(a.G - b.G) < 25 && Math.Abs(a.B - b.B) < 25;
        }

        [Theory]
        [InlineData("Hex", "[0-9a-f]{1,8}")]
        [InlineData("Guid", "[0-9a-f]{8}(-[0-9a-f]{4}){3}-[0-9a-f]{12}")]
        [InlineData("Date", @"\d{21}")]
        [InlineData("Custom", "Upload")]
        public void TextFile_IsSavedInTodaysUploadFolder_NamedAsItsSaveNameGives(string saveName, string name)
        {
            byte[] text = Encoding.UTF8.GetBytes("notes " + saveName);
            // Single() requires exactly one answer line for the one posted file.
            string line = Upload("mode=file&name=" + saveName, ("notes.txt", text)).Single();
            // The path must start with file/ and today's date as yyyy/MM/dd. The name then takes
            // the form the name= setting gives, such as 21 digits for Date or the fixed text
            // Upload for Custom, and the .txt extension follows.
            Assert.Matches("^1\\|file/" + DateTime.Today.ToString("yyyy'/'MM'/'dd") + "/" + name + "\\.txt$", line);
            // The stored bytes must equal the posted ones.
            Assert.Equal(text, File.ReadAllBytes(Saved(line)));
        }

        /// <summary>
        /// A 400x200 blue JPEG: the marks (45% gray text, 45% black mark.png) tint the bottom right;
        /// thumbnails of 100x100 take each mode's size, AutoFill with white bands above and below.
        /// </summary>
        [Theory]
        [InlineData("text", 400, 200, "#2040C0", "#4B5DA3")]
        [InlineData("image", 400, 200, "#2040C0", "#12236A")]
        [InlineData("AutoCut", 100, 100, "#2040C0", null)]
        [InlineData("AutoFill", 100, 100, "#FFFFFF", null)]
        [InlineData("ForceZoom", 100, 100, "#2040C0", null)]
        [InlineData("OnlyWidth", 100, 50, "#2040C0", null)]
        [InlineData("OnlyHeight", 200, 100, "#2040C0", null)]
        public void Jpeg_IsSavedWithItsWatermark_OrAsThumbnailInTheSizeItsModeGives(string mode, int width, int height, string top, string mark)
        {
            Color blue = ColorTranslator.FromHtml("#2040C0");
            // Two in one post: the second is marked as the first was.
            string[] lines = Upload("mode=" + mode + "&w=100&h=100", ("photo.jpg", Jpeg(blue)), ("photo2.jpg", Jpeg(blue)));
            Assert.All(lines, line => Assert.StartsWith("1|image/", line));
            // Only the second file of the post is opened. Disposing the Bitmap releases the saved
            // file.
            using (var saved = new Bitmap(Saved(lines.Last())))
            {
                // With w=h=100, OnlyWidth scales 400x200 to width 100 and so height 50. OnlyHeight
                // scales to height 100 and so width 200. The watermark modes keep 400x200.
                Assert.Equal(new Size(width, height), saved.Size);
                Assert.True(Near(blue, saved.GetPixel(width / 2, height / 2)));
                // Row 2 of the middle column is blue in most modes but white for AutoFill. There
                // the 2:1 picture fitted into 100x100 is 100x50, leaving 25-pixel bands above and
                // below.
                Assert.True(Near(ColorTranslator.FromHtml(top), saved.GetPixel(width / 2, 2)));
                if (mark == null) return;
                // Only the bottom-right quarter is searched, for example x 200..399 and y 100..199
                // on a 400x200 image. One pixel near the mark colour is enough.
                var marked = from x in Enumerable.Range(width / 2, width / 2)
                             from y in Enumerable.Range(height / 2, height / 2)
                             where Near(ColorTranslator.FromHtml(mark), saved.GetPixel(x, y))
                             select x;
                Assert.NotEmpty(marked);
            }
        }

        /// <summary>A 400x200 JPEG of one colour.</summary>
        private static byte[] Jpeg(Color color)
        {
            using (var bmp = new Bitmap(400, 200))
            using (var g = Graphics.FromImage(bmp))
            using (var stream = new MemoryStream())
            {
                g.Clear(color);
                // Saving as JPEG is lossy, so the saved file cannot be expected to hold exactly
                // the cleared colour.
                bmp.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }

        [Theory]
        [InlineData("file", "page.aspx", "file", "notes.txt")]
        [InlineData("text", "notes.txt", "image", "photo.jpg")]
        public void FileOfATypeTheSettingsRefuse_IsNotSaved_TheNextFileOfThePostIs(string mode, string fileName, string folder, string next)
        {
            // The first file holds ASP.NET inline code under an extension the mode's settings
            // refuse. Its answer is -4 with no path, yet the allowed file that follows in the same
            // post is still saved.
            string[] lines = Upload("mode=" + mode, (fileName, Encoding.UTF8.GetBytes("<%= 1 %>")), (next, Jpeg(Color.White)));
            Assert.Equal("-4|", lines[0]);
            Assert.StartsWith("1|" + folder + "/", lines[1]);
            // Searches the whole folder that the allowed file went to, dated subfolders included,
            // for any file with the refused file's extension.
            Assert.Empty(Directory.GetFiles(Path.Combine(_site.SitePath, "upload", folder), "*" + Path.GetExtension(fileName), SearchOption.AllDirectories));
        }
    }
}
