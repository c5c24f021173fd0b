/*
 * Wraps a System.Messaging queue, creating it at construction when the path does not exist, and
 * moves binary-serialized objects under automatic transactions with one fixed receive timeout.
 * Receive blocks up to that timeout and turns a timeout into TimeoutException. BeginReceive starts
 * a listen loop in which each completed receive queues the next one and raises ReceiveCompleted
 * with the message body. Send and BeginReceive report failure by returning false rather than
 * throwing, and Dispose closes the underlying queue.
 */
using System;
using System.Messaging;

namespace ValtaVel.Utility.Queue
{
    /// <summary>
    /// 异步消息接收事件参数。
    /// </summary>
    public class ReceiveEventArgs : EventArgs
    {
        private readonly Object _message;

        /// <summary>
        /// 实例化消息参数。
        /// </summary>
        /// <param name="msg">要传递的消息对象。</param>
        public ReceiveEventArgs(Object msg)
        {
            _message = msg;
        }

        /// <summary>
        /// 消息对象。
        /// </summary>
        public Object Message
        {
            get { return _message; }
        }
    }

    /// <summary>
    /// 封装的消息队列，支持异步+同步操作。
    /// </summary>
    public class MessageQueue : IDisposable
    {
        /// <summary>
        /// Automatic makes every send and receive enlist in the caller's ambient external
        /// transaction, if one exists.
        /// </summary>
        private const MessageQueueTransactionType TransactionType = MessageQueueTransactionType.Automatic;

        private readonly System.Messaging.MessageQueue _queue;

        /// <summary>
        /// The queue is given this formatter, so Send serializes and Body deserializes with binary
        /// formatting; both ends must use it.
        /// </summary>
        private readonly IMessageFormatter _format = new BinaryMessageFormatter();

        private readonly TimeSpan _timeout;

        /// <summary>
        /// 消息接收完成事件。
        /// </summary>
        public event ReceiveEventHandler ReceiveCompleted;

        /// <summary>
        /// 实例化消息队列。
        /// </summary>
        /// <param name="queuePath">队列物理名称。</param>
        /// <param name="timeoutSeconds">最大等待接收秒数。</param>
        public MessageQueue(String queuePath, int timeoutSeconds)
        {
            if (System.Messaging.MessageQueue.Exists(queuePath))
            {
                _queue = new System.Messaging.MessageQueue(queuePath);
            }
            else
            {
                _queue = System.Messaging.MessageQueue.Create(queuePath);
                _queue.SetPermissions("Everyone",MessageQueueAccessRights.WriteMessage);
            }
            
            // The one timeout serves synchronous and asynchronous receives; for example, 30 makes
            // every receive wait at most 30 seconds.
            _timeout = TimeSpan.FromSeconds(timeoutSeconds);

            _queue.Formatter = _format;
            // These defaults apply to every message sent through this instance: no sender id,
            // authentication, encryption, acknowledgement or journal copy.
            _queue.DefaultPropertiesToSend.AttachSenderId = false;
            _queue.DefaultPropertiesToSend.UseAuthentication = false;
            _queue.DefaultPropertiesToSend.UseEncryption = false;
            _queue.DefaultPropertiesToSend.AcknowledgeType = AcknowledgeTypes.None;
            _queue.DefaultPropertiesToSend.UseJournalQueue = false;
        }

        /// <summary>
        /// 接收单个消息。
        /// </summary>
        public virtual Message Receive()
        {
            try
            {
                return _queue.Receive(_timeout, TransactionType);
            }
            catch (MessageQueueException mqex)
            {
                // Only the timeout code is translated, so callers can tell an empty queue from
                // other failures; every other code is rethrown with its original stack.
                if (mqex.MessageQueueErrorCode == MessageQueueErrorCode.IOTimeout)
                {
                    throw new TimeoutException();
                }

                throw;
            }
        }

        /// <summary>
        /// 开始异步监听消息队列。
        /// </summary>
        /// <returns>成功返回 true。</returns>
        public virtual bool BeginReceive()
        {
            try
            {
                // The queue is passed as the async state so the callback can recover it from
                // AsyncState.
                _queue.BeginReceive(_timeout, _queue, OnReceiveCompleted);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 异步消息接收完成的回调事件。当异步监听的过程中如果遇到超时的情况 EndReceive 方法会抛出异常，但这在监听情况下会被忽略。
        /// </summary>
        private void OnReceiveCompleted(IAsyncResult ar)
        {
            System.Messaging.MessageQueue q = (System.Messaging.MessageQueue) ar.AsyncState;
            // The next receive is started before EndReceive, so a timeout or failure on this one
            // does not end listening; one receive stays pending.
            q.BeginReceive(_timeout, q, OnReceiveCompleted);

            // When nobody is subscribed, the result is never read. A timeout shows up as a
            // MessageQueueException from EndReceive and is swallowed, so an idle queue just waits
            // again for another timeout period.
            if (ReceiveCompleted != null)
            {
                try
                {
                    Message msg = q.EndReceive(ar);
                    ReceiveEventArgs arg = new ReceiveEventArgs(msg.Body);
                    ReceiveCompleted(this, arg);
                }
                catch (MessageQueueException)
                {
                }
            }
        }

        /// <summary>
        /// 发送消息到队列中。
        /// </summary>
        /// <param name="msg">要发送的消息内容。</param>
        /// <returns>成功返回 true。</returns>
        public virtual bool Send(Object msg)
        {
            try
            {
                // A queue that cannot be written and a send that throws both return false, so the
                // caller cannot tell them apart.
                if (_queue.CanWrite)
                {
                    _queue.Send(msg, TransactionType);
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 释放消息队列。
        /// </summary>
        public void Dispose()
        {
            // Close releases the queue's handles; the instance is not usable for receiving after
            // this.
            _queue.Close();
        }
    }
}
