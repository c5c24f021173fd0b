using System;

namespace System.Messaging
{
    public enum MessageQueueTransactionType { None, Automatic, Single }
    public enum MessageQueueAccessRights { FullControl }
    public enum AcknowledgeTypes { None }
    public enum MessageQueueErrorCode { IOTimeout }
    public interface IMessageFormatter { }
    public class BinaryMessageFormatter : IMessageFormatter { }
    public class DefaultPropertiesToSend
    {
        public bool AttachSenderId { get; set; }
        public bool UseAuthentication { get; set; }
        public bool UseEncryption { get; set; }
        public AcknowledgeTypes AcknowledgeType { get; set; }
        public bool UseJournalQueue { get; set; }
    }
    public class Message : IDisposable
    {
        public object Body { get; set; }
        public void Dispose() { }
    }
    public class MessageQueueException : Exception
    {
        public MessageQueueErrorCode MessageQueueErrorCode { get; set; }
    }
    public class MessageQueue
    {
        public MessageQueue(string path) { throw new NotImplementedException(); }
        public static bool Exists(string path) { throw new NotImplementedException(); }
        public static MessageQueue Create(string path) { throw new NotImplementedException(); }
        public void SetPermissions(string user, MessageQueueAccessRights rights) { throw new NotImplementedException(); }
        public IMessageFormatter Formatter { get; set; }
        public DefaultPropertiesToSend DefaultPropertiesToSend { get; } = new DefaultPropertiesToSend();
        public bool CanWrite { get { throw new NotImplementedException(); } }
        public void Send(object obj, MessageQueueTransactionType type) { throw new NotImplementedException(); }
        public Message Receive(TimeSpan timeout, MessageQueueTransactionType type) { throw new NotImplementedException(); }
        public IAsyncResult BeginReceive(TimeSpan timeout, object state, AsyncCallback callback) { throw new NotImplementedException(); }
        public Message EndReceive(IAsyncResult ar) { throw new NotImplementedException(); }
        public void Close() { throw new NotImplementedException(); }
    }
}
