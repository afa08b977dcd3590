using System;
using System.Drawing;
using System.Windows.Forms;

namespace _335Editor {
	public partial class CustomSizePrompt : Form {
		public static Point returnValue = new Point(0, 0);
		public static bool RETURNED = false;

		public CustomSizePrompt() {
			InitializeComponent();
		}

		private void button1_Click(object sender, EventArgs e) {
			RETURNED = true;

			if ((Width.TextLength > 0)
				&&
			    (Height.TextLength > 0)) {
				returnValue.X = Int32.Parse(Width.Text);
				returnValue.Y = Int32.Parse(Height.Text);

			} else {
				returnValue = new Point(-1, -1);
			}

			Close();
		}
	}
}
