using System;

namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// Column-name constants for the bid-section table. Each value must match the database column
    /// name exactly, so renaming a constant's value breaks every query built from it, while
    /// renaming the identifier alone doesn't. Period and ShowTime hold minutes. State codes are -1
    /// for under review, then 1 through 8 for published, quoting ended, closed, encrypted, won,
    /// lost, cancelled and terminated. CurrentProcessNot holds the previous step of CurrentProcess.
    /// </summary>
    public static class BuyingItemHash
    {
        /// <summary>
        /// ID

        /// </summary>
        public const string Id = "Id";

        /// <summary>
        /// 标段编号

        /// </summary>
        public const string Code = "Code";

        /// <summary>
        /// 标段名称

        /// </summary>
        public const string Name = "Name";

        /// <summary>
        /// 标段关键字

        /// </summary>
        public const string KeyName = "KeyName";

        /// <summary>
        /// 自定义关键字

        /// </summary>
        public const string CustomKeyName = "CustomKeyName";

        /// <summary>
        /// 标段类型(1.水泥2.熟料3.石灰)

        /// </summary>
        public const string Type = "Type";

        /// <summary>
        /// 报价期(以分钟计算)

        /// </summary>
        public const string Period = "Period";

        /// <summary>
        /// 延时时间(以分钟计算)

        /// </summary>
        public const string ShowTime = "ShowTime";

        /// <summary>
        /// 搜索关键字

        /// </summary>
        public const string KeyWord = "KeyWord";

        /// <summary>
        /// 所在地区

        /// </summary>
        public const string Area = "Area";

        /// <summary>
        /// 标段描述

        /// </summary>
        public const string Description = "Description";

        /// <summary>
        /// 步骤当前流程

        /// </summary>
        public const string CurrentProcess = "CurrentProcess";

        /// <summary>
        /// 上一步骤当前流程

        /// </summary>
        public const string CurrentProcessNot = "CurrentProcessNot";

        /// <summary>
        /// 状态(-1审核中;1已公开;2报价结束;3已截标;4加密标段;5已中标;6已落标;7已取消;8已终止)

        /// </summary>
        public const string State = "State";

        /// <summary>
        /// 发布人ID

        /// </summary>
        public const string U_Id = "U_Id";

        /// <summary>
        /// 添加时间


        /// </summary>
        public const string AddTime = "AddTime";

        /// <summary>
        /// 发布时间

        /// </summary>
        public const string PublishTime = "PublishTime";

        /// <summary>
        /// 更新时间

        /// </summary>
        public const string UpdateTime = "UpdateTime";

        /// <summary>
        /// 审核时间

        /// </summary>
        public const string AuditTime = "AuditTime";
    }
}
