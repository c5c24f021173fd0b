using System;
using System.Timers;
namespace ValtaVel.Utils
{
    /// <summary>
    ///   Daily, Weekly, Monthly or Interval schedules using a Timer element in .Net.
    /// </summary>
    public class Scheduler : IDisposable
    {
        /// <summary>
        /// The internal timer.
        /// </summary>
        private Timer _timer = null;

        /// <summary>
        /// Type of interval to schedule: Daily, Weekly, Monthly or Interval
        /// </summary>
        private ScheduleInterval _interval;

        /// <summary>
        /// Day of the month to schedule if interval = monthly
        /// </summary>
        private int _dayOfMonth;

        /// <summary>
        /// Day of the week to schedule if interval = weekly
        /// </summary>
        private DayOfWeek _dayOfWeek;

        /// <summary>
        /// The time string.
        /// </summary>
        private string _timeString;

        /// <summary>
        /// flag to check if the schedule is started.
        /// </summary>
        private bool _isStart;

        /// <summary>
        /// flag to check if the timer is armed for its limit, short of the next firing.
        /// </summary>
        private bool _isShort;

        /// <summary>
        /// Event to fire when the schedule fires
        /// </summary>
        public event EventHandler SchedulerFired;

        /// <summary>
        /// Initializes a new instance of the Scheduler class
        /// </summary>
        public Scheduler()
        {
            _timer = new Timer();
            // One Elapsed per arming: SetTimer arms the next one after the handlers return.
            _timer.AutoReset = false;
            _timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);
        }

        /// <summary>
        /// Handles the timer's Elapsed event and raises <see cref="SchedulerFired"/>.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.Timers.ElapsedEventArgs"/> instance containing the event data.</param>
        private void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Handlers run on a thread-pool thread; the timer is not re-armed until they return, so
            // a slow handler delays the next firing rather than overlapping it.
            if (this.SchedulerFired.IsNotNull() && !_isShort)
            {
                SchedulerFired(this, e);
            }
            // Each schedule is one-shot: the timer is stopped and a fresh interval is computed, so
            // the period is never left at the value computed for this run.
            _timer.Stop();
            // The half-second pause moves "now" past the target time, so the daily, weekly or
            // monthly branch does not compute an interval of about zero and fire twice.
            if (!_isShort) System.Threading.Thread.Sleep(500);
            // _isStart is read after the pause, under the lock ScheduleStop takes, so a stop made
            // at any moment holds.
            lock (_timer)
            {
                if (_isStart && _timer.IsNotNull()) SetTimer();
            }
        }

        /// <summary>
        /// Sets the timer.
        /// </summary>
        private void SetTimer()
        {
            if (_timer.IsNotNull())
            {
                _isStart = true;
                // Interval must be greater than zero; a target that is exactly now yields zero and
                // Timer throws.
                // Timer takes at most Int32.MaxValue ms (about 24.8 days); a later firing is
                // reached by re-arming when the limit elapses.
                double interval = GetNextInterval();
                _isShort = interval > Int32.MaxValue;
                _timer.Interval = Math.Min(interval, Int32.MaxValue);
                _timer.Start();
            }
        }

        /// <summary>
        /// Validates the timing parameters to ensure a valid schedule can be made.
        /// </summary>
        private void Validate()
        {
            if (_timeString.IsNull() || _timeString.Trim() == "")
                throw new ApplicationException("Time to fire cannot be null");
        }

        /// <summary>
        /// To stop the internal schedule.
        /// </summary>
        public void ScheduleStop()
        {
            lock (_timer)
            {
                _isStart = false;
                _timer.Stop();
                _timer.Enabled = false;
            }
        }

        /// <summary>
        /// Gets the next interval in milliseconds for the defined schedule.
        /// </summary>
        /// <returns>Return the next interval in milliseconds.</returns>
        private double GetNextInterval()
        {
            DateTime sDate;
            TimeSpan ts = new TimeSpan();
            int days;
            switch (_interval)
            {
                case ScheduleInterval.Interval:
                    // Interval mode treats the string as whole seconds: one tick is 100 ns, so
                    // 10,000,000 ticks make a second; "30" gives 30,000 ms.
                    ts = new TimeSpan(Convert.ToInt64(_timeString) * TimeSpan.TicksPerSecond);
                    break;

                case ScheduleInterval.EveryDay:
                    // Parsing a time-only string takes today's date, so the difference is to that
                    // time today; when it is already past, the same time tomorrow is used.
                    sDate = DateTime.Parse(_timeString);
                    ts = sDate - DateTime.Now;
                    if (ts.TotalMilliseconds < 0)
                    {
                        ts = sDate.AddDays(1) - DateTime.Now;
                    }
                    break;

                case ScheduleInterval.EveryMonth:
                    sDate = DateTime.Parse(_timeString);
                    // Day count comes from the current month; when today is past the target day,
                    // the gap is the rest of this month plus the target day. On 20 April with day
                    // 5: 30 - 20 + 5 = 15 days, landing on 5 May.
                    int maxDaysInMonth = System.DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                    if (DateTime.Now.Day > _dayOfMonth)
                    {
                        // The day offset is added to today's date at the parsed time, so sDate
                        // lands on the target day one month ahead.
                        sDate = sDate.AddDays(maxDaysInMonth - DateTime.Now.Day + _dayOfMonth);
                    }
                    else if (_dayOfMonth == DateTime.Now.Day)
                    {
                        if (sDate < DateTime.Now)
                        {
                            sDate = sDate.AddDays(maxDaysInMonth);
                        }
                    }
                    else
                    {
                        days = _dayOfMonth - DateTime.Now.Day;
                        sDate = sDate.AddDays(days);
                    }
                    ts = sDate - DateTime.Now;
                    break;

                case ScheduleInterval.EveryWeek:
                    sDate = DateTime.Parse(_timeString);
                    if (DateTime.Now.DayOfWeek > _dayOfWeek)
                    {
                        // DayOfWeek runs Sunday = 0 to Saturday = 6. Today Friday (5) with target
                        // Monday (1) gives 4, so 7 - 4 = 3 days ahead.
                        days = DateTime.Now.DayOfWeek - _dayOfWeek;
                        sDate = sDate.AddDays(7 - days);
                    }
                    else if (DateTime.Now.DayOfWeek == _dayOfWeek)
                    {
                        if (sDate < DateTime.Now)
                        {
                            sDate = sDate.AddDays(7);
                        }
                    }
                    else
                    {
                        days = _dayOfWeek - DateTime.Now.DayOfWeek;
                        sDate = sDate.AddDays(days);
                    }
                    ts = sDate - DateTime.Now;
                    break;
            }
            return ts.TotalMilliseconds;
        }

        /// <summary>
        /// Schedules the interval.
        /// </summary>
        /// <param name="Interval">The interval.</param>
        public void Schedule(int Interval)
        {
            _interval = ScheduleInterval.Interval;
            // Validate always passes here, since an int always formats to a non-empty string.
            _timeString = Interval.ToString();
            Validate();
            SetTimer();
        }

        /// <summary>
        /// Schedules the daily.
        /// </summary>
        /// <param name="time">The time.</param>
        public void ScheduleDaily(string time)
        {
            _interval = ScheduleInterval.EveryDay;
            _timeString = time;
            Validate();
            SetTimer();
        }

        /// <summary>
        /// Schedules the weekly.
        /// </summary>
        /// <param name="dayOfWeek">The day of week.</param>
        /// <param name="time">The time.</param>
        public void ScheduleWeekly(DayOfWeek dayOfWeek, string time)
        {
            _interval = ScheduleInterval.EveryWeek;
            _dayOfWeek = dayOfWeek;
            _timeString = time;
            Validate();
            SetTimer();
        }

        /// <summary>
        /// Schedules the monthly.
        /// </summary>
        /// <param name="dayOfMonth">The day of month.</param>
        /// <param name="time">The time.</param>
        public void ScheduleMonthly(int dayOfMonth, string time)
        {
            int maxDaysInMonth = System.DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
            // The day is clamped against the current month only; 31 scheduled in April is stored
            // as 30 for every later month.
            if (dayOfMonth > maxDaysInMonth) dayOfMonth = maxDaysInMonth;
            _interval = ScheduleInterval.EveryMonth;
            _dayOfMonth = dayOfMonth;
            _timeString = time;
            Validate();
            SetTimer();
        }

        /// <summary>
        /// Releases all resource used by the <see cref="T:Scheduler"/> object.
        /// </summary>
        public void Dispose()
        {
            _timer.Dispose();
        }

        
    }
}
