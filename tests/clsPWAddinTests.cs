/*
 * Checks what the add-in tells its host: its identity, its single menu item for the solution
 * tree's basic-function menu, and the control that item opens. The item's TypInfo is passed back
 * into GetUserInterface, so the menu and the user interface must agree.
 */
using PWBaseAddin.BaseControls;
using PWID;
using PWID.Classes;
using PWID.Enumerations;
using Xunit;

namespace PWUpdateManager.Tests
{
	public class clsPWAddinTests
	{
		[Fact]
		public void AnswersItsHost()
		{
			clsPWAddin addin = new clsPWAddin();
			Assert.Equal("PWUpdateManager", addin.Name);
			Assert.Equal("PACTware UpdateManager Addin", addin.Description);
			Assert.Equal("Contoso Foundation", addin.Vendor);

			PACTwareMenuItem item = Assert.Single(addin.GetMenu(PACTwareEnumMenuTyp.GlobalSolutionTree_BasicFunction, null));
			Assert.Equal("Update Manager", item.Text);
			Assert.Equal(PACTwareEnumUserinterfaceType.None, item.UserinterfaceType);
			Assert.Empty(addin.GetMenu((PACTwareEnumMenuTyp)1, null));

			PACTwareUserInterfaceInformation ui = addin.GetUserInterface(PACTwareEnumUserinterfaceType.None, item.TypInfo);
			Assert.Equal("PWUpdateManager.ctrlUpdateManager", ui.ControlClassName);
			Assert.Equal(PACTwareEnumWindowDisplayTyp.DocumentWindow, ui.DisplayTyp);
			// The class name must resolve within the add-in's own assembly to a base add-in
			// control, or the frame could not create it.
			Assert.True(typeof(ctrlPWBaseAddinControl).IsAssignableFrom(typeof(clsPWAddin).Assembly.GetType(ui.ControlClassName)));
			Assert.Null(addin.GetUserInterface((PACTwareEnumUserinterfaceType)1, ""));
		}
	}
}
