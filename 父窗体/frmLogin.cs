/*
 * Login dialog: it counts the userinfo rows that match the entered ID and password, and only a
 * nonzero count lets the user in. A successful login writes a log row and then sets DialogResult
 * to OK. The Closed handler ends the whole process whenever the dialog closes without OK,
 * including through Cancel, whose DialogResult is Cancel.
 */
namespace 父窗体
{
	using System;
	using System.Data.OleDb;
	using System.Windows.Forms;

	/// <summary>
	/// 登录窗口：用户ID和密码与userinfo中的一行相符才能进入系统，每次登录记入log表。
	/// </summary>
	public class frmLogin : Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtUserID;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Button btnLogin;
		private System.Windows.Forms.Button btnCancel;

		public frmLogin()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtUserID = new System.Windows.Forms.TextBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.btnLogin = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 24);
			this.label1.Text = "用户ID";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 24);
			this.label2.Text = "密码";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUserID
			// 
			this.txtUserID.Location = new System.Drawing.Point(88, 24);
			this.txtUserID.Name = "txtUserID";
			this.txtUserID.Size = new System.Drawing.Size(144, 21);
			this.txtUserID.TabIndex = 0;
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(88, 64);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(144, 21);
			this.txtPassword.TabIndex = 1;
			// 
			// btnLogin
			// 
			this.btnLogin.Location = new System.Drawing.Point(48, 104);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.TabIndex = 2;
			this.btnLogin.Text = "登录";
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(144, 104);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "取消";
			// 
			// frmLogin
			// 
			this.AcceptButton = this.btnLogin;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 144);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtUserID);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.btnLogin);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogin";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "用户登录";
			this.Closed += new System.EventHandler(this.frmLogin_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnLogin_Click(object sender, System.EventArgs e)
		{
			if(txtUserID.Text.Trim()==""||txtPassword.Text=="")
			{
				MessageBox.Show("请输入用户ID和密码","提示");
				return;
			}
			OleDbConnection oleConnection1=frmMain.getConnection();
			try
			{
				OleDbCommand myCommand=new OleDbCommand("select count(*) from userinfo where UserID=? and Password=?",oleConnection1);
				myCommand.Parameters.AddWithValue("@UserID",txtUserID.Text.Trim());
				myCommand.Parameters.AddWithValue("@Password",txtPassword.Text);
				// A count of 0 returns early without setting DialogResult; the finally block still
				// closes the connection, and the dialog stays open for another try.
				if(Convert.ToInt32(myCommand.ExecuteScalar())==0)
				{
					MessageBox.Show("用户ID或密码错误","提示");
					return;
				}
				myCommand=new OleDbCommand("insert into log(UserID,LoginTime) values (?,?)",oleConnection1);
				myCommand.Parameters.AddWithValue("@UserID",txtUserID.Text.Trim());
				// LoginTime is stored as text in yyyy-MM-dd HH:mm:ss form, not as a date
				// parameter.
				myCommand.Parameters.AddWithValue("@LoginTime",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
				myCommand.ExecuteNonQuery();
			}
			finally
			{
				oleConnection1.Close();
			}
			// Reached only after both commands succeed; an exception from either skips this, so
			// the dialog does not report OK.
			this.DialogResult=DialogResult.OK;
		}

		private void frmLogin_Closed(object sender, System.EventArgs e)
		{
			// 取消或未登录就关闭时，程序随之结束
			if(this.DialogResult!=DialogResult.OK)
				Environment.Exit(0);
		}
	}
}
