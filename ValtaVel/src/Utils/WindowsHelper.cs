/*
 * Declares the Windows shutdown options, the native structures for adjusting a process token's
 * privileges and for a system time, and an internal schedule interval enum.
 */
using ICSharpCode.SharpZipLib.Zip;
using System.Web;
using System.Net.Mail;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using ValtaVel.Cache;

namespace ValtaVel.Utils
{
    /// <summary>
    /// RestartOptions
    /// </summary>
	public enum RestartOptions : int
	{
		/// <summary>
		/// LogOff, ShutDown, Reboot and PowerOff match the ExitWindowsEx flag values 0, 1, 2 and 8;
		/// Suspend and Hibernate are negative and so match none of them.
		/// </summary>
		LogOff = 0,
		PowerOff = 8,
		Reboot = 2,
		ShutDown = 1,
		Suspend = -1,
		Hibernate = -2,
	}

    /// <summary>
    /// Field order must follow the native layout: a 4-byte count, then a single 12-byte entry, 16
    /// bytes in all, so the struct suits a count of 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TOKEN_PRIVILEGES
	{
		public int PrivilegeCount;
		public LUID_AND_ATTRIBUTES Privileges;
	}

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct LUID
	{
		public int LowPart;
		public int HighPart;
	}

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct LUID_AND_ATTRIBUTES
	{
		/// <summary>
		/// An 8-byte LUID followed by its attribute flags, 12 bytes in all.
		/// </summary>
		public LUID pLuid;
		public int Attributes;
	}

    /// <summary>
    /// SYSTEMTIME
    /// </summary>
    public struct SYSTEMTIME
    {
        /// <summary>
        /// wYear
        /// </summary>
        public ushort wYear;

        /// <summary>
        /// wMonth
        /// </summary>
        public ushort wMonth;

        /// <summary>
        /// wDayOfWeek
        /// </summary>
        public ushort wDayOfWeek;

        /// <summary>
        /// wDay
        /// </summary>
        public ushort wDay;

        /// <summary>
        /// wHour
        /// </summary>
        public ushort wHour;

        /// <summary>
        /// wMinute
        /// </summary>
        public ushort wMinute;

        /// <summary>
        /// wSecond
        /// </summary>
        public ushort wSecond;

        /// <summary>
        /// wMilliseconds
        /// </summary>
        public ushort wMilliseconds;
    }

    /// <summary>
    /// Members take the values 0 to 3 in declared order, so reordering changes their numbers.
    /// </summary>
    internal enum ScheduleInterval
	{
		Interval,
		EveryDay,
		EveryWeek,
		EveryMonth,
	}	
}
