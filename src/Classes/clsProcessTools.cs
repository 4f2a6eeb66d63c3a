/*
 * Launches external programs through System.Diagnostics.Process. RunShellExecute starts a file
 * through the shell and reports success as a bool. Execute can hide the window, request elevation
 * and, if asked, poll until the process exits while a caller handler may cancel.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;

namespace PWUpdateManager.Classes
{
	public class clsProcessTools
	{
		/// <summary>Starts process. File-Property must be set by caller.</summary>
		/// <seealso cref="System.Diagnostics.Process"/>
		/// <returns>success</returns>
		public static bool RunShellExecute(string file)
		{
			bool b = false;

			Process p = new Process();
			p.StartInfo.ErrorDialog = true;
			p.StartInfo.FileName = file;
			p.StartInfo.UseShellExecute = true;

			// Any start failure, such as a missing file, is swallowed here, so the caller sees
			// only false.
			try
			{
				p.Start();
				b = true;
			}
			catch { }

			return b;
		}

		/// <summary>Starts process. File-Property must be set by caller.</summary>
		/// <seealso cref="System.Diagnostics.Process"/>
		/// <returns>success</returns>
		public static int Execute(string file, string cmdline = null, CancelEventHandler cancelhandler = null,
			bool hide = false, bool requiresadminrights = false, bool waitendprocess = false)
		{
			int exitcode = 0;
			CancelEventArgs cea = new CancelEventArgs();

			using (Process p = new Process())
			{
				if (hide)
				{
					p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
					p.StartInfo.CreateNoWindow = true;
				}
				if (requiresadminrights)
				{
					p.StartInfo.Verb = "runas";
				}

				p.StartInfo.FileName = file;
				// The working directory is the file's own folder, so relative paths used by the
				// started program resolve there.
				p.StartInfo.WorkingDirectory = Path.GetDirectoryName(file);

				if (!string.IsNullOrEmpty(cmdline))
				{
					p.StartInfo.Arguments = cmdline;
				}

				p.Start();

				//wait for exit
				if (waitendprocess)
				{
					// Polls in 100 ms steps and asks the handler before each wait while the
					// process runs; setting Cancel throws OperationCanceledException but does not
					// stop the started process.
					do
					{
						if (!p.HasExited && cancelhandler != null)
						{
							cancelhandler(p, cea);
							if (cea.Cancel)
							{
								throw new OperationCanceledException();
							}
						}
					}
					while (!p.WaitForExit(100));
					exitcode = p.ExitCode;
				}
			}

			// Stays 0 when not waiting, so 0 alone does not prove success.
			return exitcode;
		}

	}
}
