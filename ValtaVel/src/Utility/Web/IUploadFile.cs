using System.IO;

namespace ValtaVel.Utility.Web
{
	/// <summary>
	/// 上传文件
	/// </summary>
	public interface IUploadFile
	{
		/// <summary>
		/// 旧文件名
		/// </summary>
		string OldFileName { get; }

		/// <summary>
		/// 旧文件实际相对路径
		/// </summary>
		string OldFilePath { get; }

		/// <summary>
		/// 新文件名
		/// </summary>
		string NewFileName { get; }

		/// <summary>
		/// 新文件实际相对路径
		/// </summary>
		string NewFilePath { get; }

		/// <summary>
		/// 新文件虚拟相对路径
		/// </summary>
		string UrlPath { get; }

		/// <summary>
		/// 文件类型(扩展名)
		/// </summary>
		string FileType { get; }

		/// <summary>
		/// 文件MIME类型
		/// </summary>
		string ContentType { get; }

		/// <summary>
		/// 文件大小
		/// </summary>
		int ContentLength { get; }

		/// <summary>
		/// 文件流
		/// </summary>
		Stream InputStream { get; }
	}

    /// <summary>
    /// successful carries an UploadResult code, where only Success is positive. thumbnail is
    /// nullable, so handlers must allow a missing value.
    /// </summary>
    public delegate void FileUploadCallback(UploadResult successful, string key, UploadFile value, Thumbnail? thumbnail);
}
