/*
 * Groups assets by department to show each department's count and summed price in the grid, then
 * adds those grouped rows up in code to get the grand totals for the label.
 */
namespace 父窗体
{
	using System;
	using System.Data;
	using System.Windows.Forms;

	/// <summary>
	/// 资产统计报表：按部门统计资产数量与总值，下方为全部资产的合计。
	/// </summary>
	public class frmAssetReport : Form
	{
		private System.Windows.Forms.Label lblTop;
		private System.Windows.Forms.DataGrid dgReport;
		private System.Windows.Forms.Label lblTotal;

		public frmAssetReport()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblTop = new System.Windows.Forms.Label();
			this.dgReport = new System.Windows.Forms.DataGrid();
			this.lblTotal = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgReport)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTop
			// 
			this.lblTop.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
			this.lblTop.Location = new System.Drawing.Point(8, 8);
			this.lblTop.Name = "lblTop";
			this.lblTop.Size = new System.Drawing.Size(616, 24);
			this.lblTop.Text = "资产统计报表";
			this.lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dgReport
			// 
			this.dgReport.DataMember = "";
			this.dgReport.Location = new System.Drawing.Point(8, 40);
			this.dgReport.Name = "dgReport";
			this.dgReport.ReadOnly = true;
			this.dgReport.Size = new System.Drawing.Size(616, 264);
			// 
			// lblTotal
			// 
			this.lblTotal.Location = new System.Drawing.Point(8, 312);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(616, 24);
			// 
			// frmAssetReport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(632, 344);
			this.Controls.Add(this.lblTop);
			this.Controls.Add(this.dgReport);
			this.Controls.Add(this.lblTotal);
			this.Name = "frmAssetReport";
			this.Text = "资产统计报表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmAssetReport_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgReport)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmAssetReport_Load(object sender, System.EventArgs e)
		{
			DataSet ds=frmMain.FillDataGrid("select DepartName as 部门,count(*) as 资产数量,sum(Price) as 资产总值 from asset group by DepartName","report",dgReport);
			int count=0;
			double total=0;
			// With rows (A, 2, 3000) and (B, 1, 500), count becomes 3 and total becomes 3500,
			// which are the same figures as over the whole table.
			foreach(DataRow row in ds.Tables["report"].Rows)
			{
				count+=Convert.ToInt32(row[1]);
				total+=Convert.ToDouble(row[2]);
			}
			lblTotal.Text="资产总数："+count+"    资产总值："+total;
		}
	}
}
