/*
 * Checks the asset, software and service record screens the same way. A save with a field blank is
 * refused, a complete one is added and listed, Modify loads a row for an edit that Save writes
 * back, and Delete removes it. Each test clears its table with SQL first, so the grid holds only
 * its own row.
 */
using System.Windows.Forms;
using Xunit;
using 父窗体;

public class RecordTests
{
	[Fact]
	public void AssetIsSavedListedChangedAndDeletedButNotWithAFieldEmpty()
	{
		// The department is inserted directly so the department box can be filled with it.
		Desk.Sql("delete from asset; insert into depart(DepartName) values ('信息部')");
		using (frmMain main = Desk.Start("admin", "admin"))
		{
			frmAsset screen = (frmAsset)Desk.Toolbar(main, "资产");
			Assert.Equal(0, screen.tcAsset.SelectedIndex);
			DataGrid grid = Desk.Find<DataGrid>(screen, "dgAsset");
			Desk.Fill(screen, "txtAssetID", "A1", "txtAssetName", "笔记本", "txtModel", "T480", "cboDepart", "信息部");
			// Price is still blank here, so this save gives the incomplete-information message and
			// adds nothing.
			Desk.Click(screen, "btnSave");
			Desk.Fill(screen, "txtPrice", "5000");
			Desk.Click(screen, "btnSave");
			Assert.Equal(new[] { "A1|笔记本|T480|信息部|5000" }, Desk.Rows(grid));
			screen.tcAsset.SelectedIndex = 1;
			Desk.Select(grid, "A1");
			// Modify switches back to the entry tab and locks the ID box, so the next Save updates
			// A1 instead of adding a second row.
			Desk.Click(screen, "btnModify");
			Assert.Equal(0, screen.tcAsset.SelectedIndex);
			Assert.True(Desk.Find<TextBox>(screen, "txtAssetID").ReadOnly);
			Desk.Fill(screen, "txtAssetName", "台式机");
			Desk.Click(screen, "btnSave");
			Assert.Equal(new[] { "A1|台式机|T480|信息部|5000" }, Desk.Rows(grid));
			screen.tcAsset.SelectedIndex = 1;
			// With one row left, Delete removes it and the caption count drops to 0.
			Desk.Click(screen, "btnDelete");
			Assert.Empty(Desk.Rows(grid));
			Assert.Equal("共有0条记录", grid.CaptionText);
			Assert.Equal(new[] { "请填写完整信息", "添加成功", "修改成功", "删除成功" }, Desk.Messages);
		}
	}

	[Fact]
	public void SoftwareIsSavedListedChangedAndDeletedButNotWithAFieldEmpty()
	{
		Desk.Sql("delete from software; insert into depart(DepartName) values ('研发部')");
		using (frmMain main = Desk.Start("admin", "admin"))
		{
			frmsoftware screen = (frmsoftware)Desk.Menu(main, "文件(&F)", "软件信息管理", "软件信息操作");
			Assert.Equal(1, screen.tcSoftware.SelectedIndex);
			DataGrid grid = Desk.Find<DataGrid>(screen, "dgSoftware");
			screen.tcSoftware.SelectedIndex = 0;
			Desk.Fill(screen, "txtSoftwareID", "S1", "txtSoftwareName", "Office", "txtVersion", "2016");
			Desk.Click(screen, "btnSave");
			Desk.Fill(screen, "cboDepart", "研发部");
			Desk.Click(screen, "btnSave");
			Assert.Equal(new[] { "S1|Office|2016|研发部" }, Desk.Rows(grid));
			screen.tcSoftware.SelectedIndex = 1;
			// No Select is needed: the grid holds a single row, which Modify loads.
			Desk.Click(screen, "btnModify");
			Desk.Fill(screen, "txtVersion", "2019");
			Desk.Click(screen, "btnSave");
			Assert.Equal(new[] { "S1|Office|2019|研发部" }, Desk.Rows(grid));
			screen.tcSoftware.SelectedIndex = 1;
			Desk.Click(screen, "btnDelete");
			Assert.Empty(Desk.Rows(grid));
			Assert.Equal(new[] { "请填写完整信息", "添加成功", "修改成功", "删除成功" }, Desk.Messages);
		}
	}

	[Fact]
	public void ServiceRecordIsSavedListedChangedAndDeletedButNotWithAFieldEmpty()
	{
		// A service row needs an asset to pick, so A9 is inserted after both tables are cleared.
		Desk.Sql("delete from service; delete from asset; insert into asset values ('A9','服务器','X1','机房',8000)");
		using (frmMain main = Desk.Start("admin", "admin"))
		{
			frmService screen = (frmService)Desk.Menu(main, "文件(&F)", "服务记录管理", "服务记录录入");
			DataGrid grid = Desk.Find<DataGrid>(screen, "dgService");
			Desk.Fill(screen, "cboAsset", "A9", "dtpDate", "2026-11-02", "txtContent", "更换硬盘");
			Desk.Click(screen, "btnSave");
			Desk.Fill(screen, "txtPerson", "李工");
			Desk.Click(screen, "btnSave");
			Assert.Single(Desk.Rows(grid));
			// EndsWith is used because the row's first cell is an ID the program assigns, not one
			// the test typed.
			Assert.EndsWith("|A9|2026-11-02|更换硬盘|李工", Desk.Rows(grid)[0]);
			screen.tcService.SelectedIndex = 1;
			Desk.Click(screen, "btnModify");
			Assert.NotEqual("", Desk.Find<TextBox>(screen, "txtServiceID").Text);
			Desk.Fill(screen, "txtContent", "清理风扇");
			Desk.Click(screen, "btnSave");
			Assert.Single(Desk.Rows(grid));
			Assert.EndsWith("|A9|2026-11-02|清理风扇|李工", Desk.Rows(grid)[0]);
			screen.tcService.SelectedIndex = 1;
			Desk.Click(screen, "btnDelete");
			Assert.Empty(Desk.Rows(grid));
			Assert.Equal(new[] { "请填写完整信息", "添加成功", "修改成功", "删除成功" }, Desk.Messages);
		}
	}
}
