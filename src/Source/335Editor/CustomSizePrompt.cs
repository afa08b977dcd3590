/*
 * Modal dialog that reads a positive width and height and hands them back through static fields; a
 * point of (-1, -1) marks rejected input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _335Editor {
	public partial class CustomSizePrompt : Form {
		public static Point returnValue = new Point(0, 0);
		public static bool RETURNED = false;

		public CustomSizePrompt() {
			InitializeComponent();
			// Reset here so a dialog closed without pressing the button reads as not returned.
			RETURNED = false;
		}

		private void button1_Click(object sender, EventArgs e) {
			RETURNED = true;

			int width, height;
			if ((Int32.TryParse(Width.Text, out width) && width > 0)
				&&
			    (Int32.TryParse(Height.Text, out height) && height > 0)) {
				returnValue.X = width;
				returnValue.Y = height;

			} else {
				returnValue = new Point(-1, -1);
			}

			Close();
		}
	}
}
