// Stand-in for the PACTware frame application: the host that creates the PWUpdateManager add-in, shows its
// information, puts its menu items into its own menu and opens the add-in's control as a document window.
// Not PACTware's code: it does the host's part for this add-in and no more.
using System;
using System.Drawing;
using System.Windows.Forms;
using PWBaseAddin.BaseControls;
using PWID;
using PWID.Classes;
using PWID.Enumerations;
using PWID.Helper;
using PWUpdateManager;

namespace PACTware
{
	public class frmMain : Form
	{
		private readonly clsPWAddin m_Addin = new clsPWAddin();
		private readonly clsKernel m_Kernel;
		private readonly ListBox m_Messages = new ListBox { Dock = DockStyle.Fill };

		/// <summary>PACTware.exe [update list file]</summary>
		[STAThread]
		public static void Main(string[] args)
		{
			Application.Run(new frmMain(new clsKernel(args.Length > 0 ? new clsUpdateManager(args[0]) : null)));
		}

		public frmMain(clsKernel kernel)
		{
			m_Kernel = kernel;
			Text = "PACTware";
			Size = new Size(800, 300);

			MenuStrip menu = new MenuStrip();
			ToolStripMenuItem addins = new ToolStripMenuItem("Add-ins");
			foreach (PACTwareMenuItem item in m_Addin.GetMenu(PACTwareEnumMenuTyp.GlobalSolutionTree_BasicFunction, null))
				addins.DropDownItems.Add(item.Text, null, (sender, e) => OpenWindow(item));
			menu.Items.Add(addins);

			Label info = new Label { Dock = DockStyle.Top, Height = 30, Text = "Add-in: " + m_Addin.Name + " - " + m_Addin.Description + " (" + m_Addin.Vendor + ")" };
			kernel.ErrorHandler.MessageAdded += message => m_Messages.Items.Add(message);
			Controls.Add(m_Messages);
			Controls.Add(info);
			Controls.Add(menu);
			MainMenuStrip = menu;
		}

		/// <summary>Shows the add-in's control for a menu item; closing the window goes through the control's unload.</summary>
		private void OpenWindow(PACTwareMenuItem item)
		{
			PACTwareUserInterfaceInformation ui = m_Addin.GetUserInterface(item.UserinterfaceType, item.TypInfo);
			if (ui == null)
				return;
			ctrlPWBaseAddinControl control = (ctrlPWBaseAddinControl)Activator.CreateInstance(m_Addin.GetType().Assembly.GetType(ui.ControlClassName, true));
			control.SourceObject = new clsSourceObject { UIKernel = m_Kernel };
			control.Dock = DockStyle.Fill;

			Form window = new Form { Text = control.Caption, ClientSize = control.StandardSize, Owner = this };
			window.Controls.Add(control);
			window.FormClosing += (sender, e) => e.Cancel = !control.Unload();
			window.Show();
		}
	}
}
