/*
 * Prompt that stores the clicked button in static returnValue: 1 save, 2 don't save, 0 for cancel
 * or a plain close.
 */
using System;
using System.Windows.Forms;

namespace _335Editor {
	public partial class SavePrompt : Form {
		public static int returnValue = 0;

		public SavePrompt() {
			InitializeComponent();
			// Reset for each new prompt so an earlier choice doesn't carry over.
			returnValue = 0;
		}

		private void saveButton_Click(object sender, EventArgs e) {
			returnValue = 1;
			Close();
		}

		private void dontSaveButton_Click(object sender, EventArgs e) {
			returnValue = 2;
			Close();
		}

		private void cancelButton_Click(object sender, EventArgs e) {
			Close();
		}
	}
}
