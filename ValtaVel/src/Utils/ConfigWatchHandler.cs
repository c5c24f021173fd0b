using System.Reflection.Emit;
using ValtaVel.Utility.Emit;

namespace ValtaVel.Utils
{
	/// <summary>
	/// ConfigWatchHandler
	/// </summary>
	public delegate void ConfigWatchHandler(object sender, System.IO.FileSystemEventArgs e);
}
