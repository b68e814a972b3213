extern alias app;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using 父窗体;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program as a user does: starts it as Main does, behind its login, clicks its menus,
/// toolbar and buttons, and answers every message box, keeping its text in Messages.
/// </summary>
static class Desk
{
	public static readonly List<string> Messages = new List<string>();
	static readonly Queue<Action<Form>> dialogSteps = new Queue<Action<Form>>();
	static Timer timer;
	static bool stepPosted;

	static Desk()
	{
		// Each run starts on a new database, made from schema.sql.
		System.IO.File.Delete(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IT.db"));
	}

	/// <summary>Shows the main window; its login dialog is answered with each user and password in turn.</summary>
	public static frmMain Start(params string[] logins)
	{
		if (timer != null)
			timer.Stop();
		timer = new Timer { Interval = 20 };
		timer.Tick += Tick;
		timer.Start();
		Messages.Clear();
		for (int i = 0; i < logins.Length; i += 2)
		{
			string user = logins[i], password = logins[i + 1];
			OnDialog(login =>
			{
				Find<TextBox>(login, "txtUserID").Text = user;
				Find<TextBox>(login, "txtPassword").Text = password;
				Click(login, "btnLogin");
			});
		}
		frmMain main = new frmMain();
		main.Show();
		return main;
	}

	/// <summary>The next modal dialog that opens, other than a message box, is handed to this step.</summary>
	public static void OnDialog(Action<Form> step)
	{
		dialogSteps.Enqueue(step);
	}

	static void Tick(object sender, EventArgs e)
	{
		// A step runs from the message queue, so that this timer ticks again while the step waits
		// in a message box; the topmost modal form is the one a user would answer.
		if (stepPosted)
			return;
		foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToArray())
		{
			if (!form.Visible || !form.Modal)
				continue;
			if (form.GetType().Name == "MessageBoxForm")
			{
				Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
				form.Close();
			}
			else if (dialogSteps.Count > 0)
			{
				Action<Form> step = dialogSteps.Dequeue();
				stepPosted = true;
				form.BeginInvoke((MethodInvoker)(() => { stepPosted = false; step(form); }));
			}
			return;
		}
	}

	public static T Find<T>(Control parent, string name) where T : Control
	{
		return (T)parent.Controls.Find(name, true)[0];
	}

	public static void Click(Control parent, string button)
	{
		Find<Button>(parent, button).PerformClick();
	}

	/// <summary>Clicks the menu entry reached through the given texts, from the main menu down.</summary>
	public static Form Menu(frmMain main, params string[] path)
	{
		Menu menu = main.Menu;
		foreach (string text in path)
			menu = menu.MenuItems.Cast<MenuItem>().First(item => item.Text == text);
		((MenuItem)menu).PerformClick();
		return main.ActiveMdiChild;
	}

	/// <summary>Clicks the body of the toolbar button with this text.</summary>
	public static Form Toolbar(frmMain main, string text)
	{
		ToolBar toolBar = Find<ToolBar>(main, "toolBar");
		ToolBarButton button = toolBar.Buttons.Cast<ToolBarButton>().First(b => b.Text == text);
		typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(toolBar, new object[] { new ToolBarButtonClickEventArgs(button) });
		return main.ActiveMdiChild;
	}

	/// <summary>Types each value into the control named before it.</summary>
	public static void Fill(Control parent, params string[] namesAndValues)
	{
		for (int i = 0; i < namesAndValues.Length; i += 2)
			Find<Control>(parent, namesAndValues[i]).Text = namesAndValues[i + 1];
	}

	/// <summary>The rows a grid shows, each as its cells' text joined by '|'.</summary>
	public static List<string> Rows(DataGrid grid)
	{
		DataTable table = grid.DataSource as DataTable ?? ((DataSet)grid.DataSource).Tables[grid.DataMember];
		return table.Rows.Cast<DataRow>().Select(row => string.Join("|", row.ItemArray)).ToList();
	}

	/// <summary>Selects the grid's row whose text contains this.</summary>
	public static void Select(DataGrid grid, string text)
	{
		grid.CurrentRowIndex = Rows(grid).FindIndex(row => row.Contains(text));
	}

	/// <summary>Runs SQL on the program's database, for rows that no screen writes.</summary>
	public static void Sql(string sql)
	{
		using (var connection = frmMain.getConnection())
			new app::System.Data.OleDb.OleDbCommand(sql, connection).ExecuteNonQuery();
	}
}
