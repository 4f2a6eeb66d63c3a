// Stand-in for the PACTware frame's update manager: reads an update list made by the user (XML, see README.md)
// and downloads, pauses, discards and installs its packages for real, on local files. Not PACTware's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using PWID.Delegates;
using PWID.Enumerations;
using PWID.EventArgs;
using PWID.Interfaces;

namespace PACTware
{
	public class clsUpdateInfo : IPACTwareUpdateInfo
	{
		/// <summary>full path of the file that a download fetches; null when the update has none</summary>
		internal string Package;
		internal volatile bool m_Stop;
		internal Task m_Worker;

		public PACTwareEnumUpdateInfoType UpdateInfoType { get; internal set; }
		public string Vendor { get; internal set; }
		public string Name { get; internal set; }
		public string VersionDescription { get; internal set; }
		public Version InstallVersion { get; internal set; }
		public string LocalVersion { get; internal set; }
		public string VersionLink { get; internal set; }
		public enumDownloadState DownloadState { get; internal set; }
		public int DownloadProgress { get; internal set; }
		public string Error { get; internal set; }

		public PACTwareEnumUpdateInfoInstallState InstallState
		{
			get
			{
				if (Package == null)
					return PACTwareEnumUpdateInfoInstallState.NOT_INSTALLABLE;
				if (string.IsNullOrEmpty(LocalVersion))
					return PACTwareEnumUpdateInfoInstallState.NOT_INSTALLED;
				int compare = new Version(LocalVersion).CompareTo(InstallVersion);
				if (compare < 0)
					return PACTwareEnumUpdateInfoInstallState.OUT_OF_DATE;
				return compare == 0 ? PACTwareEnumUpdateInfoInstallState.LATEST_VERSION : PACTwareEnumUpdateInfoInstallState.NEWER_VERSION_INSTALLED;
			}
		}
	}

	public class clsUpdateManager : IPACTwareUpdateManager
	{
		private const int CSTEPS = 10;
		private const int CSTEP_DELAY_MS = 150;

		private readonly string m_ListFile;
		private readonly string m_DownloadDir;
		private readonly List<clsUpdateInfo> m_Items = new List<clsUpdateInfo>();

		public clsUpdateManager(string listfile)
		{
			m_ListFile = Path.GetFullPath(listfile);
			m_DownloadDir = Path.Combine(Path.GetDirectoryName(m_ListFile), "downloads");
			ReadList();
		}

		public IEnumerable<IPACTwareUpdateInfo> Collection { get { lock (m_Items) return m_Items.ToArray(); } }
		public DateTime? LastUpdate { get; private set; }
		public event PACTwareEventHandler StateProgressChanged;

		/// <summary>Adds the list's new entries; known ones (same vendor and name) keep their state.</summary>
		private void ReadList()
		{
			string dir = Path.GetDirectoryName(m_ListFile);
			foreach (XElement entry in XDocument.Load(m_ListFile).Root.Elements("update"))
			{
				string vendor = (string)entry.Attribute("vendor"), name = (string)entry.Attribute("name");
				string version = (string)entry.Attribute("version"), package = (string)entry.Attribute("package");
				lock (m_Items)
				{
					if (m_Items.Any(i => i.Vendor == vendor && i.Name == name))
						continue;
					m_Items.Add(new clsUpdateInfo
					{
						UpdateInfoType = (PACTwareEnumUpdateInfoType)Enum.Parse(typeof(PACTwareEnumUpdateInfoType), (string)entry.Attribute("type")),
						Vendor = vendor,
						Name = name,
						VersionDescription = (string)entry.Attribute("description"),
						InstallVersion = version == null ? null : new Version(version),
						LocalVersion = (string)entry.Attribute("installed"),
						VersionLink = (string)entry.Attribute("link"),
						Package = package == null ? null : Path.Combine(dir, package),
					});
				}
			}
		}

		private static IAsyncResult Run(Func<bool> action, AsyncCallback callback, object state)
		{
			Task<bool> task = new Task<bool>(s => action(), state);
			if (callback != null)
				task.ContinueWith(t => callback(t));
			task.Start();
			return task;
		}

		private void Changed(clsUpdateInfo info)
		{
			StateProgressChanged?.Invoke(info, new PACTwareEventBaseArgs());
		}

		private string Target(clsUpdateInfo info)
		{
			return Path.Combine(m_DownloadDir, Path.GetFileName(info.Package));
		}

		public IAsyncResult BeginRefresh(bool force, AsyncCallback callback, object state)
		{
			return Run(() => { ReadList(); LastUpdate = DateTime.Now; return true; }, callback, state);
		}

		public IAsyncResult BeginStartResumeDownload(IPACTwareUpdateInfo updateinfo, AsyncCallback callback, object state)
		{
			clsUpdateInfo info = (clsUpdateInfo)updateinfo;
			return Run(() =>
			{
				lock (info)
				{
					if (info.DownloadState == enumDownloadState.ID_DOWNLOADING || info.DownloadState == enumDownloadState.ID_AVAILABLE)
						return false;
					info.Error = null;
					if (info.Package == null || !File.Exists(info.Package))
						info.Error = info.Package == null ? "no package for this update" : "package not found: " + info.Package;
					else
					{
						info.m_Stop = false;
						info.DownloadState = enumDownloadState.ID_DOWNLOADING;
						info.m_Worker = Task.Factory.StartNew(() => Download(info), TaskCreationOptions.LongRunning);
					}
				}
				Changed(info);
				return info.Error == null;
			}, callback, state);
		}

		/// <summary>Copies the package in steps into the download folder, from the part kept by a pause.</summary>
		private void Download(clsUpdateInfo info)
		{
			string target = Target(info), part = target + ".part";
			try
			{
				Directory.CreateDirectory(m_DownloadDir);
				using (FileStream source = File.OpenRead(info.Package))
				using (FileStream dest = new FileStream(part, FileMode.Append))
				{
					source.Position = dest.Length;
					byte[] buffer = new byte[Math.Max(1, (source.Length + CSTEPS - 1) / CSTEPS)];
					int count;
					while (!info.m_Stop && (count = source.Read(buffer, 0, buffer.Length)) > 0)
					{
						dest.Write(buffer, 0, count);
						info.DownloadProgress = (int)(100 * dest.Length / source.Length);
						Changed(info);
						Thread.Sleep(CSTEP_DELAY_MS);
					}
				}
				if (info.m_Stop)
					info.DownloadState = enumDownloadState.ID_PAUSED;
				else
				{
					File.Delete(target);
					File.Move(part, target);
					info.DownloadProgress = 100;
					info.DownloadState = enumDownloadState.ID_AVAILABLE;
				}
			}
			catch (IOException ex)
			{
				info.Error = ex.Message;
				info.DownloadState = enumDownloadState.ID_PAUSED;
			}
			Changed(info);
		}

		private static void Stop(clsUpdateInfo info)
		{
			info.m_Stop = true;
			info.m_Worker?.Wait();
		}

		public IAsyncResult BeginPauseDownload(IPACTwareUpdateInfo updateinfo, AsyncCallback callback, object state)
		{
			return Run(() => { Stop((clsUpdateInfo)updateinfo); return true; }, callback, state);
		}

		public IAsyncResult BeginDiscardPackageDownload(IPACTwareUpdateInfo updateinfo, AsyncCallback callback, object state)
		{
			clsUpdateInfo info = (clsUpdateInfo)updateinfo;
			return Run(() =>
			{
				Stop(info);
				string target = Target(info);
				bool discarded = File.Exists(target) || File.Exists(target + ".part");
				File.Delete(target);
				File.Delete(target + ".part");
				info.DownloadState = enumDownloadState.ID_NOT_DOWNLOADED;
				info.DownloadProgress = 0;
				Changed(info);
				return discarded;
			}, callback, state);
		}

		public bool EndDiscardPackageDownload(IAsyncResult result)
		{
			return ((Task<bool>)result).Result;
		}

		public IAsyncResult BeginInstall(IPACTwareUpdateInfo updateinfo, AsyncCallback callback, object state)
		{
			clsUpdateInfo info = (clsUpdateInfo)updateinfo;
			return Run(() =>
			{
				bool available = info.DownloadState == enumDownloadState.ID_AVAILABLE;
				info.Error = available ? null : "the package is not downloaded";
				if (available)
					info.LocalVersion = info.InstallVersion?.ToString();
				Changed(info);
				return available;
			}, callback, state);
		}
	}
}
