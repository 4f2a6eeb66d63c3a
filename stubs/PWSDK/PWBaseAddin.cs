// Stand-in for PACTware's SDK library PWBaseAddin: the base classes of an add-in and of its controls,
// written from the PWUpdateManager add-in's callers and the frame stand-in (not PACTware's code).
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PWID;
using PWID.Classes;
using PWID.Enumerations;
using PWID.Helper;
using PWID.Interfaces;

namespace PWBaseAddin.BaseClasses
{
	public class clsPWBaseAddin
	{
		public readonly string AddinId;

		public string Name { get; private set; }
		public string Description { get; private set; }
		public string Vendor { get; private set; }

		public clsPWBaseAddin(string addinid)
		{
			AddinId = addinid;
		}

		protected void SetPACTwareInformation(string name, string description, object icon, string vendor, object version)
		{
			Name = name;
			Description = description;
			Vendor = vendor;
		}

		/// <summary>Called by the frame: the add-in's items for a menu.</summary>
		public List<PACTwareMenuItem> GetMenu(PACTwareEnumMenuTyp typ, IPACTwareProjectNode node)
		{
			List<PACTwareMenuItem> menu = new List<PACTwareMenuItem>();
			SetMenu(menu, typ, node);
			return menu;
		}

		/// <summary>Called by the frame: the control to show for a user-interface type, null for none.</summary>
		public PACTwareUserInterfaceInformation GetUserInterface(PACTwareEnumUserinterfaceType typ, string typinfo)
		{
			return GetUserInterfaceControlName(typ, typinfo);
		}

		protected virtual void SetMenu(List<PACTwareMenuItem> menu, PACTwareEnumMenuTyp typ, IPACTwareProjectNode node)
		{
		}

		protected virtual PACTwareUserInterfaceInformation GetUserInterfaceControlName(PACTwareEnumUserinterfaceType typ, string typinfo)
		{
			return null;
		}
	}
}

namespace PWBaseAddin.BaseControls
{
	public class ctrlPWBaseAddinControl : UserControl
	{
		public string Caption { get; set; }
		public Size StandardSize { get; private set; }
		public string Descriptor { get; private set; }

		/// <summary>Set by the frame before it shows the control.</summary>
		public clsSourceObject SourceObject { get; set; }

		protected void SetStandardSize(Size size)
		{
			StandardSize = size;
		}

		protected void SetPACTwareDescriptor(string guid, string info)
		{
			Descriptor = guid;
		}

		/// <summary>Called by the frame when the window closes: false keeps it open.</summary>
		public bool Unload()
		{
			return OnControlUnload();
		}

		protected virtual bool OnControlUnload()
		{
			return true;
		}
	}
}
