using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace _335Editor {
	/// <summary>
	/// Drives Form1 as a user does: menu items and buttons found by name and clicked,
	/// modal dialogs answered from a timer while they are shown.
	/// </summary>
	static class Ui {
		public static T Field<T>(object owner, string name) {
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		public static Level Map(Form1 form) {
			return Field<Level>(form, "map");
		}

		public static void Click(Form form, string name) {
			ToolStripItem[] items = form.MainMenuStrip.Items.Find(name, true);
			if (items.Length > 0)
				items[0].PerformClick();
			else
				((Button)form.Controls.Find(name, true)[0]).PerformClick();
		}

		public static string Text(Form form, string name) {
			return form.Controls.Find(name, true)[0].Text;
		}

		/// <summary>
		/// answers the next dialog of type T that is shown
		/// </summary>
		public static void Answer<T>(Action<T> answer) where T : Form {
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += (s, e) => {
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
				if (dialog != null && dialog.Visible) {
					timer.Dispose();
					answer(dialog);
				}
			};
			timer.Start();
		}
	}
}
