// Stand-in for DevExpress XtraGrid: a grid of unbound columns over a WinForms DataGridView, with the events,
// row refresh and hit tests that ctrlUpdateManager calls. Written from those callers, not DevExpress's code.
// Find panel, sorting, grouping, menus, fixed columns and auto width are plain settings, not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
	public class GridLevelNode
	{
		public string RelationName { get; set; }
		public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
	}

	public class GridControl : UserControl, ISupportInitialize
	{
		private object m_DataSource;

		/// <summary>
		/// The grid is always read-only: AllowEdit and the other OptionsColumn settings are never
		/// read and no cell editor opens, while DevExpress opens editors in editable columns.
		/// </summary>
		internal readonly DataGridView Grid = new DataGridView
		{
			Dock = DockStyle.Fill,
			ReadOnly = true,
			AllowUserToAddRows = false,
			AllowUserToDeleteRows = false,
			AllowUserToResizeRows = false,
			RowHeadersVisible = false,
			ShowCellToolTips = false,
			SelectionMode = DataGridViewSelectionMode.FullRowSelect,
		};

		public GridControl()
		{
			Controls.Add(Grid);
		}

		public GridLevelNode LevelTree { get; } = new GridLevelNode();
		public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
		public List<BaseView> ViewCollection { get; } = new List<BaseView>();
		public BaseView MainView { get; set; }

		/// <summary>an IList: one row per item</summary>
		public object DataSource
		{
			get { return m_DataSource; }
			set
			{
				// Rows and columns are built only here, and only if MainView is already a
				// GridView, so columns or views changed afterwards show only once DataSource is
				// set again; DevExpress updates the grid on such changes.
				m_DataSource = value;
				(MainView as Views.Grid.GridView)?.Populate();
			}
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public enum FixedStyle { None, Left }

	public class OptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool AllowFocus { get; set; } = true;
		public bool AllowMove { get; set; } = true;
		public bool AllowShowHide { get; set; } = true;
		public bool AllowSize { get; set; } = true;
		public DefaultBoolean AllowSort { get; set; }
		public bool FixedWidth { get; set; }
		public bool ReadOnly { get; set; }
	}

	public class GridColumn
	{
		public string Name { get; set; }
		public string Caption { get; set; }
		public string FieldName { get; set; }
		public RepositoryItem ColumnEdit { get; set; }
		public FixedStyle Fixed { get; set; }
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
		public ShowButtonModeEnum ShowButtonMode { get; set; }
		public UnboundColumnType UnboundType { get; set; }
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; } = -1;
		public int Width { get; set; } = 75;
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

		/// <summary>index in the view's Columns</summary>
		public int AbsoluteIndex { get; internal set; }
	}
}

namespace DevExpress.XtraGrid.Repository
{
	public class CustomRowCellEditEventArgs : CustomRowCellEventArgs
	{
		public CustomRowCellEditEventArgs(int rowhandle, GridColumn column)
			: base(rowhandle, column)
		{
			RepositoryItem = column.ColumnEdit;
		}

		/// <summary>the cell's editor; null: the column's</summary>
		public RepositoryItem RepositoryItem { get; set; }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public enum ShowButtonModeEnum { Default, ShowAlways }

	public class BaseView : ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class CustomRowCellEventArgs : EventArgs
	{
		public CustomRowCellEventArgs(int rowhandle, GridColumn column)
		{
			RowHandle = rowhandle;
			Column = column;
		}

		public int RowHandle { get; }
		public GridColumn Column { get; }
	}

	public class CustomColumnDataEventArgs : EventArgs
	{
		public CustomColumnDataEventArgs(GridColumn column, object row)
		{
			Column = column;
			Row = row;
		}

		public GridColumn Column { get; }
		public object Row { get; }
		public object Value { get; set; }
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridViewAppearances
	{
		public AppearanceObject Empty { get; } = new AppearanceObject();
		public AppearanceObject EvenRow { get; } = new AppearanceObject();
		public AppearanceObject OddRow { get; } = new AppearanceObject();
	}

	public class GridOptionsCustomization { public bool AllowGroup { get; set; } = true; }
	public class GridOptionsDetail { public bool EnableMasterViewMode { get; set; } = true; }
	public class ColumnViewOptionsFind { public bool AlwaysVisible { get; set; } public bool ShowCloseButton { get; set; } = true; }
	public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; }

	public class GridOptionsView
	{
		public bool ColumnAutoWidth { get; set; } = true;
		public bool RowAutoHeight { get; set; }
		public bool ShowGroupPanel { get; set; } = true;
	}

	public class RowCellClickEventArgs : MouseEventArgs
	{
		public RowCellClickEventArgs(MouseButtons button, int clicks, Point location)
			: base(button, clicks, location.X, location.Y, 0)
		{
		}

		public bool Handled { get; set; }
	}

	public class RowCellStyleEventArgs : CustomRowCellEventArgs
	{
		public RowCellStyleEventArgs(int rowhandle, GridColumn column)
			: base(rowhandle, column)
		{
		}

		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	public class GridView : BaseView
	{
		private GridControl m_GridControl;
		private readonly ToolTip m_ToolTip = new ToolTip();
		private string m_ToolTipText;

		public string Name { get; set; }
		public List<GridColumn> Columns { get; } = new List<GridColumn>();
		public GridViewAppearances Appearance { get; } = new GridViewAppearances();
		public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
		public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
		public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
		public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
		public GridOptionsView OptionsView { get; } = new GridOptionsView();

		public event EventHandler<CustomColumnDataEventArgs> CustomUnboundColumnData;
		public event EventHandler<CustomRowCellEditEventArgs> CustomRowCellEdit;
		public event EventHandler<RowCellClickEventArgs> RowCellClick;
		public event EventHandler<RowCellStyleEventArgs> RowCellStyle;

		public GridControl GridControl
		{
			get { return m_GridControl; }
			set
			{
				m_GridControl = value;
				Grid.CellPainting += Grid_CellPainting;
				Grid.CellMouseClick += Grid_CellMouseClick;
				Grid.CellMouseMove += Grid_CellMouseMove;
			}
		}

		internal DataGridView Grid { get { return m_GridControl.Grid; } }
		private IList DataList { get { return m_GridControl.DataSource as IList; } }

		public int FocusedRowHandle { get { return Grid.CurrentCell?.RowIndex ?? -1; } }

		/// <summary>
		/// A row handle is the list index here, since this stub has no sorting or grouping;
		/// DevExpress maps handles through the view's sort and group order.
		/// </summary>
		public int GetRowHandle(int listindex)
		{
			return listindex;
		}

		public object GetRow(int rowhandle)
		{
			return DataList != null && rowhandle >= 0 && rowhandle < DataList.Count ? DataList[rowhandle] : null;
		}

		public GridViewInfo GetViewInfo()
		{
			return new GridViewInfo(this);
		}

		public GridHitInfo CalcHitInfo(Point point)
		{
			DataGridView.HitTestInfo hit = Grid.HitTest(point.X, point.Y);
			return new GridHitInfo(point, hit.RowIndex, hit.ColumnIndex < 0 ? null : (GridColumn)Grid.Columns[hit.ColumnIndex].Tag);
		}

		/// <summary>Asks the row's values, editors and style again.</summary>
		public void RefreshRow(int rowhandle)
		{
			object row = GetRow(rowhandle);
			if (row == null || rowhandle >= Grid.Rows.Count)
				return;
			// Every column takes its value from CustomUnboundColumnData, whatever its FieldName or
			// UnboundType, and only BackColor is used from the style; DevExpress reads bound
			// columns through FieldName and applies the whole appearance.
			foreach (DataGridViewCell cell in Grid.Rows[rowhandle].Cells)
			{
				GridColumn column = (GridColumn)cell.OwningColumn.Tag;
				CustomColumnDataEventArgs data = new CustomColumnDataEventArgs(column, row);
				CustomUnboundColumnData?.Invoke(this, data);
				CustomRowCellEditEventArgs edit = new CustomRowCellEditEventArgs(rowhandle, column);
				CustomRowCellEdit?.Invoke(this, edit);
				RowCellStyleEventArgs style = new RowCellStyleEventArgs(rowhandle, column);
				RowCellStyle?.Invoke(this, style);

				cell.Value = data.Value;
				cell.Tag = edit.RepositoryItem ?? column.ColumnEdit;
				cell.Style.BackColor = style.Appearance.BackColor;
			}
			Grid.InvalidateRow(rowhandle);
		}

		internal void Populate()
		{
			Grid.Rows.Clear();
			Grid.Columns.Clear();
			for (int index = 0; index < Columns.Count; index++)
				Columns[index].AbsoluteIndex = index;
			foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
				Grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = column.Caption, Width = column.Width, Tag = column, SortMode = DataGridViewColumnSortMode.NotSortable });
			if (DataList == null || DataList.Count == 0)
				return;
			Grid.Rows.Add(DataList.Count);
			for (int rowhandle = 0; rowhandle < DataList.Count; rowhandle++)
				RefreshRow(rowhandle);
		}

		private Point GridPoint(DataGridViewCellMouseEventArgs e)
		{
			Rectangle cell = Grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
			return new Point(cell.X + e.X, cell.Y + e.Y);
		}

		private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			Grid.CurrentCell = Grid[e.ColumnIndex, e.RowIndex];
			RowCellClick?.Invoke(this, new RowCellClickEventArgs(e.Button, e.Clicks, GridPoint(e)));
		}

		private void Grid_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
		{
			RepositoryItemButtonEdit buttons = e.RowIndex < 0 || e.ColumnIndex < 0 ? null : Grid[e.ColumnIndex, e.RowIndex].Tag as RepositoryItemButtonEdit;
			Point point = buttons == null ? Point.Empty : GridPoint(e);
			string text = buttons == null ? null
				: ButtonEditViewInfo.ButtonAt(buttons, Grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false), point)?.ToolTip;
			if (text == m_ToolTipText)
				return;
			m_ToolTipText = text;
			if (text == null)
				m_ToolTip.Hide(Grid);
			else
				m_ToolTip.Show(text, Grid, point.X, point.Y + 20);
		}

		private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			object editor = Grid[e.ColumnIndex, e.RowIndex].Tag;
			// Button cells draw only their buttons and no text, whatever TextEditStyle says; under
			// Standard, DevExpress shows the text beside the buttons.
			if (editor is RepositoryItemButtonEdit buttons)
			{
				e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
				foreach (KeyValuePair<EditorButton, Rectangle> button in ButtonEditViewInfo.Layout(buttons, e.CellBounds))
				{
					Rectangle r = button.Value;
					if (button.Key.Enabled)
						ControlPaint.DrawButton(e.Graphics, r, ButtonState.Normal);
					else
						ControlPaint.DrawButton(e.Graphics, r, ButtonState.Flat | ButtonState.Inactive);
					Image image = button.Key.Image;
					if (image == null)
						continue;
					Point at = new Point(r.X + (r.Width - image.Width) / 2, r.Y + (r.Height - image.Height) / 2);
					if (button.Key.Enabled)
						e.Graphics.DrawImage(image, at);
					else
						ControlPaint.DrawImageDisabled(e.Graphics, image, at.X, at.Y, e.CellStyle.BackColor);
				}
				e.Handled = true;
			}
			else if (editor is RepositoryItemProgressBar)
			{
				e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
				// The range is fixed at 0 to 100, whereas DevExpress uses the item's Minimum and
				// Maximum (0 and 100 by default); values outside it are clipped, so 150 draws a
				// full bar and -5 an empty one.
				int percent = Math.Max(0, Math.Min(100, Convert.ToInt32(e.Value ?? 0)));
				Rectangle r = Rectangle.Inflate(e.CellBounds, -4, -4);
				e.Graphics.FillRectangle(Brushes.White, r);
				e.Graphics.FillRectangle(Brushes.SteelBlue, r.X, r.Y, r.Width * percent / 100, r.Height);
				e.Graphics.DrawRectangle(Pens.Gray, r);
				e.Handled = true;
			}
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	public class GridHitInfo
	{
		public GridHitInfo(Point hitpoint, int rowhandle, GridColumn column)
		{
			HitPoint = hitpoint;
			RowHandle = rowhandle;
			Column = column;
		}

		public Point HitPoint { get; }
		public int RowHandle { get; }
		/// <summary>null outside the columns</summary>
		public GridColumn Column { get; }
	}

	public class GridCellInfo
	{
		/// <summary>a ButtonEditViewInfo in a button-edit cell, else null</summary>
		public object ViewInfo { get; internal set; }
	}

	public class GridViewInfo
	{
		private readonly GridView m_View;

		public GridViewInfo(GridView view)
		{
			m_View = view;
		}

		public GridCellInfo GetGridCellInfo(GridHitInfo hit)
		{
			DataGridView grid = m_View.Grid;
			DataGridViewColumn column = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == hit.Column);
			if (column == null || hit.RowHandle < 0 || hit.RowHandle >= grid.Rows.Count)
				return null;
			GridCellInfo info = new GridCellInfo();
			if (grid[column.Index, hit.RowHandle].Tag is RepositoryItemButtonEdit buttons)
				info.ViewInfo = new ButtonEditViewInfo(buttons, grid.GetCellDisplayRectangle(column.Index, hit.RowHandle, false), hit.HitPoint);
			return info;
		}
	}
}
