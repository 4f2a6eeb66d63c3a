/*
 * Registers the add-in with its host under a fixed id and adds one Update Manager entry to the
 * global solution tree's basic function menu. That entry's user interface type None maps to the
 * ctrlUpdateManager control shown as a document window; other interface types are resolved by the
 * base class.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using PWID;
using PWID.Interfaces;
using PWID.Enumerations;
using PWID.Delegates;
using PWID.Classes;
using PWBaseAddin.BaseClasses;

namespace PWUpdateManager
{
	public class clsPWAddin
		: clsPWBaseAddin
	{
		public clsPWAddin()
			: base(Consts.CADDIN_ID)
		{
			//set addin information
			SetPACTwareInformation("PWUpdateManager", "PACTware UpdateManager Addin", null, "Contoso Foundation", null);
		}

		protected override void SetMenu(List<PACTwareMenuItem> menu, PACTwareEnumMenuTyp typ, IPACTwareProjectNode node)
		{
			switch (typ)
			{
				case PACTwareEnumMenuTyp.GlobalSolutionTree_BasicFunction:
					// The entry carries interface type None, which GetUserInterfaceControlName
					// below turns into the update manager document window.
					menu.Add(new PACTwareMenuItem(true, "Update Manager", false, true, null, null, PACTwareEnumUserinterfaceType.None, ""));
					break;
			}
		}

		protected override PACTwareUserInterfaceInformation GetUserInterfaceControlName(PACTwareEnumUserinterfaceType typ, string typinfo)
		{
			PACTwareUserInterfaceInformation ui = null;

			switch (typ)
			{
				case PACTwareEnumUserinterfaceType.None:
					ui = new PACTwareUserInterfaceInformation("PWUpdateManager.ctrlUpdateManager", PACTwareEnumWindowDisplayTyp.DocumentWindow);
					break;
				default:
					ui = base.GetUserInterfaceControlName(typ, typinfo);
					break;
			}

			return ui;
		}
	}
}
