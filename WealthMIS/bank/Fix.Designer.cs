namespace WealthMIS.bank
{
	partial class Fix
	{
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textAccount = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textAddress = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.date1 = new System.Windows.Forms.DateTimePicker();
			this.label6 = new System.Windows.Forms.Label();
			this.textMoney = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.comboRole = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.textLimit = new System.Windows.Forms.TextBox();
			this.check1 = new System.Windows.Forms.CheckBox();
			this.btAdd = new System.Windows.Forms.Button();
			this.btModify = new System.Windows.Forms.Button();
			this.btModify2 = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.btDel = new System.Windows.Forms.Button();
			this.btClose = new System.Windows.Forms.Button();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 24);
			this.label1.Text = "银行账号";
			// 
			// textAccount
			// 
			this.textAccount.Location = new System.Drawing.Point(88, 16);
			this.textAccount.Name = "textAccount";
			this.textAccount.Size = new System.Drawing.Size(176, 21);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 24);
			this.label2.Text = "银行名称";
			// 
			// textName
			// 
			this.textName.Location = new System.Drawing.Point(88, 48);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(176, 21);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 24);
			this.label3.Text = "银行地址";
			// 
			// textAddress
			// 
			this.textAddress.Location = new System.Drawing.Point(88, 80);
			this.textAddress.Name = "textAddress";
			this.textAddress.Size = new System.Drawing.Size(176, 21);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 112);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 24);
			this.label4.Text = "开户日期";
			// 
			// date1
			// 
			this.date1.CustomFormat = "yyyy-MM-dd";
			this.date1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.date1.Location = new System.Drawing.Point(88, 112);
			this.date1.Name = "date1";
			this.date1.Size = new System.Drawing.Size(176, 21);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(296, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 24);
			this.label6.Text = "开户金额";
			// 
			// textMoney
			// 
			this.textMoney.Location = new System.Drawing.Point(368, 16);
			this.textMoney.Name = "textMoney";
			this.textMoney.Size = new System.Drawing.Size(176, 21);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(296, 48);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(64, 24);
			this.label7.Text = "开户人";
			// 
			// comboRole
			// 
			this.comboRole.Location = new System.Drawing.Point(368, 48);
			this.comboRole.Name = "comboRole";
			this.comboRole.Size = new System.Drawing.Size(176, 21);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(296, 80);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 24);
			this.label8.Text = "期限";
			// 
			// textLimit
			// 
			this.textLimit.Location = new System.Drawing.Point(368, 80);
			this.textLimit.Name = "textLimit";
			this.textLimit.Size = new System.Drawing.Size(176, 21);
			// 
			// check1
			// 
			this.check1.Location = new System.Drawing.Point(368, 112);
			this.check1.Name = "check1";
			this.check1.Size = new System.Drawing.Size(96, 24);
			this.check1.Text = "是否已取";
			// 
			// btAdd
			// 
			this.btAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btAdd.Location = new System.Drawing.Point(16, 152);
			this.btAdd.Name = "btAdd";
			this.btAdd.Text = "添加";
			this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
			// 
			// btModify
			// 
			this.btModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btModify.Location = new System.Drawing.Point(104, 152);
			this.btModify.Name = "btModify";
			this.btModify.Text = "修改";
			this.btModify.Click += new System.EventHandler(this.btModify_Click);
			// 
			// btModify2
			// 
			this.btModify2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btModify2.Location = new System.Drawing.Point(104, 152);
			this.btModify2.Name = "btModify2";
			this.btModify2.Text = "确定";
			this.btModify2.Click += new System.EventHandler(this.btModify2_Click);
			// 
			// btCancel
			// 
			this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btCancel.Location = new System.Drawing.Point(192, 152);
			this.btCancel.Name = "btCancel";
			this.btCancel.Text = "取消";
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// btDel
			// 
			this.btDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btDel.Location = new System.Drawing.Point(192, 152);
			this.btDel.Name = "btDel";
			this.btDel.Text = "删除";
			this.btDel.Click += new System.EventHandler(this.btDel_Click);
			// 
			// btClose
			// 
			this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btClose.Location = new System.Drawing.Point(280, 152);
			this.btClose.Name = "btClose";
			this.btClose.Text = "退出";
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// dataGrid1
			// 
			this.dataGrid1.AllowSorting = false;
			this.dataGrid1.DataMember = "";
			this.dataGrid1.Location = new System.Drawing.Point(16, 192);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.ReadOnly = true;
			this.dataGrid1.Size = new System.Drawing.Size(560, 224);
			// 
			// Fix
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.SeaShell;
			this.ClientSize = new System.Drawing.Size(592, 432);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textAccount);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textName);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textAddress);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.date1);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.textMoney);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.comboRole);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.textLimit);
			this.Controls.Add(this.check1);
			this.Controls.Add(this.btAdd);
			this.Controls.Add(this.btModify);
			this.Controls.Add(this.btModify2);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btDel);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.dataGrid1);
			this.Name = "Fix";
			this.Text = "定期存款";
			this.Load += new System.EventHandler(this.Fix_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
