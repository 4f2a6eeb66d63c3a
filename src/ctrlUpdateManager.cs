/*
 * Lists update packages from the kernel's update manager in a grid and lets the user start, pause,
 * restart, install or read about each one. OnLoad takes the update manager from the UI kernel,
 * fills m_DataList with clsUpdateItem wrappers through RefreshDataGrid, and subscribes to its
 * progress event. Every grid column is unbound, so cell values and the action column's editor are
 * supplied per row by view events. Button clicks become asynchronous calls on the update manager.
 * Progress events are moved onto the UI thread and refresh only the matching row. OnControlUnload
 * removes the subscription.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using PWBaseAddin.BaseControls;
using PWID.Enumerations;
using PWID.EventArgs;
using PWID.Interfaces;
using PWUpdateManager.Classes;
using PWUtil5;

namespace PWUpdateManager
{
    public partial class ctrlUpdateManager : ctrlPWBaseAddinControl
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// Prebuilt action editors keyed as "&lt;download state&gt;_&lt;0|1&gt;", where 1 means the
        /// item has a non-empty VersionLink. The string form of the state here must match the one
        /// built in gridDataView_CustomRowCellEdit, or no editor is found.
        /// </summary>
        private Dictionary<string, RepositoryItemButtonEdit> m_BtList;
        /// <summary>
        /// Grid data source; a list index is a data source index, turned into a row handle with
        /// GetRowHandle. Replaced on every refresh, so items held from an older list no longer
        /// match.
        /// </summary>
        private List<clsUpdateItem> m_DataList;
        /// <summary>
        /// Stays null until OnLoad finds a kernel with an update manager; reload and unload check
        /// it before use.
        /// </summary>
        private IPACTwareUpdateManager m_UpdateManager;

        #endregion PRIVATE MEMBERS

        #region PUBLIC INITIALIZATION

        public ctrlUpdateManager()
        {
            // Must run before the buttons are built, because CreateButton copies
            // repositoryItemButtonAction's buttons and registers new editors in gridData.
            InitializeComponent();

            Caption = "PACTware UpdateManager";
            SetStandardSize(Size);
            SetPACTwareDescriptor("{98D77B4F-634A-4EE1-92EF-0B0860073353}", "");

            // Unbound data, the per-row editor, click handling and row colouring all come from
            // these view events.
            gridDataView.CustomUnboundColumnData += gridDataView_CustomUnboundColumnData;
            gridDataView.CustomRowCellEdit += gridDataView_CustomRowCellEdit;
            gridDataView.RowCellClick += gridDataView_RowCellClick;
            gridDataView.RowCellStyle += gridDataView_RowCellStyle;

            //create buttons
            m_BtList = new Dictionary<string, RepositoryItemButtonEdit>();
            // Arguments are resume, pause, install, restart, info. For example, ID_AVAILABLE
            // enables install and restart, and enables info only in its "_1" variant. Both
            // ID_PREPARE_ACTION variants enable only pause.
            m_BtList.Add(enumDownloadState.ID_PAUSED + "_1", CreateButton(true, false, false, true, true));
            m_BtList.Add(enumDownloadState.ID_PAUSED + "_0", CreateButton(true, false, false, true, false));
            m_BtList.Add(enumDownloadState.ID_AVAILABLE + "_1", CreateButton(false, false, true, true, true));
            m_BtList.Add(enumDownloadState.ID_AVAILABLE + "_0", CreateButton(false, false, true, true, false));
            m_BtList.Add(enumDownloadState.ID_NOT_DOWNLOADED + "_1", CreateButton(true, false, false, false, true));
            m_BtList.Add(enumDownloadState.ID_NOT_DOWNLOADED + "_0", CreateButton(true, false, false, false, false));
            m_BtList.Add(enumDownloadState.ID_DOWNLOADING + "_1", CreateButton(false, true, false, true, true));
            m_BtList.Add(enumDownloadState.ID_DOWNLOADING + "_0", CreateButton(false, true, false, true, false));
            m_BtList.Add(enumDownloadState.ID_PREPARE_ACTION + "_1", CreateButton(false, true, false, false, false));
            m_BtList.Add(enumDownloadState.ID_PREPARE_ACTION + "_0", CreateButton(false, true, false, false, false));
        }

        #endregion PUBLIC INITIALIZATION

        #region WINDOWS FORMS INTERFACE

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion WINDOWS FORMS INTERFACE

        #region WINDOWS FORM ROUTINES

        /// <summary>
        /// Builds one editor by cloning each designer template button, keeping its image, tooltip
        /// and tag. Each button is enabled from the flag that matches its tag. The editor is
        /// registered with the grid, and its ButtonClick goes to gridData_ButtonClick.
        /// </summary>
        private RepositoryItemButtonEdit CreateButton(bool resume, bool pause, bool install, bool restart, bool info)
        {
            RepositoryItemButtonEdit bu = new RepositoryItemButtonEdit();
            bu.AutoHeight = false;
            bu.TextEditStyle = TextEditStyles.HideTextEditor;
            bu.Buttons.Clear();
            foreach (EditorButton origButton in repositoryItemButtonAction.Buttons)
            {
                EditorButton btNew = new EditorButton(ButtonPredefines.Glyph);
                btNew.Visible = true;
                btNew.Enabled = true;
                btNew.Width = -1;
                btNew.Image = origButton.Image;
                btNew.ToolTip = origButton.ToolTip;
                btNew.Tag = origButton.Tag;

                // A tag that matches no case leaves the button enabled; the five designer tags are
                // all covered.
                switch (origButton.Tag.ToString())
                {
                    case "RESUME":
                        btNew.Enabled = resume;
                        break;

                    case "PAUSE":
                        btNew.Enabled = pause;
                        break;

                    case "INSTALL":
                        btNew.Enabled = install;
                        break;

                    case "RESTART":
                        btNew.Enabled = restart;
                        break;

                    case "INFO":
                        btNew.Enabled = info;
                        break;
                }

                bu.Buttons.Add(btNew);
            }
            gridData.RepositoryItems.Add(bu);
            bu.ButtonClick += gridData_ButtonClick;
            return bu;
        }

        /// <summary>
        /// Requires m_UpdateManager to be set. Rebuilds the whole list rather than editing it, then
        /// re-enables the reload button.
        /// </summary>
        private void RefreshDataGrid()
        {
            var updateList = m_UpdateManager.Collection;
            string lastupdate = "-/-";
            // LastUpdate is nullable; with no value, "-/-" is shown.
            if (m_UpdateManager.LastUpdate != null)
                lastupdate = m_UpdateManager.LastUpdate.Value.ToShortDateString() + " " + m_UpdateManager.LastUpdate.Value.ToLongTimeString();
            txtLastUpdate.Text = lastupdate;

            // Detaches the grid before the new list is built, then binds the finished list once at
            // the end.
            gridData.DataSource = null;
            m_DataList = new List<clsUpdateItem>();
            foreach (IPACTwareUpdateInfo item in updateList)
            {
                // Watcher driver updates are never shown.
                if (item.UpdateInfoType != PACTwareEnumUpdateInfoType.WATCHER_DRV_UPDATE)
                    m_DataList.Add(new clsUpdateItem(item, SourceObject.UIKernel));
            };
            gridData.DataSource = m_DataList;

            btReloadList.Enabled = true;
        }

        /// <summary>
        /// Finds the item by reference and redraws its row. It does nothing if the item is not in
        /// the current list.
        /// </summary>
        private void RefreshRow(clsUpdateItem item)
        {
            for (int index = 0; index < m_DataList.Count; index++)
            {
                if (m_DataList[index] == item)
                {
                    // The list index goes through GetRowHandle because sorting and the find panel
                    // can change the visible row order.
                    gridDataView.RefreshRow(gridDataView.GetRowHandle(index));
                    return;
                }
            };
        }

        #endregion WINDOWS FORM ROUTINES

        #region WINDOWS FORM EVENTS

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            m_DataList = new List<clsUpdateItem>();
            // The reload button stays disabled until a first load succeeds. With no kernel,
            // nothing is loaded and it stays disabled.
            btReloadList.Enabled = false;

            IPACTwareUIKernel kernel = SourceObject.UIKernel;

            if (kernel != null)
            {
                m_UpdateManager = kernel.PACTwareKernel.UpdateManager;
                if (m_UpdateManager != null)
                {
                    RefreshDataGrid();
                    // Subscribes only after the first fill, so progress events find a populated
                    // m_DataList.
                    m_UpdateManager.StateProgressChanged += UpdateManager_StateProgressChanged;
                }
                else
                    kernel.PACTwareKernel.ErrorHandler.BeginAdd(clsGuid.GetGuid(false), this.SourceObject, "UpdateManager is not activated, please check registry.", null, null);
            }
        }

        protected override bool OnControlUnload()
        {
            // Unsubscribing stops progress events from reaching this control after unload.
            if (m_UpdateManager != null)
                m_UpdateManager.StateProgressChanged -= UpdateManager_StateProgressChanged;
            return base.OnControlUnload();
        }

        private void gridDataView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Absolute index 0 is the action column.
            if (e.Column.AbsoluteIndex == 0)
            {
                clsUpdateItem i = gridDataView.GetRow(e.RowHandle) as clsUpdateItem;
                if (i != null)
                {
                    RepositoryItemButtonEdit bu = null;
                    // For example, a downloading item with an empty VersionLink uses the "_0"
                    // editor, whose info button is disabled. States with no entry get a null
                    // editor.
                    string key = i.DownloadState + "_" + (string.IsNullOrEmpty(i.UpdateInfo.VersionLink) ? "0" : "1");

                    if (m_BtList.ContainsKey(key))
                        bu = m_BtList[key];

                    e.RepositoryItem = bu;
                }
            }
        }

        private void gridDataView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            clsUpdateItem item = e.Row as clsUpdateItem;
            if (item != null)
            {
                // Absolute indexes follow the designer's column order, 0 to 8. Index 0 is the
                // action column and receives no value here, so reordering the designer columns
                // requires updating this switch.
                switch (e.Column.AbsoluteIndex)
                {
                    case 1:
                        e.Value = item.InfoTypeStr;
                        break;

                    case 2:
                        e.Value = item.UpdateInfo.Vendor;
                        break;

                    case 3:
                        e.Value = item.UpdateInfo.Name;
                        break;

                    case 4:
                        e.Value = item.UpdateInfo.VersionDescription;
                        break;

                    case 5:
                        e.Value = item.InfoVersionStr;
                        break;

                    case 6:
                        e.Value = item.UpdateInfo.LocalVersion;
                        break;

                    case 7:
                        e.Value = item.DownloadStateStr;
                        break;

                    case 8:
                        e.Value = item.UpdateInfo.DownloadProgress;
                        break;
                }
            }
        }

        /// <summary>
        /// The action column does not allow editing, so button clicks are resolved here. The
        /// clicked button is read from the cell editor's hot-tracking info.
        /// </summary>
        private void gridDataView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            GridHitInfo hi = gridDataView.CalcHitInfo(e.Location);
            if (hi != null)
            {
                if (hi.Column.AbsoluteIndex == 0)
                {
                    GridViewInfo vi = (GridViewInfo)gridDataView.GetViewInfo();
                    GridCellInfo ci = vi.GetGridCellInfo(hi);
                    // Assumes the cell in column 0 is drawn by a button editor, which
                    // gridDataView_CustomRowCellEdit provides.
                    ButtonEditViewInfo buttonViewInfo = (ButtonEditViewInfo)ci.ViewInfo;
                    EditorButtonObjectInfoArgs clickedButton = buttonViewInfo.HotInfo.HitObject as EditorButtonObjectInfoArgs;
                    if (clickedButton != null)
                    {
                        // Passes the hit button on as if the editor had raised ButtonClick.
                        // Setting Handled stops further handling of the click.
                        gridData_ButtonClick(gridDataView, new ButtonPressedEventArgs(clickedButton.Button));
                        e.Handled = true;
                    }
                }
            }
        }

        private void gridDataView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            clsUpdateItem item = gridDataView.GetRow(e.RowHandle) as clsUpdateItem;

            if (item != null)
            {
                // Install states not listed here keep the default appearance.
                switch (item.UpdateInfo.InstallState)
                {
                    case PACTwareEnumUpdateInfoInstallState.NOT_INSTALLED:
                        e.Appearance.BackColor = System.Drawing.Color.LightGray;
                        break;

                    case PACTwareEnumUpdateInfoInstallState.NOT_INSTALLABLE:
                        e.Appearance.BackColor = System.Drawing.Color.LightGreen;
                        break;

                    case PACTwareEnumUpdateInfoInstallState.OUT_OF_DATE:
                        e.Appearance.BackColor = System.Drawing.Color.LightBlue;
                        break;

                    case PACTwareEnumUpdateInfoInstallState.LATEST_VERSION:
                        e.Appearance.BackColor = System.Drawing.Color.LightYellow;
                        break;

                    case PACTwareEnumUpdateInfoInstallState.NEWER_VERSION_INSTALLED:
                        e.Appearance.BackColor = System.Drawing.Color.LightPink;
                        break;
                }
            }
        }

        /// <summary>
        /// Acts on the focused row, not the row read from the event. The Begin calls pass no
        /// callback, so their results reach the grid only through StateProgressChanged.
        /// </summary>
        private void gridData_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                PWDebug.TraceIn();

                if (e.Button.Tag != null)
                {
                    clsUpdateItem item = gridDataView.GetRow(gridDataView.FocusedRowHandle) as clsUpdateItem;
                    if (item != null)
                    {
                        // The flag stays true while the action is sent, and the row is redrawn
                        // before and after.
                        item.StartActionActive = true;
                        RefreshRow(item);
                        try
                        {
                            IAsyncResult res;
                            switch (e.Button.Tag.ToString())
                            {
                                case "INSTALL":
                                    SourceObject.UIKernel.PACTwareKernel.UpdateManager.BeginInstall(item.UpdateInfo, null, null);
                                    break;

                                case "RESTART":
                                    // A restart discards the package first.
                                    // EndDiscardPackageDownload blocks until that finishes, and
                                    // the download starts again only if it returns true.
                                    res = SourceObject.UIKernel.PACTwareKernel.UpdateManager.BeginDiscardPackageDownload(item.UpdateInfo, null, null);
                                    if (res != null)
                                        if (SourceObject.UIKernel.PACTwareKernel.UpdateManager.EndDiscardPackageDownload(res))
                                            res = SourceObject.UIKernel.PACTwareKernel.UpdateManager.BeginStartResumeDownload(item.UpdateInfo, null, null);
                                    break;

                                case "RESUME":
                                    SourceObject.UIKernel.PACTwareKernel.UpdateManager.BeginStartResumeDownload(item.UpdateInfo, null, null);
                                    break;

                                case "PAUSE":
                                    SourceObject.UIKernel.PACTwareKernel.UpdateManager.BeginPauseDownload(item.UpdateInfo, null, null);
                                    break;

                                case "INFO":
                                    // Opens the item's VersionLink through the shell.
                                    Classes.clsProcessTools.RunShellExecute(item.UpdateInfo.VersionLink);
                                    break;
                            };
                        }
                        catch (Exception ex)
                        {
                            // A rethrown exception still runs the finally block, then reaches the
                            // outer catch, which shows it; TraceOut is skipped in that case.
                            throw ex;
                        }
                        finally
                        { item.StartActionActive = false; RefreshRow(item); }
                    }
                }

                PWDebug.TraceOut();
            }
            catch (Exception ex)
            {
                PWDebug.ShowException(ex);
            }
        }

        private void btReloadList_Click(object sender, EventArgs e)
        {
            if (m_UpdateManager != null)
            {
                btReloadList.Enabled = true;
                // The refresh callback is marshalled with BeginInvoke because RefreshDataGrid
                // touches controls.
                m_UpdateManager.BeginRefresh(true, (ar) => BeginInvoke(new Action(RefreshDataGrid)), null);
            }
        }

        /// <summary>
        /// May be raised off the UI thread; it then re-posts itself to the UI thread with the same
        /// arguments.
        /// </summary>
        private void UpdateManager_StateProgressChanged(object sender, PACTwareEventBaseArgs e)
        {
            if (InvokeRequired)
                BeginInvoke(new Action<object, PACTwareEventBaseArgs>(UpdateManager_StateProgressChanged), sender, e);
            else
            {
                for (int index = 0; index < m_DataList.Count; index++)
                {
                    // The sender is matched by reference against each item's UpdateInfo. A sender
                    // that is not in the list is ignored.
                    if (m_DataList[index].UpdateInfo == sender)
                    {
                        gridDataView.RefreshRow(gridDataView.GetRowHandle(index));
                        return;
                    }
                }
            }
        }

        #endregion WINDOWS FORM EVENTS
    }
}
