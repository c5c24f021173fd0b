namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// <para>聊天记录</para>
    /// <para>Buying_ChatRecords</para>
    /// </summary>
    public static class ChatRecordsHash
    {
        /// <summary>
        /// ID
        /// </summary>
        public const string Id = "Id";

        /// <summary>
        /// 发送人ID
        /// </summary>
        public const string Sender = "Sender";

        /// <summary>
        /// 接收人ID
        /// </summary>
        public const string Receiver = "Receiver";

        /// <summary>
        /// 信息内容
        /// </summary>
        public const string Message = "Message";

        /// <summary>
        /// 发送时间
        /// </summary>
        public const string SendTime = "SendTime";

        /// <summary>
        /// Ip
        /// </summary>
        public const string Ip = "Ip";

        /// <summary>
        /// 标段编号
        /// </summary>
        public const string BI_Id = "BI_Id";

        /// <summary>
        /// 是否已读(0:未读,1:已读)
        /// </summary>
        public const string Readed = "Readed";

        /// <summary>
        /// 结束发送时间
        /// </summary>
        public const string EndSendTime = "EndSendTime";
    }
}
