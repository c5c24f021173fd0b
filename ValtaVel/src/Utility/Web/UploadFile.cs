/*
 * Wraps a posted HTTP file, capturing the client file name, extension, content type and length
 * when it is built. It also holds the new name, path, URL and extension that code in this assembly
 * sets through internal setters. Outside code sees everything read-only, and SaveAs writes the
 * posted content to a server path that the caller chooses.
 */
using System;
using System.IO;
using System.Web;

namespace ValtaVel.Utility.Web
{
    /// <summary>
    /// 上传的文件定义。
    /// </summary>
    public sealed class UploadFile : IUploadFile
    {
        /// <summary>
        /// 接收到的服务器文件对象。
        /// </summary>
        private readonly HttpPostedFile _file;
        
        /// <summary>
        /// 文件大小缓存。
        /// </summary>
        private readonly int _fileLength;

        /// <summary>
        /// 原始文件路径。
        /// </summary>
        private readonly string _oldfilepath;

        /// <summary>
        /// 原始文件名。
        /// </summary>
        private readonly string _oldfileName;

        private readonly string _contentType;

        private string _filetype;
        private string _newfilepath;
        private string _newfilename;

        /// <summary>
        /// 实例化上传的文件。
        /// </summary>
        internal UploadFile(HttpPostedFile file)
        {
            _file = file;

            _oldfilepath = _file.FileName;
            _contentType = _file.ContentType;
            _fileLength = _file.ContentLength;
            // FileName may carry a client directory; for example, "C:\docs\a.txt" gives "a.txt"
            // here and ".txt" as the extension.
            _oldfileName = Path.GetFileName(_oldfilepath);
            // The extension keeps its leading dot and is empty when the name has none; it can be
            // replaced later through FileType.
            _filetype = Path.GetExtension(_oldfilepath);
        }

        /// <summary>
        /// 原始文件名。
        /// </summary>
        public string OldFileName { get { return _oldfileName; } }

        /// <summary>
        /// 原始文件物理路径。
        /// </summary>
        public string OldFilePath { get { return _oldfilepath; } }
        
        /// <summary>
        /// 新的文件名称。
        /// </summary>
        public string NewFileName
        {
            get { return _newfilename; }
            internal set { _newfilename = value; }
        }

        /// <summary>
        /// 新的文件物理路径。
        /// </summary>
        public String NewFilePath
        {
            get { return _newfilepath; }
            internal set { _newfilepath = value; }
        }

        /// <summary>
        /// Null until assembly code assigns the URL for the saved file.
        /// </summary>
        public string UrlPath { get; internal set; }

        /// <summary>
        /// 文件的扩展名。
        /// </summary>
        public string FileType
        {
            get { return _filetype; }
            internal set { _filetype = value; }
        }

        public string ContentType { get { return _contentType; } }

        /// <summary>
        /// 文件内容长度。
        /// </summary>
        public int ContentLength { get { return _fileLength;}}
        
        /// <summary>
        /// Not cached: each read goes to the posted file's own stream.
        /// </summary>
        public Stream InputStream { get { return _file.InputStream; } }

        /// <summary>
        /// SaveAs does not update NewFilePath or NewFileName; the caller sets those separately.
        /// </summary>
        internal void SaveAs(string filename)
        {
            _file.SaveAs(filename);
        }
    }
}
