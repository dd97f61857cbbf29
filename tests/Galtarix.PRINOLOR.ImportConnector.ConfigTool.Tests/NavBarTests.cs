using System;
using System.Threading;
using DevExpress.XtraNavBar;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class NavBarTests
{
	[Fact]
	public void NavBar_DownKeyWithNoEnabledLink_EndsWithNothingSelected()
	{
		bool selected = true;
		Exception error = null;
		var thread = new Thread(() =>
		{
			try
			{
				NavbarControlEx navBar = new NavbarControlEx();
				NavBarGroup group = new NavBarGroup { Caption = "Service" };
				group.ItemLinks.Add(new NavBarItemLink(new NavBarItem { Caption = "Start", Enabled = false }));
				group.ItemLinks.Add(new NavBarItemLink(new NavBarItem { Caption = "Stop", Enabled = false }));
				navBar.Groups.Add(group);
				navBar.SelectNextLink(true);
				selected = navBar.SelectedLink != null;
			}
			catch (Exception x) { error = x; }
		}) { IsBackground = true };
		thread.Start();

		Assert.True(thread.Join(10000), "the search for the next link did not end");
		Assert.Null(error);
		Assert.False(selected);
	}
}
