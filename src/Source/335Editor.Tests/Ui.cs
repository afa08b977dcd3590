using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace _335Editor {
	/// <summary>
	/// Drives Form1 as a user does: its menu items and buttons found by name and clicked,
	/// its modal dialogs answered from a timer while they are shown.
	/// </summary>
	static class Ui {
		/// <summary>
		/// a Form1 on screen, as Program runs it
		/// </summary>
		public static Form1 Open() {
			Form1 form = new Form1();
			form.Show();
			return form;
		}

		public static T Field<T>(object owner, string name) {
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		public static Level Map(Form1 form) {
			return Field<Level>(form, "map");
		}

		public static void Click(Form form, string name) {
			object item = Field<object>(form, name);
			if (item is ToolStripItem)
				((ToolStripItem)item).PerformClick();
			else
				((Button)item).PerformClick();
		}

		/// <summary>
		/// clicks the level's panel at this point, as the mouse does
		/// </summary>
		public static void ClickLevel(Form1 form, int x, int y) {
			typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(
				Field<Panel>(form, "drawingPanel"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
		}

		public static void ClickButton(Form dialog, string name) {
			((Button)dialog.Controls.Find(name, true)[0]).PerformClick();
		}

		/// <summary>
		/// answers the next dialog shown with this title
		/// </summary>
		public static void Answer(string title, Action<Form> answer) {
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += (s, e) => {
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == title);
				if (dialog != null) {
					timer.Dispose();
					answer(dialog);
				}
			};
			timer.Start();
		}

		/// <summary>
		/// answers the next file dialog ("Open" or "Save As") with this file
		/// </summary>
		public static void ChooseFile(string title, string path) {
			Answer(title, dialog => {
				dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				dialog.Controls.OfType<Button>().First(b => title.StartsWith(b.Text)).PerformClick();
			});
		}

		public static string TempLevel() {
			return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lvl");
		}
	}
}
