// Stand-in for PACTware's SDK library PWID: the types and members that the PWUpdateManager add-in calls,
// written from its callers (not PACTware's code). The frame stand-in (stubs/PACTware) implements the interfaces.
using System;
using System.Collections.Generic;
using PWID.Delegates;
using PWID.Enumerations;
using PWID.EventArgs;
using PWID.Interfaces;

namespace PWID
{
	/// <summary>The control that an add-in shows for a user-interface type, and how the frame shows it.</summary>
	public class PACTwareUserInterfaceInformation
	{
		public readonly string ControlClassName;
		public readonly PACTwareEnumWindowDisplayTyp DisplayTyp;

		public PACTwareUserInterfaceInformation(string controlclassname, PACTwareEnumWindowDisplayTyp displaytyp)
		{
			ControlClassName = controlclassname;
			DisplayTyp = displaytyp;
		}
	}
}

namespace PWID.Classes
{
	/// <summary>An item that an add-in puts into one of the frame's menus.</summary>
	public class PACTwareMenuItem
	{
		public readonly string Text;
		public readonly PACTwareEnumUserinterfaceType UserinterfaceType;
		public readonly string TypInfo;

		public PACTwareMenuItem(bool enabled, string text, bool check, bool visible, object image, object subitems,
			PACTwareEnumUserinterfaceType userinterfacetype, string typinfo)
		{
			Text = text;
			UserinterfaceType = userinterfacetype;
			TypInfo = typinfo;
		}
	}
}

namespace PWID.Enumerations
{
	public enum PACTwareEnumMenuTyp { GlobalSolutionTree_BasicFunction }

	public enum PACTwareEnumUserinterfaceType { None }

	public enum PACTwareEnumWindowDisplayTyp { DocumentWindow }

	public enum PACTwareEnumUpdateInfoType { CompanySpecificUpdate, ManufacturerSpecificUpdate, Other, WATCHER_DRV_UPDATE }

	public enum PACTwareEnumUpdateInfoInstallState { NOT_INSTALLED, NOT_INSTALLABLE, OUT_OF_DATE, LATEST_VERSION, NEWER_VERSION_INSTALLED }

	public enum enumDownloadState { ID_NOT_DOWNLOADED, ID_DOWNLOADING, ID_PAUSED, ID_AVAILABLE, ID_PREPARE_ACTION }
}

namespace PWID.Delegates
{
	/// <summary>Handler of the update manager's StateProgressChanged; the sender is the update info that changed.</summary>
	public delegate void PACTwareEventHandler(object sender, PACTwareEventBaseArgs e);
}

namespace PWID.EventArgs
{
	public class PACTwareEventBaseArgs : System.EventArgs
	{
	}
}

namespace PWID.Helper
{
	/// <summary>What the frame hands to a control it shows: the frame's user-interface kernel.</summary>
	public class clsSourceObject
	{
		public IPACTwareUIKernel UIKernel { get; set; }
	}
}

namespace PWID.Interfaces
{
	public interface IPACTwareProjectNode
	{
	}

	public interface IPACTwareUIKernel
	{
		IPACTwareKernel PACTwareKernel { get; }
	}

	public interface IPACTwareKernel
	{
		/// <summary>null when the frame runs no update manager</summary>
		IPACTwareUpdateManager UpdateManager { get; }
		IPACTwareErrorHandler ErrorHandler { get; }
	}

	public interface IPACTwareErrorHandler
	{
		IAsyncResult BeginAdd(string id, object source, string message, AsyncCallback callback, object state);
	}

	public interface IPACTwareUpdateManager
	{
		IEnumerable<IPACTwareUpdateInfo> Collection { get; }
		DateTime? LastUpdate { get; }
		event PACTwareEventHandler StateProgressChanged;
		IAsyncResult BeginRefresh(bool force, AsyncCallback callback, object state);
		IAsyncResult BeginStartResumeDownload(IPACTwareUpdateInfo info, AsyncCallback callback, object state);
		IAsyncResult BeginPauseDownload(IPACTwareUpdateInfo info, AsyncCallback callback, object state);
		IAsyncResult BeginInstall(IPACTwareUpdateInfo info, AsyncCallback callback, object state);
		IAsyncResult BeginDiscardPackageDownload(IPACTwareUpdateInfo info, AsyncCallback callback, object state);
		bool EndDiscardPackageDownload(IAsyncResult result);
	}

	public interface IPACTwareUpdateInfo
	{
		PACTwareEnumUpdateInfoType UpdateInfoType { get; }
		string Vendor { get; }
		string Name { get; }
		string VersionDescription { get; }
		/// <summary>version of the update; null when it gives none</summary>
		Version InstallVersion { get; }
		string LocalVersion { get; }
		string VersionLink { get; }
		enumDownloadState DownloadState { get; }
		/// <summary>0..100</summary>
		int DownloadProgress { get; }
		string Error { get; }
		PACTwareEnumUpdateInfoInstallState InstallState { get; }
	}
}
