namespace _335Editor {
	partial class CustomSizePrompt {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.WidthLabel = new System.Windows.Forms.Label();
			this.Width = new System.Windows.Forms.TextBox();
			this.HeightLabel = new System.Windows.Forms.Label();
			this.Height = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// WidthLabel
			// 
			this.WidthLabel.AutoSize = true;
			this.WidthLabel.Location = new System.Drawing.Point(12, 15);
			this.WidthLabel.Name = "WidthLabel";
			this.WidthLabel.Size = new System.Drawing.Size(38, 13);
			this.WidthLabel.TabIndex = 0;
			this.WidthLabel.Text = "Width:";
			// 
			// Width
			// 
			this.Width.Location = new System.Drawing.Point(60, 12);
			this.Width.Name = "Width";
			this.Width.Size = new System.Drawing.Size(100, 20);
			this.Width.TabIndex = 1;
			// 
			// HeightLabel
			// 
			this.HeightLabel.AutoSize = true;
			this.HeightLabel.Location = new System.Drawing.Point(12, 41);
			this.HeightLabel.Name = "HeightLabel";
			this.HeightLabel.Size = new System.Drawing.Size(41, 13);
			this.HeightLabel.TabIndex = 2;
			this.HeightLabel.Text = "Height:";
			// 
			// Height
			// 
			this.Height.Location = new System.Drawing.Point(60, 38);
			this.Height.Name = "Height";
			this.Height.Size = new System.Drawing.Size(100, 20);
			this.Height.TabIndex = 3;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(85, 64);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 4;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// CustomSizePrompt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(172, 99);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.Height);
			this.Controls.Add(this.HeightLabel);
			this.Controls.Add(this.Width);
			this.Controls.Add(this.WidthLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomSizePrompt";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Custom Size";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label WidthLabel;
		private System.Windows.Forms.TextBox Width;
		private System.Windows.Forms.Label HeightLabel;
		private System.Windows.Forms.TextBox Height;
		private System.Windows.Forms.Button button1;
	}
}
