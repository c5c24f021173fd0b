using System;

namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// <para>标段文件</para>
    /// <para>Buying_ItemFiles</para>
    /// </summary>
    public static class ItemFilesHash
    {
        /// <summary>
        /// ID
        /// </summary>
        public const string Id = "Id";

        /// <summary>
        /// 文件类型(0:技术附件,1:保证金附件,2:试样附件,3:资质附件,4:评审附件)
        /// </summary>
        public const string Type = "Type";

        /// <summary>
        /// 标段ID
        /// </summary>
        public const string Owner = "Owner";

        /// <summary>
        /// 文件名
        /// </summary>
        public const string FileName = "FileName";

        /// <summary>
        /// 扩展名
        /// </summary>
        public const string Extension = "Extension";

        /// <summary>
        /// 存放路径
        /// </summary>
        public const string Path = "Path";

        /// <summary>
        /// 文件大小
        /// </summary>
        public const string ContentLength = "ContentLength";

        /// <summary>
        /// 上传用户
        /// </summary>
        public const string U_Id = "U_Id";

        /// <summary>
        /// 上传时间
        /// </summary>
        public const string UpTime = "UpTime";

        /// <summary>
        /// 上传Ip
        /// </summary>
        public const string UpIp = "UpIp";
    }
}
