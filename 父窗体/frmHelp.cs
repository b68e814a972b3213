/*
 * Fixed dialog that shows a short text on what the menus and toolbar are for.
 */
namespace 父窗体
{
	using System.Windows.Forms;

	/// <summary>
	/// 帮助窗口：简述菜单与工具栏的用途。
	/// </summary>
	public class frmHelp : Form
	{
		private System.Windows.Forms.Label lblHelp;
		private System.Windows.Forms.Button btnClose;

		public frmHelp()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblHelp = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblHelp
			// 
			this.lblHelp.Location = new System.Drawing.Point(16, 16);
			this.lblHelp.Name = "lblHelp";
			this.lblHelp.Size = new System.Drawing.Size(400, 200);
			this.lblHelp.Text = "文件：资产、软件信息和服务记录的录入与操作（修改、删除），系统管理中编辑用户和部门、查看登录日志，退出程序。\n\n" +
				"报表：按部门统计资产数量与总值，按资产统计服务次数。\n\n" +
				"家庭理财：日常收支项目、定期存款账户和本月理财报告。\n\n" +
				"工具栏按钮打开同名菜单的第一项，按钮旁的箭头列出其余各项。";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(176, 224);
			this.btnClose.Name = "btnClose";
			this.btnClose.Text = "关闭";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmHelp
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(432, 264);
			this.Controls.Add(this.lblHelp);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmHelp";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "帮助";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// btnClose is also the AcceptButton, so pressing Enter closes the window.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
