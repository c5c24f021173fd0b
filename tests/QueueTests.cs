using System;
using System.Threading;
using ValtaVel.Utility.Queue;
using ValtaVel.Utils;
using Xunit;

namespace ZenlaLia.Tests
{
    public class QueueTests
    {
        [Fact]
        public void MessageQueue_SendReceiveInOrder_AsyncReceive_TimeoutWhenEmpty()
        {
            string path = @".\private$\test" + Guid.NewGuid().ToString("N");
            using (var sender = new MessageQueue(path, 1))
            using (var receiver = new MessageQueue(path, 1))
            {
                Assert.True(sender.Send("one"));
                Assert.True(sender.Send("two"));
                Assert.Equal("one", receiver.Receive().Body);
                Assert.Equal("two", receiver.Receive().Body);
                Assert.Throws<TimeoutException>(() => receiver.Receive());

                object got = null;
                var done = new ManualResetEventSlim();
                receiver.ReceiveCompleted += (s, e) => { got = e.Message; done.Set(); };
                Assert.True(receiver.BeginReceive());
                Assert.True(sender.Send("three"));
                Assert.True(done.Wait(5000));
                Assert.Equal("three", got);
            }
        }

        [Fact]
        public void Scheduler_FiresOnInterval_StopsAfterScheduleStop()
        {
            int fired = 0;
            var first = new ManualResetEventSlim();
            using (var scheduler = new Scheduler())
            {
                scheduler.SchedulerFired += (s, e) => { Interlocked.Increment(ref fired); first.Set(); };
                scheduler.Schedule(1);
                Assert.True(first.Wait(5000));
                // Past the half-second pause after a firing (a stop within it is undone), before
                // the next firing a second later.
                Thread.Sleep(900);
                Assert.Equal(1, fired);
                scheduler.ScheduleStop();
                Thread.Sleep(1500);
                Assert.Equal(1, fired);
            }
        }
    }
}
