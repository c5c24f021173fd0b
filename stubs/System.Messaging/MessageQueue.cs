// Stands in for MSMQ's System.Messaging (a Windows service): the members ValtaVel's
// Utility/Queue/MessageQueue.cs calls. A private queue path such as ".\private$\name" is a folder
// under the temp dir (or the MSMQ_ROOT environment variable); each message is one file there, so
// processes on this machine share the queue and receive in the order messages were sent.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Threading.Tasks;

namespace System.Messaging
{
    public enum MessageQueueTransactionType { None, Automatic, Single }
    public enum MessageQueueAccessRights { FullControl, WriteMessage }
    public enum AcknowledgeTypes { None }
    public enum MessageQueueErrorCode { IOTimeout, QueueNotFound }

    public interface IMessageFormatter
    {
        void Write(Stream stream, object obj);
        object Read(Stream stream);
    }

    public class BinaryMessageFormatter : IMessageFormatter
    {
        public void Write(Stream stream, object obj) { new BinaryFormatter().Serialize(stream, obj); }
        public object Read(Stream stream) { return new BinaryFormatter().Deserialize(stream); }
    }

    public class DefaultPropertiesToSend
    {
        public bool AttachSenderId { get; set; }
        public bool UseAuthentication { get; set; }
        public bool UseEncryption { get; set; }
        public AcknowledgeTypes AcknowledgeType { get; set; }
        public bool UseJournalQueue { get; set; }
    }

    /// <summary>A received message; its body is read from the body stream on first use.</summary>
    public class Message : IDisposable
    {
        private Stream _bodyStream;
        private readonly IMessageFormatter _formatter;
        private object _body;
        private bool _read;

        internal Message(Stream bodyStream, IMessageFormatter formatter)
        {
            _bodyStream = bodyStream;
            _formatter = formatter;
        }

        public object Body
        {
            get
            {
                if (!_read)
                {
                    if (_bodyStream == null) throw new ObjectDisposedException("Message");
                    _body = _formatter.Read(_bodyStream);
                    _read = true;
                }
                return _body;
            }
        }

        public void Dispose()
        {
            if (_bodyStream != null) _bodyStream.Dispose();
            _bodyStream = null;
        }
    }

    public class MessageQueueException : Exception
    {
        public MessageQueueException(MessageQueueErrorCode code) : base(code.ToString())
        {
            MessageQueueErrorCode = code;
        }

        public MessageQueueErrorCode MessageQueueErrorCode { get; private set; }
    }

    public class MessageQueue
    {
        private readonly string _folder;
        private volatile bool _closed;

        public MessageQueue(string path)
        {
            _folder = Folder(path);
        }

        public IMessageFormatter Formatter { get; set; }
        public DefaultPropertiesToSend DefaultPropertiesToSend { get; } = new DefaultPropertiesToSend();

        public bool CanWrite { get { return Directory.Exists(_folder); } }

        public static bool Exists(string path) { return Directory.Exists(Folder(path)); }

        public static MessageQueue Create(string path)
        {
            Directory.CreateDirectory(Folder(path));
            return new MessageQueue(path);
        }

        /// <summary>Full control for everyone opens the queue folder to every local user; write
        /// lets them add message files (rwx-wx-wx) but not list, read or remove them.</summary>
        public void SetPermissions(string user, MessageQueueAccessRights rights)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix) chmod(_folder, rights == MessageQueueAccessRights.FullControl ? 0x1FF : 0x1DB);
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int chmod(string path, int mode);

        private static string Folder(string path)
        {
            string root = Environment.GetEnvironmentVariable("MSMQ_ROOT");
            if (string.IsNullOrEmpty(root)) root = Path.Combine(Path.GetTempPath(), "msmq");
            string name = path.ToLowerInvariant().Replace('\\', '_').Replace('/', '_');
            return Path.Combine(root, name);
        }

        /// <summary>Writes the message under the next number of the queue's counter.</summary>
        public void Send(object obj, MessageQueueTransactionType type)
        {
            if (!CanWrite) throw new MessageQueueException(MessageQueueErrorCode.QueueNotFound);
            string temp = Path.Combine(_folder, Guid.NewGuid().ToString("N") + ".tmp");
            using (FileStream fs = File.Create(temp)) Formatter.Write(fs, obj);
            // The counter file, held exclusively (FileShare in this process, Lock across
            // processes), orders the senders.
            while (true)
            {
                try
                {
                    using (FileStream seq = new FileStream(Path.Combine(_folder, "seq"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                    {
                        seq.Lock(0, 8);
                        byte[] b = new byte[8];
                        long next = seq.Read(b, 0, 8) == 8 ? BitConverter.ToInt64(b, 0) + 1 : 1;
                        seq.Position = 0;
                        seq.Write(BitConverter.GetBytes(next), 0, 8);
                        seq.Flush();
                        File.Move(temp, Path.Combine(_folder, next.ToString("D19") + ".msg"));
                        seq.Unlock(0, 8);
                        return;
                    }
                }
                catch (IOException) when (File.Exists(temp))
                {
                    Thread.Sleep(5);
                }
            }
        }

        /// <summary>Takes the oldest message, waiting for one up to the timeout.</summary>
        public Message Receive(TimeSpan timeout, MessageQueueTransactionType type)
        {
            DateTime end = DateTime.UtcNow + timeout;
            do
            {
                foreach (string file in Directory.GetFiles(_folder, "*.msg").OrderBy(f => f, StringComparer.Ordinal))
                {
                    // Renaming claims the message; another receiver that renamed it first wins.
                    string taken = Path.ChangeExtension(file, Guid.NewGuid().ToString("N"));
                    try { File.Move(file, taken); }
                    catch (IOException) { continue; }
                    MemoryStream body = new MemoryStream(File.ReadAllBytes(taken));
                    File.Delete(taken);
                    return new Message(body, Formatter);
                }
                Thread.Sleep(20);
            } while (!_closed && DateTime.UtcNow < end);
            throw new MessageQueueException(MessageQueueErrorCode.IOTimeout);
        }

        public IAsyncResult BeginReceive(TimeSpan timeout, object state, AsyncCallback callback)
        {
            if (_closed) throw new ObjectDisposedException("MessageQueue");
            Task<Message> task = Task.Factory.StartNew(s => Receive(timeout, MessageQueueTransactionType.None), state, TaskCreationOptions.LongRunning);
            task.ContinueWith(t => callback(t));
            return task;
        }

        public Message EndReceive(IAsyncResult ar)
        {
            return ((Task<Message>)ar).GetAwaiter().GetResult();
        }

        /// <summary>Ends the waits of this instance; the queue and its messages stay.</summary>
        public void Close()
        {
            _closed = true;
        }
    }
}
