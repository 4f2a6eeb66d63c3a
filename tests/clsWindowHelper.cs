/*
 * Builds one test's setting: a temporary folder with a package file and an update list, a kernel
 * whose update manager reads that list, and the frame with the Update Manager opened from its
 * menu. Tests read cells, row colours and enabled buttons, and click row buttons through the
 * grid's own mouse handler. They wait with WaitFor, which keeps the message loop running. Dispose
 * closes the window and the frame and deletes the folder. Tests in this assembly run one at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using PACTware;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PWUpdateManager.Tests
{
	/// <summary>The frame on an update list that the test writes, with the Update Manager opened from its menu.</summary>
	internal sealed class clsWindowHelper : IDisposable
	{
		/// <summary>
		/// Grid column indexes: column 0 holds each row's buttons, then type, offered version,
		/// installed version, state text and download progress.
		/// </summary>
		public const int CCOL_TYPE = 1, CCOL_VERSION = 5, CCOL_INSTALLED = 6, CCOL_STATE = 7, CCOL_PROGRESS = 8;

		public readonly string Dir = Path.Combine(Path.GetTempPath(), "pwum-" + Guid.NewGuid().ToString("N"));
		public readonly List<string> Messages = new List<string>();
		public readonly clsKernel Kernel;
		public readonly frmMain Frame;
		public readonly Form Window;
		public readonly DataGridView Grid;

		/// <summary>updates: the list's update elements; null: the frame runs without an update list</summary>
		public clsWindowHelper(string updates)
		{
			Directory.CreateDirectory(Dir);
			File.WriteAllText(Path.Combine(Dir, "pkg.bin"), new string('x', 3000));
			if (updates != null)
				WriteList(updates);
			// With null the kernel has no update manager, which the opened control reports through
			// the error handler.
			Kernel = new clsKernel(updates == null ? null : new clsUpdateManager(ListFile));
			// Subscribed before the frame is built, so messages raised while the window opens are
			// caught.
			Kernel.ErrorHandler.MessageAdded += Messages.Add;
			Frame = new frmMain(Kernel);
			Frame.Show();
			((ToolStripMenuItem)Frame.MainMenuStrip.Items[0]).DropDownItems[0].PerformClick();
			Window = Frame.OwnedForms.Single();
			Grid = Find<GridControl>().Controls.OfType<DataGridView>().Single();
			Application.DoEvents();
		}

		public string ListFile { get { return Path.Combine(Dir, "updates.xml"); } }

		public static string Update(string name, string attributes)
		{
			return "<update type=\"CompanySpecificUpdate\" vendor=\"Contoso\" name=\"" + name + "\" " + attributes + " />";
		}

		public void WriteList(string updates)
		{
			File.WriteAllText(ListFile, "<updates>" + updates + "</updates>");
		}

		public T Find<T>(Control parent = null) where T : Control
		{
			foreach (Control child in (parent ?? Window).Controls)
			{
				T found = child as T ?? Find<T>(child);
				if (found != null)
					return found;
			}
			return null;
		}

		public string Cell(int row, int column)
		{
			return Convert.ToString(Grid[column, row].Value);
		}

		public Color RowColor(int row)
		{
			return Grid[CCOL_TYPE, row].Style.BackColor;
		}

		public string[] EnabledButtons(int row)
		{
			// Column 0's cell carries the row's button editor in its Tag, and each button is named
			// by its own string Tag, such as "RESUME".
			return ((RepositoryItemButtonEdit)Grid[0, row].Tag).Buttons.Where(b => b.Enabled).Select(b => (string)b.Tag).ToArray();
		}

		/// <summary>A mouse click on the grid's cell at the middle of the row's button with that tag.</summary>
		public void Click(int row, string tag)
		{
			Rectangle cell = Grid.GetCellDisplayRectangle(0, row, false);
			Rectangle button = ButtonEditViewInfo.Layout((RepositoryItemButtonEdit)Grid[0, row].Tag, cell).Single(b => (string)b.Key.Tag == tag).Value;
			// Offsets are taken relative to the cell. For example, a button at X 50 and width 20
			// in a cell at X 10 gives x = 50 + 10 - 10 = 50.
			int x = button.X + button.Width / 2 - cell.X, y = button.Y + button.Height / 2 - cell.Y;
			// OnCellMouseClick is not public, so it is invoked by reflection to raise
			// CellMouseClick as a real click would.
			typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(Grid, new object[] { new DataGridViewCellMouseEventArgs(0, row, x, y, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)) });
			Application.DoEvents();
		}

		public void WaitFor(Func<bool> condition)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!condition())
			{
				// Fails the test after 15 seconds. DoEvents lets the window apply queued state
				// changes between checks.
				Assert.True(watch.Elapsed < TimeSpan.FromSeconds(15), "timed out");
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		public void Dispose()
		{
			Window.Close();
			Frame.Dispose();
			Application.DoEvents();
			Directory.Delete(Dir, true);
		}
	}
}
