// Stand-in for DevExpress.Utils and DevExpress.Data: the plain settings that ctrlUpdateManager's designer code sets.
// Written from those callers, not DevExpress's code.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { Default, True, False }

	/// <summary>
	/// DevExpress also has Center and Far.
	/// </summary>
	public enum HorzAlignment { Default, Near }

	public class KeyShortcut
	{
		public KeyShortcut(Keys key)
		{
			Key = key;
		}

		public Keys Key { get; }
	}

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseTextOptions { get; set; }
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
	}

	public class AppearanceObject
	{
		public Color BackColor { get; set; }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; } = new TextOptions();
	}

	public class SerializableAppearanceObject : AppearanceObject
	{
	}
}

namespace DevExpress.Data
{
	public enum UnboundColumnType { Bound, Decimal, String }
}
