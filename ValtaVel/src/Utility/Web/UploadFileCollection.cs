/*
 * Holds uploaded files by case-insensitive key and saves them under a dated folder beneath a
 * configured root, reporting each outcome through the Uploaded event. SaveAsFile and SaveAsImage
 * first call CreateUploadFolder, which turns the given folder into a relative path ending in year,
 * month and day folders and stores it in _uploadPath. Each file then has its extension checked
 * against the configured list, gets a server picked at random from ServerPath and a name from
 * GenerateName, and is written to _savePath + NewFilePath. For images, enabled watermarks produce
 * an extra .jpg under a new name, and each configured thumbnail is made from the watermarked
 * stream or the raw upload. Marks, flags, thumbnails and callbacks passed to overloads are kept in
 * fields and stay in effect for later calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using ValtaVel.Images.WaterMark;
using Scripting;
using System.Web;
using System.Security.Permissions;
using System.ComponentModel;
using ValtaVel.Images;
using System.IO;
using ValtaVel.Utils;

namespace ValtaVel.Utility.Web
{
    /// <summary>
    /// 文件操作的基础集合类
    /// </summary>
    [AspNetHostingPermission(SecurityAction.LinkDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public sealed class UploadFileCollection : NameObjectCollectionBase
    {
        #region 字段
        /// <summary>
        /// 提交文件上传回调函数的事件列表
        /// </summary>
        private EventHandlerList _events;

        /// <summary>
        /// 是否已经创建上传文件目录
        /// </summary>
        private bool _isCreatePath;
        /// <summary>
        /// 保存目录根据日期子目录
        /// </summary>
        private string _uploadPath;

        /// <summary>
        /// 服务器域名
        /// </summary>
        private string[] _svrPath;

        /// <summary>
        /// 保存目录
        /// </summary>
        private string _savePath;

        /// <summary>
        /// 是否启用文字水印
        /// </summary>
        private bool _istextmark;

        /// <summary>
        /// 文字水印
        /// </summary>
        private string _textmarkchar;

        /// <summary>
        /// 文字水印【自定义】
        /// </summary>
        private TextMark _textmark;

        /// <summary>
        /// 是否启用图片水印
        /// </summary>
        private bool _isimagemark;

        /// <summary>
        /// 图片水印
        /// </summary>
        private string _imagemarkpath;

        /// <summary>
        /// 图片水印【自定义】
        /// </summary>
        private ImageMark _imagemark;

        /// <summary>
        /// 上传文件类型
        /// </summary>
        private string _filetype;

        /// <summary>
        /// 上传图片类型
        /// </summary>
        private string _imagetype;

        /// <summary>
        /// 上传缩略图参数
        /// </summary>
        private Thumbnail[] _thumbnails;

        /// <summary>
        /// 自定义的名字
        /// </summary>
        private string _customName = DateTime.Now.ToString("yyyyMMddHHssmm");

        /// <summary>
        /// 保存文件的方式
        /// </summary>
        private SaveName _savetype;

        /// <summary>
        /// 生成新名称的Rand数组
        /// </summary>
        private readonly Random _rand = new Random(Guid.NewGuid().GetHashCode());

        /// <summary>
        /// 文件操作接口
        /// （目录顺序List：Drives、Files、SubFolders、Path、ParentFolder、Size、Type、IsRootFolder、ShareName、 DateCreated）
        /// （文件属性List：KEY[1-8]、Attributes、DateCreated、DateLastAccessed、DateLastModified、Drive、Name、ParentFolder 、Path、Size、 Type、ShortName、ShortPath）
        /// </summary>
        private readonly FileSystemObject _fso = new FileSystemObjectClass();

        /// <summary>
        /// 提交文件上传回调函数的事件列表
        /// </summary>
        private EventHandlerList Events
        {
            get
            {
                // The list is created on first use, so handlers subscribed before any save are
                // kept in the same list that OnUpload reads.
                return _events ?? (_events = new EventHandlerList());
            }
        }

        /// <summary>
        /// 触发上传文件的的回调函数
        /// </summary>
        /// <param name="successful">上传成功与否</param>
        /// <param name="key">文件对应Key</param>
        /// <param name="value">文件对象</param>
        /// <param name="thumbnail">缩略图对象</param>
        public void OnUpload(UploadResult successful, string key, UploadFile value, Thumbnail? thumbnail)
        {
            // Every subscriber is stored under the single EventUpload key, so one lookup returns
            // the combined delegate. The thumbnail argument is null when the original file is
            // reported and is the matching Thumbnail when a thumbnail is reported.
            if (Events.IsNotNull())
            {
                FileUploadCallback callback = Events[EventUpload] as FileUploadCallback;
                if (callback != null) callback(successful, key, value, thumbnail);
            }
        }

        /// <summary>
        /// 上传事件的回调函数
        /// </summary>
        private static readonly object EventUpload = new object();

        /// <summary>
        /// 上传文件事件的代理声明
        /// </summary>
        public event FileUploadCallback Uploaded
        {
            add
            {
                // AddHandler combines the new handler with any already stored under the key, so
                // each subscription is invoked in turn on every report.
                Events.AddHandler(EventUpload, value);
            }
            remove
            {
                Events.RemoveHandler(EventUpload, value);
            }
        }
        #endregion

        #region 构造
        /// <summary>
        /// 文件集合构造函数，初始化基本数据
        /// </summary>
        internal UploadFileCollection() : base(StringComparer.Create(System.Globalization.CultureInfo.InvariantCulture, true))
        {
            // The comparer passed to the base ignores case under the invariant culture, so keys
            // such as "Photo" and "photo" reach the same entry. The setting is split on commas, so
            // "a,b" gives two servers, and one is picked at random for each saved file.
            _svrPath = Function.Setting("UploadSvrPath").Split(',');
            // The root always ends in a separator because file paths are joined to it by plain
            // concatenation with NewFilePath.
            _savePath = Function.Setting("UploadPath") + Path.DirectorySeparatorChar;

            _textmarkchar = Function.Setting("TextMark");
            _imagemarkpath = Function.Setting("ImageMark");
            _filetype = Function.Setting("UploadFileType");
            _imagetype = Function.Setting("UploadImageType");

            // Watermarks are off until a caller sets the flags or uses the SaveAsImage overload
            // that takes them.
            _istextmark = false;
            _isimagemark = false;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 上传服务器根目录域名，可以设置多个以逗号分隔，但是文件上传后只会存在一个服务器并返回相应地址
        /// 获取,设置当前上传的服务器域名
        /// </summary>
        public string[] ServerPath
        {
            // Each saved file takes one entry chosen by _rand.Next(Length), so the array must hold
            // at least one entry before any save.
            get { return _svrPath; }
            set { _svrPath = value; }
        }

        /// <summary>
        /// 文件在服务器上面的保存位置(相对路径)
        /// 获取,设置当前上传的目录
        /// </summary>
        public string SaveFolder
        {
            // Joined by plain concatenation with NewFilePath and with the folder path in
            // CreateUploadFolder, so a value set here should end in a separator.
            get { return _savePath; }
            set { _savePath = value; }
        }

        /// <summary>
        /// 文件在服务器上面的保存位置(相对路径)[内部参数，外部请不要设置]
        /// 获取,设置当前上传的目录
        /// </summary>
        public string Folder
        {
            // Replaced by CreateUploadFolder with the relative dated path, such as
            // "docs\yyyy\MM\dd\", which is then prefixed to each new file name.
            get { return _uploadPath; }
            set { _uploadPath = value; }
        }

        /// <summary>
        /// 是否启用文字水印
        /// </summary>
        public bool IsTextMark
        {
            get { return _istextmark; }
            set { _istextmark = value; }
        }

        /// <summary>
        /// 文字水印字符
        /// 该参数用于系统或页面表述生成相应的文字水印参数
        /// </summary>
        public string TextMarkChar
        {
            // Used only when TextMark is null; an empty value makes SaveOriginalImage return
            // StringmarkNoSpecify when the text mark is enabled.
            get { return _textmarkchar; }
            set { _textmarkchar = value; }
        }

        /// <summary>
        /// 文字水印参数（详细）
        /// </summary>
        public TextMark TextMark
        {
            // When null, SaveOriginalImage builds a default bottom-right gray mark from
            // TextMarkChar and keeps it here for every later file.
            get { return _textmark; }
            set { _textmark = value; }
        }
        /// <summary>
        /// 是否启用图片水印
        /// </summary>
        public bool IsImageMark
        {
            get { return _isimagemark; }
            set { _isimagemark = value; }
        }

        /// <summary>
        /// 图片水印路径
        /// </summary>
        public string ImageMarkPath
        {
            // When the image mark is enabled and this is empty, SaveOriginalImage returns
            // ImagemarkNoSpecify without writing the marked file.
            get { return _imagemarkpath; }
            set { _imagemarkpath = value; }
        }
        /// <summary>
        /// 图片水印参数
        /// </summary>
        public ImageMark ImageMark
        {
            // A mark set here is reused for each file; when it is null, a default is built from
            // ImageMarkPath, used for one file, then disposed and cleared.
            get { return _imagemark; }
            set { _imagemark = value; }
        }

        /// <summary>
        /// 上传文件类型
        /// </summary>
        public string UploadFileType
        {
            // Matched by CheckUploadFile as whole extensions without dots, so "jpg,png" admits
            // ".PNG" but not ".pn".
            get { return _filetype; }
            set { _filetype = value; }
        }
        /// <summary>
        /// 上传图片类型
        /// </summary>
        public string UploadImageType
        {
            get { return _imagetype; }
            set { _imagetype = value; }
        }
        /// <summary>
        /// 需要生成的缩略图名称和大小
        /// </summary>
        public Thumbnail[] Thumbnails
        {
            // Each entry adds one .jpg thumbnail per successfully saved image, reported separately
            // through Uploaded.
            get { return _thumbnails; }
            set { _thumbnails = value; }
        }

        /// <summary>
        /// 保存文件的方式（Custom，Date，Guid,Hex）
        /// </summary>
        public SaveName SaveNameType
        {
            get { return _savetype; }
            set { _savetype = value; }
        }
        #endregion

        #region 公开方法
        /// <summary>
        /// 删除某个文件
        /// </summary>
        /// <param name="file">文件</param>
        /// <returns></returns>
        public bool Cancel(UploadFile file)
        {
            // Returns true when the file is deleted or was already missing, and false only when
            // the existence check or delete throws.
            bool hasDel;
            string path = _savePath + file.NewFilePath;
            try
            {
                if (System.IO.File.Exists(path))
                {
                    // The second argument forces deletion of read-only files.
                    _fso.DeleteFile(path, true);
                }
                hasDel = true;
            }
            catch
            {
                hasDel = false;
            }
            return hasDel;
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        public void SaveAsFile()
        {
            // On the first save after a path is given, _uploadPath is replaced by the dated
            // relative folder; see CreateUploadFolder.
            CreateUploadFolder(_uploadPath);
            for (int i = 0; i < Count; i++)
            {
                UploadFile file = Get(i);
                string key = GetKey(i);
                UploadResult result = UploadResult.ObjectIsNull;
                // An empty upload is not written and is reported with the initial ObjectIsNull
                // result.
                if (file.ContentLength > 0)
                {
                    // A rejected extension is reported and the file is skipped without being
                    // written or renamed.
                    if(!CheckUploadFile(file.FileType,_filetype))
                    {
                        OnUpload(UploadResult.ExtentionIsNotAllowed, key, file, null);
                        continue;
                    }
                    // With two servers, Next(2) gives 0 or 1, so each file may be tied to a
                    // different server.
                    file.UrlPath = _svrPath[_rand.Next(_svrPath.Length)];
                    // FileType carries its leading dot, so the new name becomes, for example, the
                    // generated name followed by ".pdf".
                    file.NewFileName = GenerateName() + file.FileType;
                    file.NewFilePath = _uploadPath + file.NewFileName;
                    string path = _savePath + file.NewFilePath;
                    try
                    {
                        // A failed write is reported as OriginalFileFailure and the loop goes on
                        // with the next file.
                        file.SaveAs(path);
                        result = UploadResult.Success;
                    }
                    catch
                    {
                        result = UploadResult.OriginalFileFailure;
                    }
                    OnUpload(result, key, file, null);
                }
                else
                {
                    OnUpload(result, key, file, null);
                }
            }
        }
        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="path">保存的文件夹</param>
        public void SaveAsFile(string path)
        {
            // Clearing the flag makes CreateUploadFolder build the dated folder for this path
            // instead of keeping the previous one.
            _uploadPath = path;
            _isCreatePath = false;
            SaveAsFile();
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="path">保存的文件夹</param>
        /// <param name="callback">回调函数</param>
        public void SaveAsFile(string path, FileUploadCallback callback)
        {
            // The callback stays subscribed after this call and will also receive reports from
            // later saves.
            Uploaded += callback;
            SaveAsFile(path);
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="newName">保存为指定的名称</param>
        /// <param name="path">保存的文件夹</param>
        /// <param name="callback">回调函数</param>
        public void SaveAsFile(string newName, string path, FileUploadCallback callback)
        {
            // The custom name and Custom mode stay in the fields, so later saves without a name
            // also use them.
            _customName = newName;
            _savetype = SaveName.Custom;
            Uploaded += callback;
            SaveAsFile(path);
        }

        /// <summary>
        /// 保存上传的图片
        /// </summary>
        public void SaveAsImage()
        {
            CreateUploadFolder(_uploadPath);
            for (int i = 0; i < Count; i++)
            {
                UploadFile file = Get(i);
                string key = GetKey(i);
                UploadResult result = UploadResult.ObjectIsNull;
                if (file.ContentLength > 0)
                {
                    // Images are checked against the image type list rather than the general file
                    // type list.
                    if(!CheckUploadFile(file.FileType,_imagetype))
                    {
                        OnUpload(UploadResult.ExtentionIsNotAllowed, key, file, null);
                        continue;
                    }
                    file.UrlPath = _svrPath[_rand.Next(_svrPath.Length)];
                    file.NewFileName = GenerateName() + file.FileType;
                    file.NewFilePath = _uploadPath + file.NewFileName;
                    string path = _savePath + file.NewFilePath;
                    try
                    {
                        file.SaveAs(path);
                        result = UploadResult.Success;
                    }
                    catch
                    {
                        result = UploadResult.OriginalFileFailure;
                    }
                    // Holds the watermarked image when marks are enabled, so the thumbnails below
                    // are made from the marked picture instead of the raw upload.
                    MemoryStream imageStream = null;
                    if (result == UploadResult.Success)
                    {
                        // Watermarking runs only after the original was written, and its result
                        // replaces Success when marking fails.
                        if (_istextmark || _isimagemark)
                        {
                            result = SaveOriginalImage(key, file, _istextmark, _isimagemark, ref imageStream);
                        }
                    }
                    // The original is reported before any thumbnail, and the report reflects the
                    // watermark step when marks are enabled.
                    OnUpload(result, key, file, null);
                    // Thumbnails are made only after the original and any watermark succeeded.
                    if (result == UploadResult.Success && _thumbnails != null && _thumbnails.Length > 0)
                    {
                        SaveThumbnailImage(key, file, imageStream, _thumbnails);
                    }
                    // The marked stream is released only after the thumbnails that read it have
                    // been made.
                    if (imageStream != null)
                    {
                        imageStream.Close();
                        imageStream.Dispose();
                    }
                }
                else
                {
                    OnUpload(result, key, file, null);
                }
            }
        }
        /// <summary>
        /// 保存上传图片
        /// </summary>
        /// <param name="path">保存的文件夹</param>
        public void SaveAsImage(string path)
        {
            // Resetting the flag forces a new dated folder for this path on the next
            // CreateUploadFolder call.
            _uploadPath = path;
            _isCreatePath = false;
            SaveAsImage();
        }

        /// <summary>
        /// 保存上传图片
        /// </summary>
        /// <param name="path">保存的文件夹</param>
        /// <param name="text">是否使用文字水印</param>
        /// <param name="image">是否使用图片水印</param>
        /// <param name="param">缩略图参数数组</param>
        public void SaveAsImage(string path, bool text, bool image, params Thumbnail[] param)
        {
            // These settings are stored in fields, so they also apply to later calls of the
            // shorter overloads.
            _istextmark = text;
            _isimagemark = image;
            _thumbnails = param;
            SaveAsImage(path);
        }

        /// <summary>
        /// 保存上传图片
        /// </summary>
        /// <param name="path">保存的文件夹</param>
        /// <param name="text">是否使用文字水印</param>
        /// <param name="image">是否使用图片水印</param>
        /// <param name="param">缩略图参数数组</param>
        /// <param name="callback">回调函数</param>
        public void SaveAsImage(string path, bool text, bool image, FileUploadCallback callback, params Thumbnail[] param)
        {
            // The callback remains attached to Uploaded after this call returns.
            Uploaded += callback;
            SaveAsImage(path, text, image, param);
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 产生新文件名称
        /// </summary>
        /// <returns></returns>
        private string GenerateName()
        {
            // Called once for the original and again for each watermarked file and thumbnail, so
            // modes other than Custom give each output its own name.
            switch (_savetype)
            {
                case SaveName.Guid:
                    return Guid.NewGuid().ToString();
                case SaveName.Hex:
                    // The hash of a new Guid string is written in hexadecimal, giving up to eight
                    // hex digits.
                    return Guid.NewGuid().ToString().GetHashCode().ToString("x");
                case SaveName.Date:
                    // Twenty-one digits: four for the year, two each for month, day, hour, minute
                    // and second, and seven for fractions of a second.
                    return DateTime.Now.ToString("yyyyMMddHHmmssfffffff");
                case SaveName.Custom:
                    return _customName;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// 保存缩略图片
        /// </summary>
        /// <param name="key"></param>
        /// <param name="file"></param>
        /// <param name="imageStream"></param>
        /// <param name="thumbnails"></param>
        private void SaveThumbnailImage(string key, UploadFile file, Stream imageStream, IEnumerable<Thumbnail> thumbnails)
        {
            // The watermarked stream is used when one was produced; otherwise the thumbnails are
            // cut from the raw upload stream.
            var stream = imageStream ?? file.InputStream;
            // Changing FileType also changes what callbacks see on the file, and makes every
            // thumbnail name end in ".jpg".
            file.FileType = ".jpg";
            DotImage images = new DotImage();
            foreach (Thumbnail thum in thumbnails)
            {
                file.NewFileName = GenerateName() + file.FileType;
                file.NewFilePath = _uploadPath + file.NewFileName;
                string path = _savePath + file.NewFilePath;
                // Thumbnail.Mode is mapped to ThumbnailMode by its member name, so both enums must
                // share the same member names.
                ThumbnailMode mode = (ThumbnailMode)Enum.Parse(typeof(ThumbnailMode), thum.Mode.ToString());
                UploadResult result;
                try
                {
                    // The same stream and DotImage are used for every thumbnail in the list.
                    images.CreateThumbnailImage(stream, path, thum.Width, thum.Height, mode);
                    result = UploadResult.Success;
                }
                catch
                {
                    // A failed thumbnail's partial file is deleted so only complete thumbnails
                    // remain on disk.
                    result = UploadResult.ThumbnailFailure;
                    if (_fso.FileExists(path))
                    {
                        _fso.DeleteFile(path, true);
                    }
                }
                // At this point NewFileName and NewFilePath on the file point to this thumbnail,
                // so callbacks can read its location.
                OnUpload(result, key, file, thum);
            }
        }

        /// <summary>
        /// 保存原始图片
        /// </summary>
        /// <param name="key"></param>
        /// <param name="file"></param>
        /// <param name="text"></param>
        /// <param name="image"></param>
        /// <param name="imageStream"></param>
        private UploadResult SaveOriginalImage(string key, UploadFile file, bool text, bool image, ref MemoryStream imageStream)
        {
            UploadResult result;
            // Marks are applied to the raw upload stream, not to the file already written by
            // SaveAsImage.
            Stream stream = file.InputStream;
            file.FileType = ".jpg";
            // A fresh name is generated, so the marked .jpg is written beside the original saved
            // earlier rather than over it.
            file.NewFileName = GenerateName() + file.FileType;
            file.NewFilePath = _uploadPath + file.NewFileName;
            string path = _savePath + file.NewFilePath;
            DotImage images = new DotImage();
            MemoryStream memstream = null;
            try
            {
                if (text)
                {
                    // Returning here leaves imageStream null, so the caller makes no thumbnails
                    // for this file.
                    if (_textmarkchar.IsNullOrEmpty())
                        return UploadResult.StringmarkNoSpecify;
                    // The text-marked image goes to memstream so the image mark, if enabled, can
                    // be applied on top of it.
                    memstream = new MemoryStream();
                    if (_textmark == null)
                    {
                        // Defaults: bottom-right, opacity 45, font sized by percent of the
                        // picture, gray; the mark is kept in _textmark for later files.
                        _textmark = new TextMark(_textmarkchar)
                        {
                            Position = Position.FromAlignment(Alignment.BottomRight),
                            Opacity = 45,
                            FontSize = FontSize.FromPercent(0.3f, 0.2f),
                            Color = System.Drawing.Color.Gray
                        };
                    }
                    images.AddWaterMark(stream, memstream, _textmark);
                }
                if (image)
                {
                    if (_imagemarkpath.IsNullOrEmpty())
                        return UploadResult.ImagemarkNoSpecify;
                    bool isDefault = false;
                    imageStream = new MemoryStream();
                    if (_imagemark == null)
                    {
                        _imagemark = new ImageMark(_imagemarkpath)
                        {
                            Position = Position.FromAlignment(Alignment.BottomRight),
                            Opacity = 45,
                            ImageSize = ImageSize.FromPercent(0.42f)
                        };
                        // The flag records that the mark was built here, so it is disposed right
                        // after this file and built again for the next.
                        isDefault = true;
                    }
                    // When both marks are on, the text-marked stream feeds the image mark, so the
                    // output carries both.
                    images.AddWaterMark(memstream ?? stream, imageStream, _imagemark);
                    if (isDefault)
                    {
                        _imagemark.Dispose();
                        _imagemark = null;
                    }
                }
                else
                {
                    // With only the text mark, its result is copied into imageStream, which is
                    // written to disk and handed back through ref.
                    imageStream = new MemoryStream();
                    if (memstream != null) memstream.WriteTo(imageStream);
                }
                // The marked image is written to the new path; OpenOrCreate writes from the start
                // of any existing file at that path.
                using (FileStream filestream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    imageStream.WriteTo(filestream);
                    filestream.Close();
                }
                result = UploadResult.Success;
            }
            catch
            {
                // On failure the partial file is removed and the stream handed back is closed.
                result = UploadResult.OriginalFileFailure;
                if (_fso.FileExists(path))
                {
                    _fso.DeleteFile(path, true);
                }
                if (imageStream != null)
                {
                    imageStream.Close();
                    imageStream.Dispose();
                }
            }
            finally
            {
                // memstream is only an intermediate, so it is always disposed; imageStream is left
                // to the caller for thumbnails.
                if (memstream != null)
                {
                    memstream.Close();
                    memstream.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="path"></param>
        private void CreateUploadFolder(string path)
        {
            // This runs once for each path given to SaveAsFile/SaveAsImage(path); the no-path
            // overloads keep the folder already made.
            if (!_isCreatePath)
            {
                // Today's local date picks the folder, so uploads on different days go to
                // different folders.
                DateTime dt = DateTime.Today;
                // Zero padding keeps names fixed-width, so month 3 becomes "03" and day 7 becomes
                // "07".
                string year = dt.Year.ToString("D4");
                string month = dt.Month.ToString("D2");
                string day = dt.Day.ToString("D2");
                StringBuilder sb = new StringBuilder();
                try
                {
                    // The root folder is created first so each relative level below can be added
                    // to it.
                    if (!_fso.FolderExists(_savePath))
                    {
                        _fso.CreateFolder(_savePath);
                    }
                    // An empty or null path leaves the relative folder as just year\month\day\.
                    if (path.IsNotNullAndEmpty())
                    {
                        sb.Append(path + Path.DirectorySeparatorChar);
                        if (!_fso.FolderExists(_savePath + sb))
                        {
                            _fso.CreateFolder(_savePath + sb);
                        }
                    }
                    // Each date level is appended and created in turn, so every parent folder
                    // exists before its child.
                    sb.Append(year + Path.DirectorySeparatorChar);
                    if (!_fso.FolderExists(_savePath + sb))
                    {
                        _fso.CreateFolder(_savePath + sb);
                    }
                    sb.Append(month + Path.DirectorySeparatorChar);
                    if (!_fso.FolderExists(_savePath + sb))
                    {
                        _fso.CreateFolder(_savePath + sb);
                    }
                    sb.Append(day + Path.DirectorySeparatorChar);
                    if (!_fso.FolderExists(_savePath + sb))
                    {
                        _fso.CreateFolder(_savePath + sb);
                    }
                }
                catch { }
                finally
                {
                    // Set in finally, so the relative path and flag are stored even when a folder
                    // could not be created; for path "docs" the result is "docs\yyyy\MM\dd\".
                    _uploadPath = sb.ToString();
                    _isCreatePath = true;
                }
            }
        }

        /// <summary>
        /// 检查扩展名限制
        /// </summary>
        /// <param name="extension">文件扩展名</param>
        /// <param name="allowed">限制字符串</param>
        /// <returns></returns>
        private bool CheckUploadFile(string extension, string allowed)
        {
            // Matching ignores case, and allowed must not be null. The extension is compared
            // without its leading dot, and a name with no extension is rejected.
            string list = allowed.ToLower();
            // For example, allowed "jpg,jpeg,png" and ".JPG" give "jpg", found at index 0 and
            // followed by ",", so it is accepted.
            string ext = extension.TrimStart('.').ToLower();
            if (ext.Length == 0) return false;
            int index = list.IndexOf(ext, StringComparison.Ordinal);
            while (index >= 0)
            {
                int end = index + ext.Length;
                // A match counts only when not inside a longer word: "peg" is found at index 5 in
                // "jpeg", but "j" precedes it, so it is rejected.
                bool startBound = index == 0 || !char.IsLetterOrDigit(list[index - 1]);
                bool endBound = end == list.Length || !char.IsLetterOrDigit(list[end]);
                if (startBound && endBound) return true;
                // Searching again from index + 1 lets a later whole-word occurrence be found after
                // a partial one.
                index = list.IndexOf(ext, index + 1, StringComparison.Ordinal);
            }
            return false;
        }
        #endregion

        #region 缓存操作
        /// <summary>
        /// 内部操作【插入到文件集合】
        /// </summary>
        /// <param name="key"></param>
        /// <param name="file"></param>
        internal void AddFile(string key, UploadFile file)
        {
            // BaseAdd adds a new entry even when the key already exists, so duplicate keys stay as
            // separate files.
            BaseAdd(key, file);
        }

        /// <summary>
        /// 返回 Name 参数指定的对象缓存项。
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public UploadFile Get(string name)
        {
            // Returns the first entry whose key matches, ignoring case, or null when none does.
            return (UploadFile)BaseGet(name);
        }

        /// <summary>
        /// 返回 Index 参数指定的对象缓存项。
        /// </summary>
        public UploadFile Get(int index)
        {
            // Index runs from 0 to Count - 1, in the order files were added.
            return (UploadFile)BaseGet(index);
        }

        /// <summary>
        /// 返回某 Index 缓存项的键值。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetKey(int index)
        {
            return BaseGetKey(index);
        }
        #endregion
    }
}
