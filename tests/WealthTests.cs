/*
 * Checks the household finance screens: the income and expense category tabs, the deposit account
 * screen and the monthly report, each after SQL clears the tables it reads.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 父窗体;

public class WealthTests
{
	/// <summary>
	/// Returns each grid row's first cell, the category name.
	/// </summary>
	static string[] Names(DataGrid grid)
	{
		return Desk.Rows(grid).Select(row => row.Split('|')[0]).ToArray();
	}

	[Fact]
	public void CategoriesOfBothKindsAreAddedRenamedAndDeletedRightAfterAnAdd()
	{
		Desk.Sql("delete from inItem; delete from outItem");
		using (frmMain main = Desk.Start("admin", "admin"))
		{
			Form item = Desk.Menu(main, "家庭理财(&W)", "日常收支");
			TabControl tabs = Desk.Find<TabControl>(item, "tabControl1");
			foreach (string tab in new[] { "In", "Out" })
			{
				// Control names differ between tabs: the expense tab's buttons carry an extra O,
				// and its text box is textOut.
				string box = "text" + tab, suffix = tab == "In" ? "" : "O";
				tabs.SelectedIndex = tab == "In" ? 0 : 1;
				DataGrid grid = Desk.Find<DataGrid>(item, tab == "In" ? "dataGrid1" : "dataGrid2");
				// With the grid empty, Delete and the confirm button give no message and Modify
				// only asks for a row, so each tab adds six messages and 12 in all.
				Desk.Click(item, "btDel" + suffix);
				Desk.Click(item, "btModify" + suffix);
				Desk.Fill(item, box, "工资");
				Desk.Click(item, "btModify" + suffix + "2");
				Desk.Click(item, "btCancel" + suffix);
				Desk.Fill(item, box, "工资");
				Desk.Click(item, "btAdd" + suffix);
				Desk.Fill(item, box, "奖金");
				Desk.Click(item, "btAdd" + suffix);
				Desk.Select(grid, "奖金");
				Desk.Click(item, "btModify" + suffix);
				Assert.Equal("奖金", Desk.Find<TextBox>(item, box).Text);
				Desk.Fill(item, box, "年终奖");
				Desk.Select(grid, "工资");
				// Confirm writes back the row Modify loaded, not the newly selected one, so 奖金
				// becomes 年终奖 and 工资 stays.
				Desk.Click(item, "btModify" + suffix + "2");
				Desk.Fill(item, box, "利息");
				Desk.Click(item, "btAdd" + suffix);
				Desk.Select(grid, "利息");
				Desk.Click(item, "btDel" + suffix);
				Assert.Equal(new[] { "工资", "年终奖" }, Names(grid));
				Assert.Equal("共有2条记录", grid.CaptionText);
			}
			Assert.Equal(new[] { "请选择要修改的收入项目", "添加成功", "添加成功", "修改成功", "添加成功", "删除成功", "请选择要修改的支出项目" }, Desk.Messages.Take(7));
			Assert.Equal(12, Desk.Messages.Count);
		}
	}

	[Fact]
	public void DepositAccountIsAddedModifiedAndDeletedAndAnIncompleteOneRefused()
	{
		// The family table gets the one name the owner box is filled with below.
		Desk.Sql("delete from fixAccount; delete from family; insert into family values ('爸爸')");
		using (frmMain main = Desk.Start("admin", "admin"))
		{
			Form fix = Desk.Menu(main, "家庭理财(&W)", "定期存款");
			DataGrid grid = Desk.Find<DataGrid>(fix, "dataGrid1");
			Desk.Fill(fix, "textAccount", "6222001", "textName", "工商银行", "textAddress", "人民路", "date1", "2026-01-05", "textMoney", "10000", "comboRole", "爸爸");
			Desk.Click(fix, "btAdd");
			Desk.Fill(fix, "textLimit", "3年");
			Desk.Click(fix, "btAdd");
			Assert.Equal(new[] { "6222001|工商银行|人民路|2026-01-05|10000|爸爸|3年|False" }, Desk.Rows(grid));
			// A second add with the same account number is refused; messages may carry detail
			// after a full-width colon, which the final check drops.
			Desk.Click(fix, "btAdd");
			Desk.Fill(fix, "textAccount", "6222002");
			Desk.Click(fix, "btAdd");
			Desk.Select(grid, "6222001");
			Desk.Click(fix, "btModify");
			Assert.True(Desk.Find<TextBox>(fix, "textAccount").ReadOnly);
			Desk.Fill(fix, "textMoney", "20000");
			Desk.Find<CheckBox>(fix, "check1").Checked = true;
			// As with categories, confirm updates 6222001, the row Modify loaded, even though
			// 6222002 is now selected.
			Desk.Select(grid, "6222002");
			Desk.Click(fix, "btModify2");
			Assert.Equal(new[] { "6222001|工商银行|人民路|2026-01-05|20000|爸爸|3年|True", "6222002|工商银行|人民路|2026-01-05|10000|爸爸|3年|False" }, Desk.Rows(grid));
			Desk.Click(fix, "btDel");
			Desk.Click(fix, "btDel");
			Assert.Empty(Desk.Rows(grid));
			Assert.Equal("共有0条记录", grid.CaptionText);
			// On an empty grid these clicks give no message and leave the form open.
			Desk.Click(fix, "btModify");
			Desk.Click(fix, "btCancel");
			Desk.Click(fix, "btDel");
			Assert.True(fix.Visible);
			Assert.Equal(new[] { "请填写完整信息", "添加成功", "添加失败", "添加成功", "修改成功", "删除成功", "删除成功" }, Desk.Messages.Select(message => message.Split('：')[0]));
		}
	}

	[Fact]
	public void ReportShowsThisMonthsTotalsAndTheSurplusOrTheOverspend()
	{
		// The expected month text is the year and month number joined by a dash without zero
		// padding; the row dated last month must not count.
		string month = DateTime.Now.Year + "-" + DateTime.Now.Month, thisMonth = DateTime.Now.ToString("yyyy-MM-"), lastMonth = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-");
		Desk.Sql("delete from inInfo; delete from outInfo;" +
			"insert into inInfo(inDate,inMoney) values ('" + thisMonth + "01',30000), ('" + thisMonth + "28',5000), ('" + lastMonth + "15',9000);" +
			"insert into outInfo(outDate,outMoney) values ('" + thisMonth + "10',1200)");
		using (frmMain main = Desk.Start("admin", "admin"))
		{
			Form report = Desk.Menu(main, "家庭理财(&W)", "理财报告");
			Assert.Equal("本月总收入为  35000   元", Desk.Find<Label>(report, "label1").Text);
			Assert.Equal("本月总支出为  1200   元", Desk.Find<Label>(report, "label3").Text);
			// This month: income 30000 + 5000 = 35000, spending 1200, surplus 35000 − 1200 =
			// 33800.
			Assert.Equal("    " + month + " 月你富余 33800 元", Desk.Find<Label>(report, "label2").Text);
			Desk.Sql("insert into outInfo(outDate,outMoney) values ('" + thisMonth + "11',40000)");
			report = Desk.Menu(main, "家庭理财(&W)", "理财报告");
			Assert.Equal("本月总支出为  41200   元", Desk.Find<Label>(report, "label3").Text);
			// Another 40000 spent makes 41200, over income by 41200 − 35000 = 6200, and the label
			// switches to the overspend wording.
			Assert.Equal("    " + month + " 月你超支 6200 元", Desk.Find<Label>(report, "label2").Text);
		}
	}
}
