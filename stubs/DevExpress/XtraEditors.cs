// Stand-in for DevExpress XtraEditors: plain WinForms controls, and the button-edit and progress-bar
// editors that the grid stand-in draws and hit-tests. Written from ctrlUpdateManager's calls, not DevExpress's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public enum ImageLocation { Default, MiddleCenter }

	public class PanelControl : Panel, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class SimpleButton : Button
	{
		public SimpleButton()
		{
			TextImageRelation = TextImageRelation.ImageBeforeText;
		}
	}

	public class LabelControl : Label
	{
		public LabelControl()
		{
			AutoSize = true;
		}
	}

	public class TextEdit : TextBox
	{
		public TextEdit()
		{
			Properties = new RepositoryItemTextEdit(this);
		}

		public RepositoryItemTextEdit Properties { get; }
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Glyph }

	public enum TextEditStyles { Standard, HideTextEditor }

	public class EditorButton
	{
		public EditorButton(ButtonPredefines kind)
		{
			Width = -1;
			Enabled = true;
			Visible = true;
		}

		/// <summary>
		/// Kind, caption, isleft, image location, shortcut, the four appearances, supertip and
		/// image transparency are dropped here, whereas DevExpress keeps them on the button.
		/// </summary>
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isleft,
			ImageLocation imagelocation, Image image, KeyShortcut shortcut, AppearanceObject appearance,
			AppearanceObject appearancehovered, AppearanceObject appearancepressed, AppearanceObject appearancedisabled,
			string tooltip, object tag, object supertip, bool enableimagetransparency)
		{
			Width = width;
			Enabled = enabled;
			Visible = visible;
			Image = image;
			ToolTip = tooltip;
			Tag = tag;
		}

		/// <summary>-1: as wide as its image needs</summary>
		public int Width { get; set; }
		public bool Enabled { get; set; }
		public bool Visible { get; set; }
		public Image Image { get; set; }
		public string ToolTip { get; set; }
		public object Tag { get; set; }
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button)
		{
			Button = button;
		}

		public EditorButton Button { get; }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : ISupportInitialize
	{
		public string Name { get; set; }
		public bool AutoHeight { get; set; } = true;
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		private readonly TextBoxBase m_Owner;

		public RepositoryItemTextEdit(TextBoxBase owner)
		{
			m_Owner = owner;
		}

		public bool ReadOnly { get { return m_Owner.ReadOnly; } set { m_Owner.ReadOnly = value; } }
	}

	/// <summary>
	/// Nothing in these stubs raises ButtonClick, unlike DevExpress, which raises it when a button
	/// of an active editor is pressed.
	/// </summary>
	public class RepositoryItemButtonEdit : RepositoryItem
	{
		public List<EditorButton> Buttons { get; } = new List<EditorButton>();
		public TextEditStyles TextEditStyle { get; set; }

		/// <summary>Raised by an open editor; grid cells of columns that cannot be edited never open one.</summary>
		public event EventHandler<ButtonPressedEventArgs> ButtonClick;
	}

	public class RepositoryItemProgressBar : RepositoryItem
	{
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
	}
}

namespace DevExpress.XtraEditors.Drawing
{
	public class EditorButtonObjectInfoArgs
	{
		public EditorButtonObjectInfoArgs(EditorButton button)
		{
			Button = button;
		}

		public EditorButton Button { get; }
	}
}

namespace DevExpress.XtraEditors.ViewInfo
{
	public class EditorHitInfo
	{
		/// <summary>an EditorButtonObjectInfoArgs for the enabled button under the point, else null</summary>
		public object HitObject { get; internal set; }
	}

	public class ButtonEditViewInfo
	{
		public ButtonEditViewInfo(RepositoryItemButtonEdit item, Rectangle bounds, Point point)
		{
			EditorButton hit = ButtonAt(item, bounds, point);
			if (hit != null && hit.Enabled)
				HotInfo.HitObject = new EditorButtonObjectInfoArgs(hit);
		}

		public EditorHitInfo HotInfo { get; } = new EditorHitInfo();

		/// <summary>The visible buttons side by side from the left of the cell.</summary>
		public static IEnumerable<KeyValuePair<EditorButton, Rectangle>> Layout(RepositoryItemButtonEdit item, Rectangle bounds)
		{
			// All visible buttons are laid out from the left edge, whereas DevExpress places
			// buttons at the right unless IsLeft is set.
			int x = bounds.X + 1;
			foreach (EditorButton button in item.Buttons.Where(b => b.Visible))
			{
				int width = button.Width > 0 ? button.Width : (button.Image?.Width ?? 16) + 12;
				yield return new KeyValuePair<EditorButton, Rectangle>(button, new Rectangle(x, bounds.Y + 1, width, bounds.Height - 3));
				x += width + 1;
			}
		}

		public static EditorButton ButtonAt(RepositoryItemButtonEdit item, Rectangle bounds, Point point)
		{
			return Layout(item, bounds).Where(b => b.Value.Contains(point)).Select(b => b.Key).FirstOrDefault();
		}
	}
}
