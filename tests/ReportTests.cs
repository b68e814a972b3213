/*
 * Checks both reports, each opened once from the menu and once from the toolbar, against rows
 * inserted directly by SQL.
 */
using System;
using System.Windows.Forms;
using Xunit;
using 父窗体;

public class ReportTests
{
	[Fact]
	public void ReportsCountAssetsByDepartmentAndServiceRecordsByAsset()
	{
		Desk.Sql("delete from asset; delete from service;" +
			"insert into asset values ('R1','服务器','X1','机房',8000), ('R2','打印机','P2','机房',1500), ('R3','电脑','D3','办公室',4000);" +
			"insert into service(AssetID,ServiceDate,Content,Person) values ('R1','2026-12-01','a','p'), ('R1','2026-12-02','b','p'), ('R3','2026-12-03','c','p')");
		using (frmMain main = Desk.Start("admin", "admin"))
		{
			foreach (Func<Form> open in new Func<Form>[] { () => Desk.Menu(main, "报表(&R)", "资产统计报表"), () => Desk.Toolbar(main, "资产统计报表") })
			{
				Form report = open();
				// Per location: 机房 holds R1 and R2, 2 assets worth 8000 + 1500 = 9500; 办公室 holds
				// R3 at 4000; totals are 3 assets and 13500.
				Assert.Equal(new[] { "办公室|1|4000", "机房|2|9500" }, Desk.Rows(Desk.Find<DataGrid>(report, "dgReport")));
				Assert.Equal("资产总数：3    资产总值：13500", Desk.Find<Label>(report, "lblTotal").Text);
			}
			foreach (Func<Form> open in new Func<Form>[] { () => Desk.Menu(main, "报表(&R)", "服务记录报表"), () => Desk.Toolbar(main, "服务统计报表") })
			{
				Form report = open();
				// R1 has two service rows and R3 one, giving 3 in all; R2 has none and gets no
				// row.
				Assert.Equal(new[] { "R1|服务器|2", "R3|电脑|1" }, Desk.Rows(Desk.Find<DataGrid>(report, "dgReport")));
				Assert.Equal("服务记录总数：3", Desk.Find<Label>(report, "lblTotal").Text);
			}
		}
	}
}
