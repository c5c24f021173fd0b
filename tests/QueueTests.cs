/*
 * Tests ValtaVel's message queue wrapper and Scheduler. The queue test opens two instances on a
 * fresh private queue and checks order, the timeout on an empty queue and asynchronous receipt
 * through ReceiveCompleted. The scheduler tests count firings from the SchedulerFired event with
 * Interlocked and time their checks with sleeps and waits bounded at five seconds. The monthly
 * test reaches the private _timer field and _timer_Elapsed handler by reflection to simulate an
 * elapse short of the target.
 */
using System;
using System.Reflection;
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
            // A GUID suffix gives each run a new queue, so no messages from earlier runs remain.
            string path = @".\private$\test" + Guid.NewGuid().ToString("N");
            using (var sender = new MessageQueue(path, 1))
            using (var receiver = new MessageQueue(path, 1))
            {
                Assert.True(sender.Send("one"));
                Assert.True(sender.Send("two"));
                Assert.Equal("one", receiver.Receive().Body);
                Assert.Equal("two", receiver.Receive().Body);
                // An empty queue makes Receive throw TimeoutException rather than return null.
                Assert.Throws<TimeoutException>(() => receiver.Receive());

                object got = null;
                var done = new ManualResetEventSlim();
                receiver.ReceiveCompleted += (s, e) => { got = e.Message; done.Set(); };
                // The receive is begun before the send, so the handler gets a message that arrives
                // later; the wait is capped at five seconds.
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
                // Within the half-second pause after a firing, the next firing being a second later.
                Thread.Sleep(100);
                scheduler.ScheduleStop();
                // 1800 ms is longer than the next one-second firing would take, so a count still
                // at 1 shows the stop held.
                Thread.Sleep(1800);
                Assert.Equal(1, fired);
            }
        }

        [Fact]
        public void Scheduler_HandlerSlowerThanTheInterval_IsNotRunTwiceAtOnce()
        {
            int running = 0, most = 0;
            using (var scheduler = new Scheduler())
            {
                scheduler.SchedulerFired += (s, e) =>
                {
                    // Increment returns the new count, so most records the peak of handlers
                    // running at once.
                    most = Math.Max(most, Interlocked.Increment(ref running));
                    Thread.Sleep(2500);
                    Interlocked.Decrement(ref running);
                };
                // Each 2.5 s run spans at least two 1 s intervals during the 4 s window, yet the
                // peak must stay 1.
                scheduler.Schedule(1);
                Thread.Sleep(4000);
                scheduler.ScheduleStop();
            }
            Assert.Equal(1, most);
        }

        [Fact]
        public void Scheduler_MonthlyPastTheTimersLimit_StaysArmedWithoutFiring()
        {
            int fired = 0;
            using (var scheduler = new Scheduler())
            {
                scheduler.SchedulerFired += (s, e) => Interlocked.Increment(ref fired);
                // Today at midnight has passed, so the next firing is a month (28 days or more) away.
                scheduler.ScheduleMonthly(DateTime.Now.Day, "00:00:00");
                var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                // The private timer is read to check it stays enabled while the target is still
                // far off.
                var timer = (System.Timers.Timer)typeof(Scheduler).GetField("_timer", flags).GetValue(scheduler);
                Assert.True(timer.Enabled);
                // The limit elapsing short of the target re-arms the timer and raises nothing.
                typeof(Scheduler).GetMethod("_timer_Elapsed", flags).Invoke(scheduler, new object[] { timer, null });
                Assert.True(timer.Enabled);
                Assert.Equal(0, fired);
                scheduler.ScheduleStop();
            }
        }
    }
}
