/*
 * Drives the login dialog and the help and about windows through Desk: a login is refused with a
 * wrong or an empty password and then accepted, and both windows open and close.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 父窗体;

public class LoginTests
{
	[Fact]
	public void WrongPasswordAndEmptyBoxKeepTheDialogThenTheAccountGetsInAndIsLogged()
	{
		// Three logins are queued: a wrong password, an empty one and the right one; only the last
		// gets in, so exactly two messages are recorded.
		using (frmMain main = Desk.Start("admin", "wrong", "admin", "", "admin", "admin"))
		{
			Assert.Equal(new[] { "用户ID或密码错误", "请输入用户ID和密码" }, Desk.Messages);
			Assert.True(main.Visible);
			frmSystem system = (frmSystem)Desk.Menu(main, "文件(&F)", "系统管理", "查看日志");
			Assert.Equal(2, system.tcSystem.SelectedIndex);
			Assert.Contains(Desk.Rows(Desk.Find<DataGrid>(system, "dataGrid1")), row => row.StartsWith("admin|"));
		}
	}

	[Fact]
	public void HelpAndAboutOpenAndClose()
	{
		using (frmMain main = Desk.Start("admin", "admin"))
		{
			string help = null;
			Desk.OnDialog(dialog => { help = dialog.Controls[0].Text; Desk.Click(dialog, "btnClose"); });
			Desk.Menu(main, "帮助(&H)", "帮助(&H)");
			Assert.Contains("报表", help);
			Desk.Menu(main, "帮助(&H)", "关于(&A)");
			frmAbout about = Application.OpenForms.OfType<frmAbout>().Single();
			Assert.Equal("IT资产管理系统", about.Controls[0].Text);
			Desk.Click(about, "btnOK");
			Assert.Empty(Application.OpenForms.OfType<frmAbout>());
		}
	}
}
