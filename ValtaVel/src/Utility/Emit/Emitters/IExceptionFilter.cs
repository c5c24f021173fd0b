/*
 * Contract for handling an exception together with a method path string.
 */
using System;

namespace ValtaVel.Utility.Emit.Emitters
{
	public interface IExceptionFilter
	{
		void Filter(Exception ex, string methodPath);
	}
}
