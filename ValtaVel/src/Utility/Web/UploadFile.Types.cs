using System;
using System.Web;
using System.Reflection.Emit;

namespace ValtaVel.Utility.Web
{
    #region 预定义类型

    /// <summary>
    /// 上传结果
    /// </summary>
    public enum UploadResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 1,
        /// <summary>
        /// 提交对象为空
        /// </summary>
        ObjectIsNull = -1,
        /// <summary>
        /// 保存原始文件时失败
        /// </summary>
        OriginalFileFailure = -2,
        /// <summary>
        /// 文件尺寸不在指定范围之内
        /// </summary>
        ContentLengthNotWithinTheScope = -3,
        /// <summary>
        /// 扩展名不合法
        /// </summary>
        ExtentionIsNotAllowed = -4,
        /// <summary>
        /// 保存路径为空
        /// </summary>
        SaveFolderNoSpecify = -5,
        /// <summary>
        /// 未指定水印图片路径
        /// </summary>
        ImagemarkNoSpecify = -6,
        /// <summary>
        /// 未指定水印文字
        /// </summary>
        StringmarkNoSpecify = -7,        
        /// <summary>
        /// 生成缩略图错误
        /// </summary>
        ThumbnailFailure = -8,
        /// <summary>
        /// 未知错误
        /// </summary>
        UnknownError = -9
    }

    /// <summary>
    /// 保存文件名方法
    /// </summary>
    public enum SaveName
    {
        /// <summary>
        /// 使用大写Hash码的方式来保存文件
        /// </summary>
        Hex = 0,

        /// <summary>
        /// 使用Guid的方式来保存文件
        /// </summary>
        Guid = 1,

        /// <summary>
        /// 使用日期的方式来保存文件名
        /// </summary>
        Date = 2,

        /// <summary>
        /// 使用自定义的方式来保存文件名(通过OnBeforeSaveFile事件设定)
        /// </summary>
        Custom = 3
    }

    /// <summary>
    /// 缩略图生成模式
    /// </summary>
    public enum ThumMode
    {
        /// <summary>
        /// 自动裁剪模式（按预定义的尺寸等比例截取原图中央部分对原图进行裁剪放大再进行缩图）
        /// </summary>
        AutoCut = 0,
        /// <summary>
        /// 自动填充模式（按预定义的尺寸图像以原图像为中心，空白部分用指定颜色填充。）
        /// </summary>
        AutoFill = 1,
        /// <summary>
        /// 强制缩放（按预定义的尺寸对原图进行无条件缩图）
        /// </summary>
        ForceZoom = 2,
        /// <summary>
        /// 指定宽度，高度等比
        /// </summary>
        OnlyWidth = 3,
        /// <summary>
        /// 指定高度，宽度等比
        /// </summary>
        OnlyHeight = 4
    }

    /// <summary>
    /// 缩略图结构
    /// </summary>
    public struct Thumbnail
    {
        /// <summary>
        /// 缩略图宽度
        /// </summary>
        public int Width;

        /// <summary>
        /// 缩略图高度
        /// </summary>
        public int Height;

        /// <summary>
        /// 缩略图生成模式
        /// </summary>
        public ThumMode Mode;
    }
    #endregion
}
