/*
 * Runs /bin/sh through clsProcessTools.Execute. The call must return the child's exit code, and a
 * cancel handler that sets Cancel while the child sleeps must end it with
 * OperationCanceledException.
 */
using System;
using PWUpdateManager.Classes;
using Xunit;

namespace PWUpdateManager.Tests
{
	public class clsProcessToolsTests
	{
		[Fact]
		public void ExecuteWaitsAndReturnsTheExitCode()
		{
			Assert.Equal(3, clsProcessTools.Execute("/bin/sh", "-c \"exit 3\"", null, true, false, true));
		}

		[Fact]
		public void ExecuteThrowsWhenTheCancelHandlerCancels()
		{
			Assert.Throws<OperationCanceledException>(() =>
				clsProcessTools.Execute("/bin/sh", "-c \"sleep 2\"", (sender, e) => e.Cancel = true, true, false, true));
		}
	}
}
