/*
 * Checks user and department management, each edited in a modal dialog that a queued step answers.
 * The test then reads the listing grid and, for users, logs in again as the new user.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 父窗体;

public class SystemTests
{
	[Fact]
	public void UserAddedIsListedAndLogsInWithThePasswordThatModifyGave()
	{
		using (frmMain main = Desk.Start("admin", "admin"))
		{
			Form system = Desk.Menu(main, "文件(&F)", "系统管理", "用户管理");
			// The step is queued before the click that opens the dialog, since the dialog blocks
			// until the step closes it.
			Desk.OnDialog(dialog =>
			{
				Desk.Fill(dialog, "txtUserID", "zhang", "txtUserName", "张三");
				Desk.Click(dialog, "btnAdd");
				Desk.Fill(dialog, "txtPassword", "111");
				Desk.Click(dialog, "btnAdd");
				Desk.Fill(dialog, "txtUserName", "张三丰", "txtPassword", "222");
				Desk.Click(dialog, "btnModify");
				// Modifying an ID that no user has gives the not-found message.
				Desk.Fill(dialog, "txtUserID", "nobody");
				Desk.Click(dialog, "btnModify");
				Desk.Click(dialog, "btnClose");
			});
			Desk.Click(system, "btnAdd");
			Desk.Click(system, "btnFindU");
			Assert.Contains("zhang|张三丰|222", Desk.Rows(Desk.Find<DataGrid>(system, "dgTuser")));
			Assert.Equal(new[] { "请填写完整信息", "添加成功", "修改成功", "没有该用户" }, Desk.Messages);
		}
		// A login with the first password fails, so only the password set by Modify gets in.
		using (frmMain main = Desk.Start("zhang", "111", "zhang", "222"))
			Assert.Equal(new[] { "用户ID或密码错误" }, Desk.Messages);
	}

	[Fact]
	public void DepartmentAddedIsListedAndOfferedByTheAssetScreen()
	{
		using (frmMain main = Desk.Start("admin", "admin"))
		{
			Form system = Desk.Menu(main, "文件(&F)", "系统管理", "部门管理");
			Desk.OnDialog(dialog =>
			{
				// Adding with an empty name is refused before the real add.
				Desk.Click(dialog, "btnAdd");
				Desk.Fill(dialog, "txtDepartName", "财务部");
				Desk.Click(dialog, "btnAdd");
				Desk.Click(dialog, "btnClose");
			});
			Desk.Click(system, "btDepart");
			Desk.Click(system, "btnFind");
			Assert.Contains("财务部", Desk.Rows(Desk.Find<DataGrid>(system, "dgUnit")));
			Form asset = Desk.Menu(main, "文件(&F)", "资产信息管理", "资产信息录入");
			Assert.Contains("财务部", Desk.Find<ComboBox>(asset, "cboDepart").Items.Cast<string>());
			Assert.Equal(new[] { "请填写部门名称", "添加成功" }, Desk.Messages);
		}
	}
}
