/*
 * Wraps one update info record for display, turning its download state, update type and install
 * version into text. While the caller-set StartActionActive flag is true, the reported download
 * state becomes ID_PREPARE_ACTION, and the state text follows that override.
 */
using PWID.Classes;
using PWID.Delegates;
using PWID.Enumerations;
using PWID.EventArgs;
using PWID.Helper;
using PWID.Interfaces;
using System;

namespace PWUpdateManager.Classes
{
	internal class clsUpdateItem
	{
		IPACTwareUIKernel m_UiKernel = null;
		public readonly IPACTwareUpdateInfo UpdateInfo = null;
		private Object m_LockObject = new Object();

		bool m_StartActionActive = false;
		
		public clsUpdateItem(IPACTwareUpdateInfo updateinfo, IPACTwareUIKernel uikernel)
		{
			UpdateInfo = updateinfo;
			m_UiKernel = uikernel;
		}

		public enumDownloadState DownloadState
		{
			get
			{
				enumDownloadState state = UpdateInfo.DownloadState;
				// The flag wins over the stored state, so ID_DOWNLOADING reads as
				// ID_PREPARE_ACTION while it is set.
				if (m_StartActionActive) state = enumDownloadState.ID_PREPARE_ACTION;
				return state;
			}
		}

		public string DownloadStateStr
		{
			get
			{
				string str = "";
				// A state with no case leaves the text empty.
				switch (this.DownloadState)
				{
					case enumDownloadState.ID_AVAILABLE: str = "local available"; break;
					case enumDownloadState.ID_DOWNLOADING: str = "downloading"; break;
					case enumDownloadState.ID_NOT_DOWNLOADED: str = "not available"; break;
					case enumDownloadState.ID_PAUSED: str = "paused"; break;
					case enumDownloadState.ID_PREPARE_ACTION: str = "prepare action"; break;
				}
				// A non-empty error is appended, giving e.g. "paused / Error: " plus the message.
				if (!String.IsNullOrEmpty(UpdateInfo.Error)) str = str + " / Error: " + UpdateInfo.Error;
				return str;
			}
		}

		public string InfoTypeStr
		{
			get
			{
				string str = "";
				switch (UpdateInfo.UpdateInfoType)
				{
					case PACTwareEnumUpdateInfoType.CompanySpecificUpdate: str = "DTM"; break;
					case PACTwareEnumUpdateInfoType.ManufacturerSpecificUpdate: str = "Vendor"; break;
					case PACTwareEnumUpdateInfoType.Other: str = "Other"; break;
					// Unmapped types fall back to the enum member's name.
					default: str = UpdateInfo.UpdateInfoType.ToString(); break;
				}
				return str;
			}
		}

		public string InfoVersionStr
		{
			get
			{
				string str = "";
				// A null install version yields an empty string.
				if (UpdateInfo.InstallVersion != null) str = UpdateInfo.InstallVersion.ToString();
				return str;
			}
		}

		public bool StartActionActive { get { return m_StartActionActive; } set { m_StartActionActive = value; } }

		
	}
}
