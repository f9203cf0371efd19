/*
 * Writes each publishing step to the console, one line per step.
 */
using System;

namespace Dorvanex.ApplicationUpdater.Publishing
{
	internal sealed class ConsolePublisherOutput : IPublisherOutput
	{
		public void OnNextPublisherStep(string step)
		{
			Console.WriteLine(step);
		}
	}
}
