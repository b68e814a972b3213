/*
 * Builds a two-tab report of the current month from the inInfo and outInfo tables. Report_Load,
 * the form's only logic, works out the month's first and last day strings and fills one grid per
 * tab with that month's income or expense rows, writing each row count into the grid caption. It
 * then queries the month's income and expense totals, shows each in its tab's label, and subtracts
 * expense from income to show a surplus or overspend in label2. All queries share the connection
 * from MainForm.getConnection and the same date range.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MainForm = 父窗体.frmMain;

namespace WealthMIS.analyse
{
	/// <summary>
	/// Report 的摘要说明。
	/// </summary>
	public class Report : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabIn;
		private System.Windows.Forms.TabPage tabOut;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DataGrid dataGrid2;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		//建立OleDb类

		private System.Data.OleDb.OleDbConnection oleConnection1=null;
		//SQL语句
		private string strSql1;
		//数据源（数据集）
		private System.Data.DataSet ds1;
		/// <summary>
		/// Name of the table in ds1 that holds the income rows; the caption reads the row count
		/// back through this same name.
		/// </summary>
		private string dataName1="dataName1";
		//显示FIND的记录
		private string strSql2;
		//数据源（数据集）
		private System.Data.DataSet ds2;
		private string dataName2="dataName2";

		public Report()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabIn = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.tabOut = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.dataGrid2 = new System.Windows.Forms.DataGrid();
			this.tabControl1.SuspendLayout();
			this.tabIn.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.tabOut.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabIn);
			this.tabControl1.Controls.Add(this.tabOut);
			this.tabControl1.Location = new System.Drawing.Point(8, 16);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(552, 344);
			this.tabControl1.TabIndex = 0;
			// 
			// tabIn
			// 
			this.tabIn.BackColor = System.Drawing.Color.SeaShell;
			this.tabIn.Controls.Add(this.label2);
			this.tabIn.Controls.Add(this.label1);
			this.tabIn.Controls.Add(this.dataGrid1);
			this.tabIn.Location = new System.Drawing.Point(4, 21);
			this.tabIn.Name = "tabIn";
			this.tabIn.Size = new System.Drawing.Size(544, 319);
			this.tabIn.TabIndex = 0;
			this.tabIn.Text = "本月收入情况";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("楷体_GB2312", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.ForeColor = System.Drawing.Color.Brown;
			this.label2.Location = new System.Drawing.Point(24, 288);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(352, 23);
			this.label2.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(168, 23);
			this.label1.TabIndex = 3;
			// 
			// dataGrid1
			// 
			this.dataGrid1.AlternatingBackColor = System.Drawing.Color.LightGray;
			this.dataGrid1.BackColor = System.Drawing.SystemColors.Control;
			this.dataGrid1.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dataGrid1.CaptionBackColor = System.Drawing.Color.White;
			this.dataGrid1.CaptionFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dataGrid1.CaptionForeColor = System.Drawing.Color.Navy;
			this.dataGrid1.DataMember = "";
			this.dataGrid1.ForeColor = System.Drawing.Color.Black;
			this.dataGrid1.GridLineColor = System.Drawing.Color.Black;
			this.dataGrid1.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.dataGrid1.HeaderBackColor = System.Drawing.Color.Silver;
			this.dataGrid1.HeaderForeColor = System.Drawing.Color.Black;
			this.dataGrid1.LinkColor = System.Drawing.Color.Navy;
			this.dataGrid1.Location = new System.Drawing.Point(20, 32);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.ParentRowsBackColor = System.Drawing.Color.White;
			this.dataGrid1.ParentRowsForeColor = System.Drawing.Color.Black;
			this.dataGrid1.SelectionBackColor = System.Drawing.Color.Navy;
			this.dataGrid1.SelectionForeColor = System.Drawing.Color.White;
			this.dataGrid1.Size = new System.Drawing.Size(504, 240);
			this.dataGrid1.TabIndex = 2;
			// 
			// tabOut
			// 
			this.tabOut.BackColor = System.Drawing.Color.SeaShell;
			this.tabOut.Controls.Add(this.label3);
			this.tabOut.Controls.Add(this.dataGrid2);
			this.tabOut.Location = new System.Drawing.Point(4, 21);
			this.tabOut.Name = "tabOut";
			this.tabOut.Size = new System.Drawing.Size(544, 319);
			this.tabOut.TabIndex = 1;
			this.tabOut.Text = "本月支出情况";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(168, 23);
			this.label3.TabIndex = 5;
			// 
			// dataGrid2
			// 
			this.dataGrid2.AlternatingBackColor = System.Drawing.Color.LightGray;
			this.dataGrid2.BackColor = System.Drawing.SystemColors.Control;
			this.dataGrid2.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dataGrid2.CaptionBackColor = System.Drawing.Color.White;
			this.dataGrid2.CaptionFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dataGrid2.CaptionForeColor = System.Drawing.Color.Navy;
			this.dataGrid2.DataMember = "";
			this.dataGrid2.ForeColor = System.Drawing.Color.Black;
			this.dataGrid2.GridLineColor = System.Drawing.Color.Black;
			this.dataGrid2.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.dataGrid2.HeaderBackColor = System.Drawing.Color.Silver;
			this.dataGrid2.HeaderForeColor = System.Drawing.Color.Black;
			this.dataGrid2.LinkColor = System.Drawing.Color.Navy;
			this.dataGrid2.Location = new System.Drawing.Point(20, 32);
			this.dataGrid2.Name = "dataGrid2";
			this.dataGrid2.ParentRowsBackColor = System.Drawing.Color.White;
			this.dataGrid2.ParentRowsForeColor = System.Drawing.Color.Black;
			this.dataGrid2.SelectionBackColor = System.Drawing.Color.Navy;
			this.dataGrid2.SelectionForeColor = System.Drawing.Color.White;
			this.dataGrid2.Size = new System.Drawing.Size(504, 240);
			this.dataGrid2.TabIndex = 4;
			// 
			// Report
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.SeaShell;
			this.ClientSize = new System.Drawing.Size(568, 366);
			this.Controls.Add(this.tabControl1);
			this.Name = "Report";
			this.Text = "理财报告";
			this.Load += new System.EventHandler(this.Report_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabIn.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.tabOut.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void Report_Load(object sender, System.EventArgs e)
		{
			if(oleConnection1==null)oleConnection1=MainForm.getConnection();
			
			string year=System.DateTime.Now.Year.ToString();
			string month=System.DateTime.Now.Month.ToString();
			// The month is not zero-padded, so month 3 gives "<year>-3"; the # marks around these
			// strings in the queries make them date literals in Access SQL.
			string monthFrom=year+"-"+month;
			// BETWEEN includes its upper bound, so the bound is the last day of this month.
			string monthTo=monthFrom+"-"+System.DateTime.DaysInMonth(System.DateTime.Now.Year,System.DateTime.Now.Month);
			//---------------------------
			//*****--处理一DataGrid控件*****
			//---------------------------
			//SQL语句
			strSql1="select inDate as 收入日期,inType as 收入方式,inMoney as 金额,inItem as 收入项目,infrom as 来源,role as 收入人员,inRemark as 备注,inInfoID as 收入编号 from inInfo where inDate between #"+monthFrom+"# and #"+monthTo+"#";
			//调用DataGrid设置方法
			ds1=MainForm.FillDataGrid(strSql1,dataName1,dataGrid1);
			dataGrid1.CaptionText="共有"+ds1.Tables[dataName1].Rows.Count+"条记录";
			
			//---------------------------
            //*****--处理本月收入情况*****
			//---------------------------
			string inMoney="select sum(inMoney) from inInfo where inDate between #"+monthFrom+"# and #"+monthTo+"#";
			// This row query serves only as an existence test: ExecuteScalar returns null when it
			// yields no rows, which separates an empty month from one with rows.
			string monthInstr="select * from inInfo where inDate between #"+monthFrom+"# and #"+monthTo+"#";
			System.Data.OleDb.OleDbCommand inCommand=new System.Data.OleDb.OleDbCommand(inMoney,oleConnection1);
			System.Data.OleDb.OleDbCommand monthCommand=new System.Data.OleDb.OleDbCommand(monthInstr,oleConnection1);
			// A month with rows shows its summed income converted with Convert.ToInt32; otherwise
			// the no-income message is shown.
			if(monthCommand.ExecuteScalar()!=null)label1.Text=("本月总收入为  "+Convert.ToInt32(inCommand.ExecuteScalar())+"   元");
			else label1.Text="本月你没有收入";
			//*********
            //处理二
			//*********
			//SQL语句
			strSql2="select outDate as 支出日期,outType as 支出方式,outMoney as 金额,outItem as 支出项目,outTo as 去处,role as 支出人员,outRemark as 备注,outInfoID as 支出编号 from outInfo where outDate between #"+monthFrom+"# and #"+monthTo+"#";
			//调用DataGrid设置方法
			ds2=MainForm.FillDataGrid(strSql2,dataName2,dataGrid2);
			dataGrid2.CaptionText="共有"+ds2.Tables[dataName2].Rows.Count+"条记录";
			
			//---------------------------
            //*****--处理本月支出情况*****
			//---------------------------
			string outMoney="select sum(outMoney) from outInfo where outDate between #"+monthFrom+"# and #"+monthTo+"#";
			string monthOutstr="select * from outInfo where outDate between #"+monthFrom+"# and #"+monthTo+"#";
			System.Data.OleDb.OleDbCommand outCommand=new System.Data.OleDb.OleDbCommand(outMoney,oleConnection1);
			System.Data.OleDb.OleDbCommand monthOutCommand=new System.Data.OleDb.OleDbCommand(monthOutstr,oleConnection1);
			// Same existence test and total as for income, applied to outInfo.
			if(monthOutCommand.ExecuteScalar()!=null)label3.Text=("本月总支出为  "+Convert.ToInt32(outCommand.ExecuteScalar())+"   元");
			else label3.Text="本月你没有支出";
			
			//计算本月多出或超支多少钱
			int monthStatus=0;
			// Each ExecuteScalar call here runs its query again. With income 3000 and expense 3500
			// the first branch gives 3000 - 3500 = -500; with only income rows the income total is
			// the balance, with only expense rows its negation, and with neither it stays 0.
			if(monthCommand.ExecuteScalar()!=null && monthOutCommand.ExecuteScalar()!=null)
				monthStatus=Convert.ToInt32(inCommand.ExecuteScalar())-Convert.ToInt32(outCommand.ExecuteScalar());
			else if(monthCommand.ExecuteScalar()!=null && monthOutCommand.ExecuteScalar()==null)
				monthStatus=Convert.ToInt32(inCommand.ExecuteScalar());
			else if(monthCommand.ExecuteScalar()==null && monthOutCommand.ExecuteScalar()!=null)
				monthStatus=-Convert.ToInt32(outCommand.ExecuteScalar());
			else if(monthCommand.ExecuteScalar()==null && monthOutCommand.ExecuteScalar()==null)
				monthStatus=0;
			// Only a positive balance gets the surplus wording; otherwise the overspend wording
			// shows the negated value, so -500 reads as 500 and 0 reads as 0.
			if(monthStatus>0)label2.Text=("    "+monthFrom+" 月你富余 "+monthStatus+" 元");
			else label2.Text=("    "+monthFrom+" 月你超支 "+(-monthStatus)+" 元");
		}
	}
}
