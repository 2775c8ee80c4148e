/*
 * Runs the build-information version check on a thread-pool task and awaits it, swallowing any
 * exception the check throws.
 */
using System;
using System.Threading.Tasks;

namespace MIRIVEL.utilities.MIRIVEL_HEAD
{
	public static class AutoBuildSetup
	{
		#region fields
		/// <summary>
		/// Each call replaces this with the newest check's task.
		/// </summary>
		private static Task _task;
		#endregion

		#region properties
		#endregion

		#region constructors
		#endregion

		#region methods
		public static async Task CheckVersionBuildInformation()
		{
			_task = Task.Run(async () =>
			{
				try
				{
					await Setup.BuildInformation.CheckVersionBuildInformation().ConfigureAwait(false);
				}
				catch (Exception) { }
			});

			await Task.WhenAll(_task).ConfigureAwait(false);
		}

		#endregion

		#region events
		#endregion
	}
}
