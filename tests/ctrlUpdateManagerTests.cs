/*
 * Drives the Update Manager window through clsWindowHelper on an update list written for each
 * test, and checks the grid after each click. The tests cover which updates are listed, buttons
 * and colours per state, downloading, pausing, restarting, installing, opening a link, reloading,
 * and a closed window ignoring state changes. Background work is awaited with WaitFor.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using Xunit;
using static PWUpdateManager.Tests.clsWindowHelper;

namespace PWUpdateManager.Tests
{
	/// <summary>The Update Manager window as the frame opens it, used through the grid's clicks.</summary>
	public class ctrlUpdateManagerTests
	{
		/// <summary>
		/// Offered as 1.2.0 with 1.1.0 installed and a package in the test folder, so it starts out
		/// of date and can be downloaded.
		/// </summary>
		private const string CDTM = "<update type=\"CompanySpecificUpdate\" vendor=\"Contoso\" name=\"Level DTM\" description=\"Radar\" version=\"1.2.0\" installed=\"1.1.0\" package=\"pkg.bin\" />";

		[Fact]
		public void ListsTheUpdatesButTheWatcherDrivers()
		{
			using (clsWindowHelper helper = new clsWindowHelper(CDTM
				+ "<update type=\"WATCHER_DRV_UPDATE\" vendor=\"Contoso\" name=\"Driver\" version=\"1.0\" />"
				+ "<update type=\"ManufacturerSpecificUpdate\" vendor=\"Fabrikam\" name=\"Library\" />"
				+ "<update type=\"Other\" vendor=\"Fabrikam\" name=\"Manual\" />"))
			{
				// Four updates are written but only three rows appear, because the watcher driver
				// update is left out.
				Assert.Equal(3, helper.Grid.RowCount);
				// Row 0, column by column: the button column, the type shown as DTM, vendor, name,
				// description, offered version, installed version, state and progress.
				Assert.Equal(new[] { "", "DTM", "Contoso", "Level DTM", "Radar", "1.2.0", "1.1.0", "not available", "0" },
					Enumerable.Range(0, 9).Select(column => helper.Cell(0, column)));
				Assert.Equal("Vendor", helper.Cell(1, CCOL_TYPE));
				Assert.Equal("", helper.Cell(1, CCOL_VERSION));
				Assert.Equal("Other", helper.Cell(2, CCOL_TYPE));
				Assert.Equal("-/-", helper.Find<TextEdit>().Text);
			}
		}

		[Fact]
		public void ReportsAMissingUpdateManager()
		{
			using (clsWindowHelper helper = new clsWindowHelper(null))
				Assert.Equal(new[] { "UpdateManager is not activated, please check registry." }, helper.Messages);
		}

		[Fact]
		public void ButtonsAndColourFollowTheRowsState()
		{
			using (clsWindowHelper helper = new clsWindowHelper(
				Update("A", "version=\"2.0\" package=\"pkg.bin\" link=\"info\"")
				+ Update("B", "version=\"2.0\"")
				+ Update("C", "version=\"2.0\" installed=\"1.0\" package=\"pkg.bin\"")
				+ Update("D", "version=\"2.0\" installed=\"2.0\" package=\"pkg.bin\"")
				+ Update("E", "version=\"2.0\" installed=\"3.0\" package=\"pkg.bin\"")))
			{
				Assert.Equal(new[] { "RESUME", "INFO" }, helper.EnabledButtons(0));
				Assert.Equal(new[] { "RESUME" }, helper.EnabledButtons(1));
				// Row colours by installed version: C (older installed) is light blue, D (equal)
				// light yellow and E (newer) light pink. A and B have nothing installed and differ
				// in whether they have a package.
				Assert.Equal(new[] { Color.LightGray, Color.LightGreen, Color.LightBlue, Color.LightYellow, Color.LightPink },
					Enumerable.Range(0, 5).Select(helper.RowColor));

				// Install is not enabled before a download, so clicking it leaves the state as it
				// was.
				helper.Click(0, "INSTALL");
				Assert.Equal("not available", helper.Cell(0, CCOL_STATE));
			}
		}

		[Fact]
		public void StartsADownload()
		{
			using (clsWindowHelper helper = new clsWindowHelper(CDTM + Update("Missing", "version=\"1.0\" package=\"none.bin\"")))
			{
				helper.Click(0, "RESUME");
				helper.WaitFor(() => helper.Cell(0, CCOL_STATE) == "downloading");
				Assert.Equal(new[] { "PAUSE", "RESTART" }, helper.EnabledButtons(0));
				List<int> progress = new List<int>();
				// A progress value is recorded on every poll. The values must never fall, must
				// pass through a value between 0 and 100, and must end at 100.
				helper.WaitFor(() =>
				{
					progress.Add(int.Parse(helper.Cell(0, CCOL_PROGRESS)));
					return helper.Cell(0, CCOL_STATE) == "local available";
				});
				Assert.Contains(progress, p => p > 0 && p < 100);
				Assert.Equal(progress.OrderBy(p => p), progress);
				Assert.Equal(100, progress.Last());
				Assert.Equal(new[] { "RESTART", "INSTALL" }, helper.EnabledButtons(0));

				// The second row names a package that does not exist in the folder, so its
				// download ends with an error appended to the state text.
				helper.Click(1, "RESUME");
				helper.WaitFor(() => helper.Cell(1, CCOL_STATE).StartsWith("not available / Error: "));
			}
		}

		[Fact]
		public void PausesAndResumesFromThePartKept()
		{
			using (clsWindowHelper helper = new clsWindowHelper(CDTM))
			{
				helper.Click(0, "RESUME");
				// Pauses after at least 30 percent has arrived. After resuming, progress never
				// drops below the paused value, and the finished copy in downloads must match the
				// source file.
				helper.WaitFor(() => int.Parse(helper.Cell(0, CCOL_PROGRESS)) >= 30);
				helper.Click(0, "PAUSE");
				helper.WaitFor(() => helper.Cell(0, CCOL_STATE) == "paused");
				Assert.Equal(new[] { "RESUME", "RESTART" }, helper.EnabledButtons(0));
				int paused = int.Parse(helper.Cell(0, CCOL_PROGRESS));

				helper.Click(0, "RESUME");
				helper.WaitFor(() =>
				{
					Assert.True(int.Parse(helper.Cell(0, CCOL_PROGRESS)) >= paused);
					return helper.Cell(0, CCOL_STATE) == "local available";
				});
				Assert.Equal(File.ReadAllText(Path.Combine(helper.Dir, "pkg.bin")), File.ReadAllText(Path.Combine(helper.Dir, "downloads", "pkg.bin")));
			}
		}

		[Fact]
		public void RestartsADownloadOnlyWhenItWasDiscarded()
		{
			using (clsWindowHelper helper = new clsWindowHelper(CDTM))
			{
				helper.Click(0, "RESUME");
				helper.WaitFor(() => helper.Cell(0, CCOL_STATE) == "local available");
				helper.Click(0, "RESTART");
				helper.WaitFor(() => helper.Cell(0, CCOL_STATE) == "downloading" && int.Parse(helper.Cell(0, CCOL_PROGRESS)) < 100);
				helper.WaitFor(() => helper.Cell(0, CCOL_STATE) == "local available");

				// With the downloads folder deleted, RESTART only returns the row to not
				// available. The sleep and DoEvents give a late download time to show before
				// checking that none started.
				Directory.Delete(Path.Combine(helper.Dir, "downloads"), true);
				helper.Click(0, "RESTART");
				helper.WaitFor(() => helper.Cell(0, CCOL_STATE) == "not available");
				System.Threading.Thread.Sleep(300);
				System.Windows.Forms.Application.DoEvents();
				Assert.Equal("not available", helper.Cell(0, CCOL_STATE));
			}
		}

		[Fact]
		public void InstallsAnUpdate()
		{
			using (clsWindowHelper helper = new clsWindowHelper(CDTM))
			{
				Assert.Equal(Color.LightBlue, helper.RowColor(0));
				helper.Click(0, "RESUME");
				helper.WaitFor(() => helper.Cell(0, CCOL_STATE) == "local available");
				helper.Click(0, "INSTALL");
				// Installing takes the installed version to the offered 1.2.0 and turns the row
				// from light blue to light yellow.
				helper.WaitFor(() => helper.Cell(0, CCOL_INSTALLED) == "1.2.0");
				Assert.Equal(Color.LightYellow, helper.RowColor(0));
			}
		}

		[Fact]
		public void OpensTheSetupInfo()
		{
			string dir = Path.Combine(Path.GetTempPath(), "pwum-info-" + System.Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string link = Path.Combine(dir, "info.sh");
			// The link is an executable script that creates a mark file next to itself, which
			// shows that INFO started it.
			File.WriteAllText(link, "#!/bin/sh\ntouch \"$0.mark\"\n");
			Process.Start("chmod", "+x " + link).WaitForExit();
			using (clsWindowHelper helper = new clsWindowHelper(Update("A", "version=\"1.0\" link=\"" + link + "\"")))
			{
				helper.Click(0, "INFO");
				helper.WaitFor(() => File.Exists(link + ".mark"));
			}
			Directory.Delete(dir, true);
		}

		[Fact]
		public void ReloadsTheList()
		{
			using (clsWindowHelper helper = new clsWindowHelper(CDTM))
			{
				helper.WriteList(CDTM + Update("New", "version=\"1.0\""));
				// Clicking the window's only SimpleButton reloads the list. The new row appears,
				// and the text box shows the manager's LastUpdate as a short date followed by a
				// long time.
				helper.Find<SimpleButton>().PerformClick();
				helper.WaitFor(() => helper.Grid.RowCount == 2);
				Assert.Equal("New", helper.Cell(1, 3));
				System.DateTime last = helper.Kernel.UpdateManager.LastUpdate.Value;
				Assert.Equal(last.ToShortDateString() + " " + last.ToLongTimeString(), helper.Find<TextEdit>().Text);
			}
		}

		[Fact]
		public void StopsFollowingTheUpdatesAfterClosing()
		{
			using (clsWindowHelper helper = new clsWindowHelper(CDTM))
			{
				// Closing is cancelled, so the grid stays on screen. After Close, though, a
				// download started directly on the manager must not reach the row, which stays at
				// not available.
				helper.Window.FormClosing += (sender, e) => e.Cancel = true;
				helper.Window.Close();
				PWID.Interfaces.IPACTwareUpdateInfo info = helper.Kernel.UpdateManager.Collection.Single();
				helper.Kernel.UpdateManager.BeginStartResumeDownload(info, null, null);
				helper.WaitFor(() => info.DownloadState == PWID.Enumerations.enumDownloadState.ID_AVAILABLE);
				System.Windows.Forms.Application.DoEvents();
				Assert.Equal("not available", helper.Cell(0, CCOL_STATE));
			}
		}
	}
}
