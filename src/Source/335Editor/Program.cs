/*
 * Runs Form1 as the application's main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace _335Editor {
	static class Program {
		[STAThread]
		static void Main() {
			Application.Run(new Form1());
		}
	}
}
