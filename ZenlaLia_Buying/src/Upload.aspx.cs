/*
 * Handles a posted upload and answers in plain text with one line per saved file. The query's mode
 * decides whether files are stored as they are, stored as images with a text or picture watermark,
 * or stored as thumbnails of a given size.
 */
using System;
using ValtaVel.Utility.Web;

namespace ZenlaLia_Buying
{
    /// <summary>
    /// 上传示例：mode=file 存文件（name 选 SaveName），mode=text/image 存加文字/图片水印的图片，
    /// mode 为缩略图模式名时按 w、h 存缩略图；每个结果写一行“结果|文件路径”
    /// </summary>
    public partial class Upload : Code.PageBase
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A plain GET only renders the page; nothing is saved.
            if (!IsPost) return;
            Response.ContentType = "text/plain";
            // Each call of the callback appends its own line, so a post with several files gets
            // several "result|path" lines, the result written as its enum number.
            FileUploadCallback callback = (result, key, file, thumbnail) => Response.Write((int)result + "|" + file.NewFilePath + "\n");
            string mode = QueryParam("mode", "file");
            // Filled only when mode parses as a ThumMode name.
            ThumMode thumMode;
            // Enum.TryParse below also accepts a numeric string, so such a mode takes the
            // thumbnail path; any other mode saves a plain image, with a text watermark only for
            // "text" and a picture watermark only for "image".
            if (mode == "file")
            {
                // Enum.Parse throws when name is not a SaveName member; without name the Guid
                // naming is used.
                UploadFiles.SaveNameType = (SaveName)Enum.Parse(typeof(SaveName), QueryParam("name", "Guid"));
                // Only the Custom naming goes through the overload that takes "Upload" in front of
                // the form field name.
                if (UploadFiles.SaveNameType == SaveName.Custom) UploadFiles.SaveAsFile("Upload", "file", callback);
                else UploadFiles.SaveAsFile("file", callback);
            }
            else if (Enum.TryParse(mode, out thumMode))
                UploadFiles.SaveAsImage("image", false, false, callback, new Thumbnail { Width = QueryParamInt32("w"), Height = QueryParamInt32("h"), Mode = thumMode });
            else
                UploadFiles.SaveAsImage("image", mode == "text", mode == "image", callback);
        }
    }
}
