/*
 * Main window of a tile-level editor that reads block textures and block names from one text file
 * and lists them with two spawn entries. Clicking a tile writes the selected list index into the
 * current Level. Each new-level, custom-size and load handler sizes the drawing panel, rebuilds
 * the buffer bitmap and grid image, and sets started. The paint handler then redraws every tile
 * into the buffer and copies it, plus the optional grid, onto the panel. Enemy counts, the
 * description and the list size sit in static fields read through static getters, while the saved,
 * recentChanges and started flags decide when a save prompt appears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Linq;

namespace _335Editor {
	public class Form1 : Form {
		
		#region instance variables
		/// <summary>
		/// Pixel size of one tile on the drawing panel; panel width and height are this times the
		/// tile counts, e.g. 32 × 20 = 640 pixels for a medium level.
		/// </summary>
		private int blockSize;
		/// <summary>
		/// Tiles per side for the four preset level sizes, passed to Level and multiplied by
		/// blockSize for the panel size.
		/// </summary>
		private int SMALL = 10, MEDIUM = 20, LARGE = 32, HUGE = 45;

		private Level map;

		private Panel drawingPanel;
		private Panel gridPanel;

		/// <summary>
		/// Set true after each save attempt made from a save dialog; the exit check combines it
		/// with saved to decide whether to skip the prompt.
		/// </summary>
		private bool recentChanges;
		/// <summary>
		/// Result of the last saveLevel call; any tile edit, enemy count change or description
		/// change sets it back to false.
		/// </summary>
		private bool saved;
		/// <summary>
		/// True once a level exists; saving requires it, and while it is set the new-level handlers
		/// ask about saving before replacing the map.
		/// </summary>
		private bool started;
		/// <summary>
		/// Toggled by the Grid menu item and read by the paint handler to decide whether to overlay
		/// gridBit.
		/// </summary>
		private bool showGrid;
		/// <summary>
		/// Set by the load handler once LoadLevel.load returns a level.
		/// </summary>
		private bool loadedMap;


		/// <summary>
		/// list of blocks loaded from file
		/// </summary>
		private List<MotherBlock> blockList;

		/// <summary>
		/// list of names of the textures of the blocks
		/// </summary>
		private List<string> blockTextureNames;

		/// <summary>
		/// One text file holds both a &lt;TEXTURES&gt; section and a &lt;BLOCKS&gt; section; each
		/// loader below reads it from the start.
		/// </summary>
		private static string BLOCKFILEPATH = "res/Blocks.txt";
		/// <summary>
		/// Prefixed to each texture name, so an entry grass.png becomes res/sprites/grass.png.
		/// </summary>
		private static string BLOCKTEXTUREPATH = "res/sprites/";
		private static string LEVELDIRECTORY = "res/levels/";

		//for Panel
		private Graphics panelG;
		//for buffer
		private Graphics bitG;
		//for grid
		private Graphics gridG;
		//buffer
		private Bitmap bit;
		//Image version of grid
		private Bitmap gridBit;

		/// <summary>
		/// Recounted from zero in every paint pass from the tiles holding the two spawn indices,
		/// then shown in the spawn labels.
		/// </summary>
		private int playerSpawnNumber;
		private int enemySpawnNumber;

		#endregion


		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem newToolStripMenuItem;
		private ToolStripMenuItem smallToolStripMenuItem;
		private ToolStripMenuItem mediumToolStripMenuItem;
		private ToolStripMenuItem largeToolStripMenuItem;
		private ToolStripMenuItem hugeToolStripMenuItem;
		private ToolStripMenuItem loadToolStripMenuItem;
		private ToolStripMenuItem saveToolStripMenuItem;
		private ToolStripMenuItem saveAsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem exitToolStripMenuItem;
		private ToolStripMenuItem editToolStripMenuItem;
		private ToolStripMenuItem texturesToolStripMenuItem;
		private ToolStripMenuItem viewToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private SplitContainer splitContainer1;
		private ListBox listBox1;
		private SaveFileDialog saveFileDialog1;
		private PictureBox blockPreview;
		private ToolStripMenuItem gridToolStripMenuItem;
		private TextBox Description;
		private Label EnemySpawns;
		private Label PlayerSpawns;
		private Button AddDarkWizardButton;
		private Button AddRatButton;
		private Button RemoveDarkWizardButton;
		private Button RemoveRatButton;
		private Button RemoveGoblinButton;
		private Button AddGoblinButton;
		private Label DarkWizardCount;
		private Label RatCount;
		private Label GoblinCount;
		private Label DarkWizardLabel;
		private Label RatLabel;
		private Label GoblinLabel;
		private Label ESpawnNumber;
		private Label PSpawnNumber;
		private OpenFileDialog openFileDialog1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem customToolStripMenuItem;
		/// <summary>
		/// Static so the static getters below can hand these values to code outside the form; all
		/// Form1 instances share them.
		/// </summary>
		private static int numberOfGoblins;
		private static int numberOfRats;
		private static int numberOfDarkWizards;
		/// <summary>
		/// Number of list entries, i.e. loaded blocks plus the two spawn entries.
		/// </summary>
		private static int listBoxSize;
		private static string description;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor for the form
		/// </summary>
		public Form1() {
			recentChanges = false;
			saved = false;
			started = false;
			showGrid = false;

			// Created here but only placed into the right-hand split panel once a level is made or
			// loaded.
			drawingPanel = new Panel();
			drawingPanel.Paint += new PaintEventHandler(drawingPanel_Paint);
			drawingPanel.MouseClick += new MouseEventHandler(drawingPanel_MouseClick);

			blockSize = 32;
			numberOfGoblins = 0;
			numberOfRats = 0;
			numberOfDarkWizards = 0;

			playerSpawnNumber = 0;
			enemySpawnNumber = 0;

			description = "No Description";
			blockList = new List<MotherBlock>();
			blockTextureNames = new List<string>();

			// Controls must exist before the loaders run, since loadBlocks and addSpawnsToListBox
			// fill listBox1; textures are loaded before blocks because each block takes the
			// texture name at its own position.
			InitializeComponent();

			//load block textures
			Console.Out.WriteLine("Found block textures: " + loadBlockTextures());
			//load blocks from file
			Console.Out.WriteLine("Found block file: " + loadBlocks());
			//add spawns to listbox
			addSpawnsToListBox();

			// Taken after both loaders so it counts the block entries and the two spawn entries,
			// e.g. 6 blocks give 8.
			listBoxSize = listBox1.Items.Count;

			// Both file dialogs start in the levels folder and use the .lvl extension.
			saveFileDialog1.DefaultExt = ".lvl";
			saveFileDialog1.InitialDirectory = LEVELDIRECTORY;

			openFileDialog1.DefaultExt = ".lvl";
			openFileDialog1.InitialDirectory = LEVELDIRECTORY;
		}
		/// <summary>
		/// releases the form's resources
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing) {
			// Releases designer components only when called from Dispose, then lets the base form
			// release its own resources.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// initializes the form's components
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.smallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mediumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.largeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hugeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.texturesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.AddDarkWizardButton = new System.Windows.Forms.Button();
			this.AddRatButton = new System.Windows.Forms.Button();
			this.RemoveDarkWizardButton = new System.Windows.Forms.Button();
			this.RemoveRatButton = new System.Windows.Forms.Button();
			this.RemoveGoblinButton = new System.Windows.Forms.Button();
			this.AddGoblinButton = new System.Windows.Forms.Button();
			this.DarkWizardCount = new System.Windows.Forms.Label();
			this.RatCount = new System.Windows.Forms.Label();
			this.GoblinCount = new System.Windows.Forms.Label();
			this.DarkWizardLabel = new System.Windows.Forms.Label();
			this.RatLabel = new System.Windows.Forms.Label();
			this.GoblinLabel = new System.Windows.Forms.Label();
			this.ESpawnNumber = new System.Windows.Forms.Label();
			this.PSpawnNumber = new System.Windows.Forms.Label();
			this.Description = new System.Windows.Forms.TextBox();
			this.EnemySpawns = new System.Windows.Forms.Label();
			this.PlayerSpawns = new System.Windows.Forms.Label();
			this.blockPreview = new System.Windows.Forms.PictureBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.customToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.blockPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1003, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smallToolStripMenuItem,
            this.mediumToolStripMenuItem,
            this.largeToolStripMenuItem,
            this.hugeToolStripMenuItem,
            this.toolStripSeparator2,
            this.customToolStripMenuItem});
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.newToolStripMenuItem.Text = "&New";
			// 
			// smallToolStripMenuItem
			// 
			this.smallToolStripMenuItem.Name = "smallToolStripMenuItem";
			this.smallToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.smallToolStripMenuItem.Text = "&Small";
			this.smallToolStripMenuItem.Click += new System.EventHandler(this.smallToolStripMenuItem_Click);
			// 
			// mediumToolStripMenuItem
			// 
			this.mediumToolStripMenuItem.Name = "mediumToolStripMenuItem";
			this.mediumToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.mediumToolStripMenuItem.Text = "&Medium";
			this.mediumToolStripMenuItem.Click += new System.EventHandler(this.mediumToolStripMenuItem_Click);
			// 
			// largeToolStripMenuItem
			// 
			this.largeToolStripMenuItem.Name = "largeToolStripMenuItem";
			this.largeToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.largeToolStripMenuItem.Text = "&Large";
			this.largeToolStripMenuItem.Click += new System.EventHandler(this.largeToolStripMenuItem_Click);
			// 
			// hugeToolStripMenuItem
			// 
			this.hugeToolStripMenuItem.Name = "hugeToolStripMenuItem";
			this.hugeToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.hugeToolStripMenuItem.Text = "&Huge";
			this.hugeToolStripMenuItem.Click += new System.EventHandler(this.hugeToolStripMenuItem_Click);
			// 
			// loadToolStripMenuItem
			// 
			this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
			this.loadToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.loadToolStripMenuItem.Text = "&Load";
			this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
			this.saveToolStripMenuItem.Text = "&Save";
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
			this.saveAsToolStripMenuItem.Text = "S&ave as...";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(118, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.texturesToolStripMenuItem});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
			this.editToolStripMenuItem.Text = "&Edit";
			// 
			// texturesToolStripMenuItem
			// 
			this.texturesToolStripMenuItem.Name = "texturesToolStripMenuItem";
			this.texturesToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.texturesToolStripMenuItem.Text = "&Textures";
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.viewToolStripMenuItem.Text = "&View";
			// 
			// gridToolStripMenuItem
			// 
			this.gridToolStripMenuItem.Name = "gridToolStripMenuItem";
			this.gridToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
			this.gridToolStripMenuItem.Text = "&Grid";
			this.gridToolStripMenuItem.Click += new System.EventHandler(this.gridToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.aboutToolStripMenuItem.Text = "&About";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 24);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.AddDarkWizardButton);
			this.splitContainer1.Panel1.Controls.Add(this.AddRatButton);
			this.splitContainer1.Panel1.Controls.Add(this.RemoveDarkWizardButton);
			this.splitContainer1.Panel1.Controls.Add(this.RemoveRatButton);
			this.splitContainer1.Panel1.Controls.Add(this.RemoveGoblinButton);
			this.splitContainer1.Panel1.Controls.Add(this.AddGoblinButton);
			this.splitContainer1.Panel1.Controls.Add(this.DarkWizardCount);
			this.splitContainer1.Panel1.Controls.Add(this.RatCount);
			this.splitContainer1.Panel1.Controls.Add(this.GoblinCount);
			this.splitContainer1.Panel1.Controls.Add(this.DarkWizardLabel);
			this.splitContainer1.Panel1.Controls.Add(this.RatLabel);
			this.splitContainer1.Panel1.Controls.Add(this.GoblinLabel);
			this.splitContainer1.Panel1.Controls.Add(this.ESpawnNumber);
			this.splitContainer1.Panel1.Controls.Add(this.PSpawnNumber);
			this.splitContainer1.Panel1.Controls.Add(this.Description);
			this.splitContainer1.Panel1.Controls.Add(this.EnemySpawns);
			this.splitContainer1.Panel1.Controls.Add(this.PlayerSpawns);
			this.splitContainer1.Panel1.Controls.Add(this.blockPreview);
			this.splitContainer1.Panel1.Controls.Add(this.listBox1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.AutoScroll = true;
			this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
			this.splitContainer1.Size = new System.Drawing.Size(1003, 555);
			this.splitContainer1.SplitterDistance = 172;
			this.splitContainer1.TabIndex = 1;
			// 
			// AddDarkWizardButton
			// 
			this.AddDarkWizardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.AddDarkWizardButton.Location = new System.Drawing.Point(79, 357);
			this.AddDarkWizardButton.Name = "AddDarkWizardButton";
			this.AddDarkWizardButton.Size = new System.Drawing.Size(41, 23);
			this.AddDarkWizardButton.TabIndex = 13;
			this.AddDarkWizardButton.Text = "Add";
			this.AddDarkWizardButton.UseVisualStyleBackColor = true;
			this.AddDarkWizardButton.Click += new System.EventHandler(this.AddDarkWizardButton_Click);
			// 
			// AddRatButton
			// 
			this.AddRatButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.AddRatButton.Location = new System.Drawing.Point(79, 318);
			this.AddRatButton.Name = "AddRatButton";
			this.AddRatButton.Size = new System.Drawing.Size(41, 23);
			this.AddRatButton.TabIndex = 13;
			this.AddRatButton.Text = "Add";
			this.AddRatButton.UseVisualStyleBackColor = true;
			this.AddRatButton.Click += new System.EventHandler(this.AddRatButton_Click);
			// 
			// RemoveDarkWizardButton
			// 
			this.RemoveDarkWizardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.RemoveDarkWizardButton.Location = new System.Drawing.Point(126, 357);
			this.RemoveDarkWizardButton.Name = "RemoveDarkWizardButton";
			this.RemoveDarkWizardButton.Size = new System.Drawing.Size(41, 23);
			this.RemoveDarkWizardButton.TabIndex = 13;
			this.RemoveDarkWizardButton.Text = "Rem";
			this.RemoveDarkWizardButton.UseVisualStyleBackColor = true;
			this.RemoveDarkWizardButton.Click += new System.EventHandler(this.RemoveDarkWizardButton_Click);
			// 
			// RemoveRatButton
			// 
			this.RemoveRatButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.RemoveRatButton.Location = new System.Drawing.Point(126, 318);
			this.RemoveRatButton.Name = "RemoveRatButton";
			this.RemoveRatButton.Size = new System.Drawing.Size(41, 23);
			this.RemoveRatButton.TabIndex = 13;
			this.RemoveRatButton.Text = "Rem";
			this.RemoveRatButton.UseVisualStyleBackColor = true;
			this.RemoveRatButton.Click += new System.EventHandler(this.RemoveRatButton_Click);
			// 
			// RemoveGoblinButton
			// 
			this.RemoveGoblinButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.RemoveGoblinButton.Location = new System.Drawing.Point(126, 285);
			this.RemoveGoblinButton.Name = "RemoveGoblinButton";
			this.RemoveGoblinButton.Size = new System.Drawing.Size(41, 23);
			this.RemoveGoblinButton.TabIndex = 13;
			this.RemoveGoblinButton.Text = "Rem";
			this.RemoveGoblinButton.UseVisualStyleBackColor = true;
			this.RemoveGoblinButton.Click += new System.EventHandler(this.RemoveGoblinButton_Click);
			// 
			// AddGoblinButton
			// 
			this.AddGoblinButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.AddGoblinButton.Location = new System.Drawing.Point(79, 285);
			this.AddGoblinButton.Name = "AddGoblinButton";
			this.AddGoblinButton.Size = new System.Drawing.Size(41, 23);
			this.AddGoblinButton.TabIndex = 13;
			this.AddGoblinButton.Text = "Add";
			this.AddGoblinButton.UseVisualStyleBackColor = true;
			this.AddGoblinButton.Click += new System.EventHandler(this.AddGoblinButton_Click);
			// 
			// DarkWizardCount
			// 
			this.DarkWizardCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.DarkWizardCount.AutoSize = true;
			this.DarkWizardCount.Location = new System.Drawing.Point(28, 381);
			this.DarkWizardCount.Name = "DarkWizardCount";
			this.DarkWizardCount.Size = new System.Drawing.Size(13, 13);
			this.DarkWizardCount.TabIndex = 12;
			this.DarkWizardCount.Text = "0";
			// 
			// RatCount
			// 
			this.RatCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.RatCount.AutoSize = true;
			this.RatCount.Location = new System.Drawing.Point(28, 343);
			this.RatCount.Name = "RatCount";
			this.RatCount.Size = new System.Drawing.Size(13, 13);
			this.RatCount.TabIndex = 11;
			this.RatCount.Text = "0";
			// 
			// GoblinCount
			// 
			this.GoblinCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.GoblinCount.AutoSize = true;
			this.GoblinCount.Location = new System.Drawing.Point(28, 305);
			this.GoblinCount.Name = "GoblinCount";
			this.GoblinCount.Size = new System.Drawing.Size(13, 13);
			this.GoblinCount.TabIndex = 10;
			this.GoblinCount.Text = "0";
			// 
			// DarkWizardLabel
			// 
			this.DarkWizardLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.DarkWizardLabel.AutoSize = true;
			this.DarkWizardLabel.Location = new System.Drawing.Point(12, 362);
			this.DarkWizardLabel.Name = "DarkWizardLabel";
			this.DarkWizardLabel.Size = new System.Drawing.Size(62, 13);
			this.DarkWizardLabel.TabIndex = 9;
			this.DarkWizardLabel.Text = "D-Wizards: ";
			// 
			// RatLabel
			// 
			this.RatLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.RatLabel.AutoSize = true;
			this.RatLabel.Location = new System.Drawing.Point(12, 323);
			this.RatLabel.Name = "RatLabel";
			this.RatLabel.Size = new System.Drawing.Size(35, 13);
			this.RatLabel.TabIndex = 8;
			this.RatLabel.Text = "Rats: ";
			// 
			// GoblinLabel
			// 
			this.GoblinLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.GoblinLabel.AutoSize = true;
			this.GoblinLabel.Location = new System.Drawing.Point(12, 285);
			this.GoblinLabel.Name = "GoblinLabel";
			this.GoblinLabel.Size = new System.Drawing.Size(48, 13);
			this.GoblinLabel.TabIndex = 7;
			this.GoblinLabel.Text = "Goblins: ";
			// 
			// ESpawnNumber
			// 
			this.ESpawnNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ESpawnNumber.AutoSize = true;
			this.ESpawnNumber.Location = new System.Drawing.Point(126, 263);
			this.ESpawnNumber.Name = "ESpawnNumber";
			this.ESpawnNumber.Size = new System.Drawing.Size(13, 13);
			this.ESpawnNumber.TabIndex = 6;
			this.ESpawnNumber.Text = "0";
			// 
			// PSpawnNumber
			// 
			this.PSpawnNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.PSpawnNumber.AutoSize = true;
			this.PSpawnNumber.Location = new System.Drawing.Point(126, 241);
			this.PSpawnNumber.Name = "PSpawnNumber";
			this.PSpawnNumber.Size = new System.Drawing.Size(13, 13);
			this.PSpawnNumber.TabIndex = 5;
			this.PSpawnNumber.Text = "0";
			// 
			// Description
			// 
			this.Description.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.Description.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Description.ForeColor = System.Drawing.Color.White;
			this.Description.Location = new System.Drawing.Point(3, 407);
			this.Description.Multiline = true;
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(165, 145);
			this.Description.TabIndex = 4;
			this.Description.Text = "Level Description";
			this.Description.TextChanged += new System.EventHandler(this.Description_TextChanged);
			// 
			// EnemySpawns
			// 
			this.EnemySpawns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.EnemySpawns.AutoSize = true;
			this.EnemySpawns.Location = new System.Drawing.Point(37, 263);
			this.EnemySpawns.Name = "EnemySpawns";
			this.EnemySpawns.Size = new System.Drawing.Size(86, 13);
			this.EnemySpawns.TabIndex = 3;
			this.EnemySpawns.Text = "Enemy Spawns: ";
			// 
			// PlayerSpawns
			// 
			this.PlayerSpawns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.PlayerSpawns.AutoSize = true;
			this.PlayerSpawns.Location = new System.Drawing.Point(37, 241);
			this.PlayerSpawns.Name = "PlayerSpawns";
			this.PlayerSpawns.Size = new System.Drawing.Size(83, 13);
			this.PlayerSpawns.TabIndex = 2;
			this.PlayerSpawns.Text = "Player Spawns: ";
			// 
			// blockPreview
			// 
			this.blockPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.blockPreview.BackColor = System.Drawing.Color.Silver;
			this.blockPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.blockPreview.Location = new System.Drawing.Point(105, 161);
			this.blockPreview.Name = "blockPreview";
			this.blockPreview.Size = new System.Drawing.Size(64, 64);
			this.blockPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.blockPreview.TabIndex = 1;
			this.blockPreview.TabStop = false;
			// 
			// listBox1
			// 
			this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listBox1.BackColor = System.Drawing.Color.Gainsboro;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new System.Drawing.Point(0, 0);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(169, 225);
			this.listBox1.TabIndex = 0;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// customToolStripMenuItem
			// 
			this.customToolStripMenuItem.Name = "customToolStripMenuItem";
			this.customToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.customToolStripMenuItem.Text = "&Custom";
			this.customToolStripMenuItem.Click += new System.EventHandler(this.customToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1003, 579);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.Text = "TRPG Level Editor";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.blockPreview)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// when the form loads
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Form1_Load(object sender, EventArgs e) {
 
		}
		/// <summary>
		/// paints the second panel of the splitcontainer
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e) {

		}
		/// <summary>
		/// adds spawns to the listbox
		/// </summary>
		/// <returns></returns>
		private bool addSpawnsToListBox() {
			// Added after the block names by the constructor's call order, so the spawn entries
			// are the last two indices that paint and the list handler test for.
			listBox1.Items.Add("PLAYER SPAWN");
			listBox1.Items.Add("ENEMY SPAWN");

			return true;
		}
		/// <summary>
		/// Closes straight away when no level was started, or when the last save succeeded and
		/// recentChanges is set; otherwise the user is asked first.
		/// </summary>
		private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
			
			if (!(saved && recentChanges || !started)) {
				// show save prompt
				SavePrompt savePrompt = new SavePrompt();
				
				savePrompt.ShowDialog();
				// A value of 1 opens the save dialog and closes only if saveLevel succeeds; 2
				// closes without saving; any other value, or cancelling the file dialog, keeps the
				// window open.
				int returnValue = SavePrompt.returnValue;

				//if user chose to save
				if (returnValue == 1 && saveFileDialog1.ShowDialog() == DialogResult.OK) {
					map.levelName = saveFileDialog1.FileName;
					if (saveLevel())
						Close();
				} else if (returnValue == 2) {
					Close();
				}
			} else
				Close();
		}
		/// <summary>
		/// Logs the target name and reports true on success; any exception from SaveLevel.save is
		/// caught and turned into false so callers decide whether to go on.
		/// </summary>
		private bool saveLevel() {
			Console.Out.WriteLine("File name: " + map.levelName);
			try {
				SaveLevel.save(map);
				return true;
			} catch (Exception) {
				Console.Out.WriteLine("Something Happened");
				return false;
			}
		}
		/// <summary>
		/// Creates a SMALL (10 × 10) level. With no started level it builds at once; otherwise it
		/// shows the save prompt, and only choice 2, or choice 1 followed by a successful save,
		/// replaces the level.
		/// </summary>
		private void smallToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!started) {
				map = new Level(SMALL);
				//make the panel on which drawing can occur
				drawingPanel.Size = new Size(blockSize * SMALL, blockSize * SMALL);
				drawingPanel.BackColor = System.Drawing.Color.Black;
				splitContainer1.Panel2.Controls.Add(drawingPanel);

				//create graphics from panel
				panelG = drawingPanel.CreateGraphics();
				//clear the panel
				panelG.Clear(Color.Black);
				//create an image, a buffer, the same size as the panel
				if (bit != null)
					bit.Dispose();
				// The old buffer is disposed and replaced so its size matches the new panel, e.g.
				// 320 × 320 pixels for 10 tiles of 32.
				bit = new Bitmap(drawingPanel.Width, drawingPanel.Height);
				//create graphics (buffer) g from the image
				bitG = Graphics.FromImage(bit);

				// The grid image is rebuilt after the panel is sized, because createGrid takes its
				// bitmap size from the panel.
				createGrid();

				// Repainting the split panel and its child runs drawingPanel_Paint, which draws
				// the new map into the buffer.
				splitContainer1.Panel2.Refresh();
				started = true;
			} else {
				SavePrompt savePrompt = new SavePrompt();

				savePrompt.ShowDialog();
				int returnValue = SavePrompt.returnValue;

				//if user chose to save
				if (returnValue == 1 && saveFileDialog1.ShowDialog() == DialogResult.OK) {
					map.levelName = saveFileDialog1.FileName;
					// saved takes the save result; only a successful save turns choice 1 into
					// choice 2 so the new level is built below.
					saved = saveLevel();
					recentChanges = true;
					//once it is saved, make the new level too
					if (saved)
						returnValue = 2;
				}
				// Same build steps as the first branch, reached only after the user saved or chose
				// to discard.
				if (returnValue == 2) {
					map = new Level(SMALL);
					//make the panel on which drawing can occur
					drawingPanel.Size = new Size(blockSize * SMALL, blockSize * SMALL);
					drawingPanel.BackColor = System.Drawing.Color.Black;
					splitContainer1.Panel2.Controls.Add(drawingPanel);

					//create graphics from panel
					panelG = drawingPanel.CreateGraphics();
					//clear the panel
					panelG.Clear(Color.Black);
					//create an image, a buffer, the same size as the panel
					if (bit != null)
						bit.Dispose();
					bit = new Bitmap(drawingPanel.Width, drawingPanel.Height);
					//create graphics (buffer) g from the image
					bitG = Graphics.FromImage(bit);

					createGrid();

					splitContainer1.Panel2.Refresh();
					started = true;
				}
			}
		}
		/// <summary>
		/// Creates a MEDIUM (20 × 20) level, a 640 × 640 pixel panel at 32 pixels per tile, with
		/// the same prompt rules as the small handler.
		/// </summary>
		private void mediumToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!started) {
				map = new Level(MEDIUM);
				//make the panel on which drawing can occur
				drawingPanel.Size = new Size(blockSize * MEDIUM, blockSize * MEDIUM);
				drawingPanel.BackColor = System.Drawing.Color.Black;
				splitContainer1.Panel2.Controls.Add(drawingPanel);

				//create graphics from panel
				panelG = drawingPanel.CreateGraphics();
				//clear the panel
				panelG.Clear(Color.Black);
				//create an image, a buffer, the same size as the panel
				if (bit != null)
					bit.Dispose();
				bit = new Bitmap(drawingPanel.Width, drawingPanel.Height);
				//create graphics (buffer) g from the image
				bitG = Graphics.FromImage(bit);

				createGrid();

				splitContainer1.Panel2.Refresh();
				started = true;
			} else {
				SavePrompt savePrompt = new SavePrompt();

				savePrompt.ShowDialog();
				int returnValue = SavePrompt.returnValue;

				//if user chose to save
				if (returnValue == 1 && saveFileDialog1.ShowDialog() == DialogResult.OK) {
					map.levelName = saveFileDialog1.FileName;
					// A failed save leaves returnValue at 1, so the current level stays.
					saved = saveLevel();
					recentChanges = true;
					//once it is saved, make the new level too
					if (saved)
						returnValue = 2;
				}
				if (returnValue == 2) {
					map = new Level(MEDIUM);
					//make the panel on which drawing can occur
					drawingPanel.Size = new Size(blockSize * MEDIUM, blockSize * MEDIUM);
					drawingPanel.BackColor = System.Drawing.Color.Black;
					splitContainer1.Panel2.Controls.Add(drawingPanel);

					//create graphics from panel
					panelG = drawingPanel.CreateGraphics();
					//clear the panel
					panelG.Clear(Color.Black);
					//create an image, a buffer, the same size as the panel
					if (bit != null)
						bit.Dispose();
					bit = new Bitmap(drawingPanel.Width, drawingPanel.Height);
					//create graphics (buffer) g from the image
					bitG = Graphics.FromImage(bit);

					createGrid();

					splitContainer1.Panel2.Refresh();
					started = true;
				}
			}
		}
		/// <summary>
		/// Creates a LARGE (32 × 32) level, a 1024 × 1024 pixel panel at 32 pixels per tile; the
		/// split panel's AutoScroll lets it scroll.
		/// </summary>
		private void largeToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!started) {
				map = new Level(LARGE);
				//make the panel on which drawing can occur
				drawingPanel.Size = new Size(blockSize * LARGE, blockSize * LARGE);
				drawingPanel.BackColor = System.Drawing.Color.Black;
				splitContainer1.Panel2.Controls.Add(drawingPanel);

				//create graphics from panel
				panelG = drawingPanel.CreateGraphics();
				//clear the panel
				panelG.Clear(Color.Black);
				//create an image, a buffer, the same size as the panel
				if (bit != null)
					bit.Dispose();
				bit = new Bitmap(drawingPanel.Width, drawingPanel.Height);
				//create graphics (buffer) g from the image
				bitG = Graphics.FromImage(bit);

				createGrid();

				splitContainer1.Panel2.Refresh();
				started = true;
			} else {
				SavePrompt savePrompt = new SavePrompt();

				savePrompt.ShowDialog();
				int returnValue = SavePrompt.returnValue;

				//if user chose to save
				if (returnValue == 1 && saveFileDialog1.ShowDialog() == DialogResult.OK) {
					map.levelName = saveFileDialog1.FileName;
					saved = saveLevel();
					recentChanges = true;
					//once it is saved, make the new level too
					if (saved)
						returnValue = 2;
				}
				if (returnValue == 2) {
					map = new Level(LARGE);
					//make the panel on which drawing can occur
					drawingPanel.Size = new Size(blockSize * LARGE, blockSize * LARGE);
					drawingPanel.BackColor = System.Drawing.Color.Black;
					splitContainer1.Panel2.Controls.Add(drawingPanel);

					//create graphics from panel
					panelG = drawingPanel.CreateGraphics();
					//clear the panel
					panelG.Clear(Color.Black);
					//create an image, a buffer, the same size as the panel
					if (bit != null)
						bit.Dispose();
					bit = new Bitmap(drawingPanel.Width, drawingPanel.Height);
					//create graphics (buffer) g from the image
					bitG = Graphics.FromImage(bit);

					createGrid();

					splitContainer1.Panel2.Refresh();
					started = true;
				}
			}
		}
		/// <summary>
		/// Creates a HUGE (45 × 45) level, a 1440 × 1440 pixel panel at 32 pixels per tile, with
		/// the same prompt rules as the other sizes.
		/// </summary>
		private void hugeToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!started) {
				map = new Level(HUGE);
				//make the panel on which drawing can occur
				drawingPanel.Size = new Size(blockSize * HUGE, blockSize * HUGE);
				drawingPanel.BackColor = System.Drawing.Color.Black;
				splitContainer1.Panel2.Controls.Add(drawingPanel);

				//create graphics from panel
				panelG = drawingPanel.CreateGraphics();
				//clear the panel
				panelG.Clear(Color.Black);
				//create an image, a buffer, the same size as the panel
				if (bit != null)
					bit.Dispose();
				bit = new Bitmap(drawingPanel.Width, drawingPanel.Height);
				//create graphics (buffer) g from the image
				bitG = Graphics.FromImage(bit);

				createGrid();

				splitContainer1.Panel2.Refresh();
				started = true;
			} else {
				SavePrompt savePrompt = new SavePrompt();

				savePrompt.ShowDialog();
				int returnValue = SavePrompt.returnValue;

				//if user chose to save
				if (returnValue == 1 && saveFileDialog1.ShowDialog() == DialogResult.OK) {
					map.levelName = saveFileDialog1.FileName;
					saved = saveLevel();
					recentChanges = true;
					//once it is saved, make the new level too
					if (saved)
						returnValue = 2;
				}
				if (returnValue == 2) {
					map = new Level(HUGE);
					//make the panel on which drawing can occur
					drawingPanel.Size = new Size(blockSize * HUGE, blockSize * HUGE);
					drawingPanel.BackColor = System.Drawing.Color.Black;
					splitContainer1.Panel2.Controls.Add(drawingPanel);

					//create graphics from panel
					panelG = drawingPanel.CreateGraphics();
					//clear the panel
					panelG.Clear(Color.Black);
					//create an image, a buffer, the same size as the panel
					if (bit != null)
						bit.Dispose();
					bit = new Bitmap(drawingPanel.Width, drawingPanel.Height);
					//create graphics (buffer) g from the image
					bitG = Graphics.FromImage(bit);

					createGrid();

					splitContainer1.Panel2.Refresh();
					started = true;
				}
			}
		}
		/// <summary>
		/// Saving needs a started level because map is only assigned once a level is made or
		/// loaded; cancelling the dialog returns without touching the flags.
		/// </summary>
		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e) {
			if (started) {
				if (saveFileDialog1.ShowDialog() != DialogResult.OK)
					return;
				map.levelName = saveFileDialog1.FileName;
				saved = saveLevel();
				// recentChanges is set whatever the outcome, while saved keeps the real result of
				// saveLevel.
				recentChanges = true;
			} else {
				MessageBox.Show("Need to start a new level before saving.", "Alert",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
				
		}
		/// <summary>
		/// Logs the value under the cursor, writes the selected list index into the map at the
		/// clicked pixel position, then repaints only that tile.
		/// </summary>
		private void drawingPanel_MouseClick(object sender, MouseEventArgs e) {
			Console.Out.WriteLine("Mouse X: " + e.X + " Mouse Y: " + e.Y +
				" Coord. Value: " + map.getValue((float)e.X, (float)e.Y));

			// The stored value is the list index, so block indices and the two trailing spawn
			// indices share one number range.
			map.setValue((float)e.X, (float)e.Y, listBox1.SelectedIndex);
			// Integer division snaps the click to its tile corner: with a tile size of 32, a click
			// at x = 70 gives 70 / 32 = 2, so x = 64, and the 32-pixel square from there is
			// invalidated.
			saved = false;
			//use e.X/blockSize to detect panel range. (32) / map.getBlockSize() gives us the panel we need to paint

			drawingPanel.Invalidate(new Rectangle(
				e.X / map.getBlockSize() * map.getBlockSize(),
				e.Y / map.getBlockSize() * map.getBlockSize(),
				map.getBlockSize(), map.getBlockSize()));
		}
		/// <summary>
		/// Rebuilds the whole frame on each paint: every tile is drawn into the bitmap buffer, and
		/// the buffer is copied to the panel in one draw so the tiles appear together.
		/// </summary>
		private void drawingPanel_Paint(object sender, PaintEventArgs e) {

			int[,] tiles = map.getMap();

			// Graphics objects held from level setup or the last pass are disposed and replaced,
			// since this method also disposes its own at the end.
			panelG.Dispose();
			bitG.Dispose();
			panelG = drawingPanel.CreateGraphics();
			bitG = Graphics.FromImage(bit);
			bitG.Clear(Color.Black);

			// Reset so each pass counts spawns from zero rather than adding to the previous total.
			playerSpawnNumber = 0;
			enemySpawnNumber = 0;

			for (int row = 0; row < map.getHeight(); row++) {
				for (int column = 0; column < map.getWidth(); column++) {
					try {
						// The list ends with the two spawn entries, so value Count - 2 is a player
						// spawn drawn as an aqua circle and Count - 1 an enemy spawn drawn red;
						// with 6 blocks, 6 is player and 7 enemy.
						if (tiles[row, column] == listBox1.Items.Count - 2) {
							playerSpawnNumber++;
							bitG.FillEllipse(Brushes.Aqua, (column) * map.getBlockSize(),
							row * map.getBlockSize(), map.getBlockSize(), map.getBlockSize());
						} else if (tiles[row, column] == listBox1.Items.Count - 1) {
							enemySpawnNumber++;
							bitG.FillEllipse(Brushes.Red, (column) * map.getBlockSize(),
								row * map.getBlockSize(), map.getBlockSize(), map.getBlockSize());
						} else {
							// Other values index blockList; a value outside it makes ElementAt
							// throw, which the catch below logs so the remaining tiles still draw.
							bitG.DrawImage(blockList.ElementAt(tiles[row, column]).getBlockTexture(), new Point((column) * map.getBlockSize(),
								row * map.getBlockSize()));						
						}
					} catch(ArgumentOutOfRangeException) {
						Console.Out.WriteLine("Array contains invalid value.");
					}
				}
			}
			// Spawn labels show the totals counted during this pass.
			PSpawnNumber.Text = "" + playerSpawnNumber;
			ESpawnNumber.Text = "" + enemySpawnNumber;

			panelG.DrawImage(bit, 0, 0);

			// The grid is drawn after the tiles so its lines sit on top of them.
			if(showGrid)
				panelG.DrawImage(gridBit, 0, 0);

			panelG.Dispose();
			bitG.Dispose();
		}
		/// <summary>
		/// creates a grid
		/// </summary>
		private void createGrid() {
			//create an image, a buffer, the same size as the panel
			if (gridBit != null)
				gridBit.Dispose();
			// The grid bitmap matches the panel size and is drawn in full over the tiles whenever
			// showGrid is set.
			gridBit = new Bitmap(drawingPanel.Width, drawingPanel.Height);
			//create graphics (buffer) g from the image
			gridG = Graphics.FromImage(gridBit);

			// Lines fall on the left edge of each column and the top edge of each row: with 10
			// columns of 32 pixels, x = 0, 32, …, 288, and the far edge at 320 lies outside a
			// 320-pixel bitmap.
			for (int column = 0; column < map.getWidth(); column++)
				gridG.DrawLine(Pens.White, new Point((column) * map.getBlockSize(),
					0), new Point((column) * map.getBlockSize(), map.getHeight() * map.getBlockSize()));
			for (int row = 0; row < map.getHeight(); row++)
				gridG.DrawLine(Pens.White, new Point(0, (row) * map.getBlockSize()),
					new Point(map.getWidth() * map.getBlockSize(), (row) * map.getBlockSize()));
			gridG.Dispose();
		}
		/// <summary>
		/// loads blocks from a file
		/// </summary>
		/// <returns></returns>
		private bool loadBlocks() {
			// Skips lines up to <BLOCKS>, then takes the first word of each line until </BLOCKS>
			// as a block name, paired with the texture name at the same position.
			try {
				GFileReader blockFile = new GFileReader(BLOCKFILEPATH);
				//read <TEXTURES>
				string line = blockFile.nextLine();
				line.Split(new char[] { ' ', '\t' },
					StringSplitOptions.RemoveEmptyEntries);
				//read until <BLOCKS> is reached
				while (line != "<BLOCKS>") {
					line = blockFile.nextLine();
					line.Split(new char[] { ' ', '\t' },
						StringSplitOptions.RemoveEmptyEntries);
				}
				//read next line
				line = blockFile.nextLine();
				line.Split(new char[] { ' ', '\t' },
					StringSplitOptions.RemoveEmptyEntries);
				//reset couter
				int counter = 0;
				//turn line into a string reader
				while (line != "</BLOCKS>") {
					GStringReader blockReader = new GStringReader(line);
					string word = blockReader.next();
					word.Split(new char[] { ' ', '\t' },
						StringSplitOptions.RemoveEmptyEntries);
					// Blank lines add no block and do not advance counter, so the nth non-blank
					// name pairs with the nth texture; a name without a matching texture makes
					// ElementAt throw.
					if (word != "") {
						//add the block name to block arraylist
						blockList.Add(new Block(word, counter, 
							blockTextureNames.ElementAt(counter)));
						counter++;
						Console.Out.WriteLine("Added word: " + word);
					}
					line = blockFile.nextLine();
					line.Split(new char[] { ' ', '\t' },
						StringSplitOptions.RemoveEmptyEntries);
				}///end </BLOCKS>
				//for each block, add the names to the listBox
				foreach (MotherBlock block in blockList) {
					// List entries follow blockList order, so a list index below the spawn entries
					// is also a blockList index.
					listBox1.Items.Add(block.getName());
				}
				// Selects the first block so clicks paint a valid index from the start.
				listBox1.SelectedIndex = 0;

				return true;
			} catch (Exception) {
				Console.Out.WriteLine("Something went wrong while loading blocks from file.");
				// Any failure, such as more block names than textures, ends here; blocks added
				// before it stay in blockList but none reach the list box.
				return false;
			}
		}
		/// <summary>
		/// loads block textures from file
		/// </summary>
		/// <returns></returns>
		private bool loadBlockTextures() {
			// Reads the same file as loadBlocks, skips to <TEXTURES>, and records the first word
			// of each line until </TEXTURES> with the sprite folder prefixed, in file order.
			try {
				GFileReader blockFile = new GFileReader(BLOCKFILEPATH);
				//read <TEXTURES>
				string line = blockFile.nextLine();
				line.Split(new char[] { ' ', '\t' },
					StringSplitOptions.RemoveEmptyEntries);
				//read until <TEXTURES> is reached		
				while (line != "<TEXTURES>") {
					line = blockFile.nextLine();
					line.Split(new char[] { ' ', '\t' },
						StringSplitOptions.RemoveEmptyEntries);
				}
				//read next line
				line = blockFile.nextLine();
				line.Split(new char[] { ' ', '\t' },
					StringSplitOptions.RemoveEmptyEntries);
				//turn line into a string reader
				while (line != "</TEXTURES>") {
					GStringReader blockReader = new GStringReader(line);
					string word = blockReader.next();
					word.Split(new char[] { ' ', '\t' },
						StringSplitOptions.RemoveEmptyEntries);
					// Blank lines are skipped so texture positions stay in step with the block
					// positions counted in loadBlocks.
					if (word != "") {
						blockTextureNames.Add(BLOCKTEXTUREPATH + word);
					}
					line = blockFile.nextLine();
					line.Split(new char[] { ' ', '\t' },
						StringSplitOptions.RemoveEmptyEntries);
				}///end </TEXTURES>
				return true;
			} catch (Exception) {
				Console.Out.WriteLine("Something went wrong while " +
					"loading block textures from file.");
				return false;
			}
		}
		/// <summary>
		/// called when list box items are selected
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listBox1_SelectedIndexChanged(object sender, EventArgs e) {
			// Block entries show their texture in the preview only when the list text matches the
			// block's name; the two spawn entries clear the preview.
			try {//exception that occurs when clicking on slot with nothing in it

				if (listBox1.SelectedIndex != listBox1.Items.Count - 1 &&
					listBox1.SelectedIndex != listBox1.Items.Count - 2) {
					if (blockList.ElementAt(listBox1.SelectedIndex).getName() ==
						(string)listBox1.SelectedItem) {

						blockPreview.Image = blockList.ElementAt(listBox1.SelectedIndex).getBlockTexture();
					}
				}
				if (listBox1.SelectedIndex == listBox1.Items.Count - 1 ||
					listBox1.SelectedIndex == listBox1.Items.Count - 2)
					blockPreview.Image = null;

			} catch (IndexOutOfRangeException) {
				Console.Out.WriteLine("Trying to select index that's out of range.");
			}
		}
		/// <summary>
		/// called when user clicks grid
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridToolStripMenuItem_Click(object sender, EventArgs e) {
			// Flips the overlay flag; the next paint decides from it whether to draw gridBit.
			if (!showGrid)
				showGrid = true;
			else
				showGrid = false;

			// The whole panel is invalidated because the grid covers every tile.
			drawingPanel.Invalidate();
		}
		/// <summary>
		/// Add has no upper bound, while the remove handlers stop at zero; each change marks the
		/// level unsaved and updates its count label.
		/// </summary>
		private void AddGoblinButton_Click(object sender, EventArgs e) {
			numberOfGoblins++;
			saved = false;
			GoblinCount.Text = "" + numberOfGoblins;
		}
		private void RemoveGoblinButton_Click(object sender, EventArgs e) {
			if (numberOfGoblins > 0) {
				numberOfGoblins--;
				saved = false;
				GoblinCount.Text = "" + numberOfGoblins;
			}
		}
		private void AddRatButton_Click(object sender, EventArgs e) {
			numberOfRats++;
			saved = false;
			RatCount.Text = "" + numberOfRats;
		}
		private void RemoveRatButton_Click(object sender, EventArgs e) {
			if (numberOfRats > 0) {
				numberOfRats--;
				saved = false;
				RatCount.Text = "" + numberOfRats;
			}
		}
		private void AddDarkWizardButton_Click(object sender, EventArgs e) {
			numberOfDarkWizards++;
			saved = false;
			DarkWizardCount.Text = "" + numberOfDarkWizards;
		}
		private void RemoveDarkWizardButton_Click(object sender, EventArgs e) {
			if (numberOfDarkWizards > 0) {
				numberOfDarkWizards--;
				saved = false;
				DarkWizardCount.Text = "" + numberOfDarkWizards;
			}
		}
		/// <summary>
		/// These read the shared static fields, so they return the values from the most recent
		/// change made in any Form1.
		/// </summary>
		public static int getGoblinCount() {
			return numberOfGoblins;
		}
		public static int getRatCount() {
			return numberOfRats;
		}
		public static int getDarkWizardCount() {
			return numberOfDarkWizards;
		}
		public static int getBlockListBoxSize() {
			return listBoxSize;
		}
		public static string getDescription() {
			return description;
		}
		/// <summary>
		/// Copies the text box into the static field; setting Description.Text during a load also
		/// raises this, so a freshly loaded level reads as unsaved.
		/// </summary>
		private void Description_TextChanged(object sender, EventArgs e) {
			description = Description.Text;
			saved = false;
		}

		/// <summary>
		/// A null result from LoadLevel.load ends the handler quietly; otherwise the file is read
		/// again for enemy counts, spawns and description, and the Level from loadSpawns replaces
		/// map.
		/// </summary>
		private void loadToolStripMenuItem_Click(object sender, EventArgs e) {
			if (openFileDialog1.ShowDialog() != DialogResult.OK)
				return;
			string fileName = openFileDialog1.FileName;
			try {
				Level level = LoadLevel.load(fileName);
				if (level == null)
					return;
				loadedMap = true;
				int[] enemyArray = LoadLevel.loadEnemies(fileName);
				// loadSpawns receives the level read above, and its result becomes the map that
				// paint and save use.
				map = LoadLevel.loadSpawns(fileName, level);
				description = LoadLevel.loadLevelDescription(fileName);
				// enemyArray is read in the order goblins, rats, dark wizards.
				numberOfGoblins = enemyArray[0];
				numberOfRats = enemyArray[1];
				numberOfDarkWizards = enemyArray[2];

				GoblinCount.Text = "" + numberOfGoblins;
				RatCount.Text = "" + numberOfRats;
				DarkWizardCount.Text = "" + numberOfDarkWizards;

				Description.Text = description;

				//make the panel on which drawing can occur
				drawingPanel.Size = new Size(blockSize * map.getWidth(), blockSize * map.getHeight());
				// The panel was just sized from the loaded width and height, e.g. 15 × 12 tiles
				// give 480 × 384 pixels at 32 per tile.
				drawingPanel.BackColor = System.Drawing.Color.Black;
				splitContainer1.Panel2.Controls.Add(drawingPanel);

				//create graphics from panel
				panelG = drawingPanel.CreateGraphics();
				//clear the panel
				panelG.Clear(Color.Black);
				//create an image, a buffer, the same size as the panel
				if (bit != null)
					bit.Dispose();
				bit = new Bitmap(drawingPanel.Width, drawingPanel.Height);
				//create graphics (buffer) g from the image
				bitG = Graphics.FromImage(bit);

				createGrid();

				splitContainer1.Panel2.Refresh();
				started = true;

			
				Console.Out.WriteLine("File Name: " + fileName);
				Console.Out.WriteLine("Level Width: " + map.getWidth() + " Level Height: " + map.getHeight());
			} catch (Exception) {
				// Any exception from the loaders or the setup steps is logged here, and the level
				// as set so far is kept.
				Console.Out.WriteLine("Couldn't load file.");
			}
		}

		/// <summary>
		/// Opens the size dialog modally and proceeds only when its button was pressed and both
		/// numbers parsed as positive; otherwise nothing changes.
		/// </summary>
		private void customToolStripMenuItem_Click(object sender, EventArgs e) {
			CustomSizePrompt csp = new CustomSizePrompt();
			csp.ShowDialog();

			if (CustomSizePrompt.RETURNED && CustomSizePrompt.returnValue.X != -1) {
				Point size = CustomSizePrompt.returnValue;

				if (!started) {
					// X is the width in tiles and Y the height, so the panel becomes blockSize
					// pixels per tile, e.g. 25 × 15 gives 800 × 480.
					map = new Level(size.X, size.Y);
					//make the panel on which drawing can occur
					drawingPanel.Size = new Size(blockSize * size.X, blockSize * size.Y);
					drawingPanel.BackColor = System.Drawing.Color.Black;
					splitContainer1.Panel2.Controls.Add(drawingPanel);

					//create graphics from panel
					panelG = drawingPanel.CreateGraphics();
					//clear the panel
					panelG.Clear(Color.Black);
					//create an image, a buffer, the same size as the panel
					if (bit != null)
						bit.Dispose();
					bit = new Bitmap(drawingPanel.Width, drawingPanel.Height);
					//create graphics (buffer) g from the image
					bitG = Graphics.FromImage(bit);

					createGrid();

					splitContainer1.Panel2.Refresh();
					started = true;
				} else {
					SavePrompt savePrompt = new SavePrompt();

					savePrompt.ShowDialog();
					// Same choices as the preset sizes: 2 discards and rebuilds, 1 rebuilds only
					// after a successful save.
					int returnValue = SavePrompt.returnValue;

					//if user chose to save
					if (returnValue == 1 && saveFileDialog1.ShowDialog() == DialogResult.OK) {
						map.levelName = saveFileDialog1.FileName;
						saved = saveLevel();
						recentChanges = true;
						//once it is saved, make the new level too
						if (saved)
							returnValue = 2;
					}
					if (returnValue == 2) {
						map = new Level(size.X, size.Y);
						//make the panel on which drawing can occur
						drawingPanel.Size = new Size(blockSize * size.X, blockSize * size.Y);
						drawingPanel.BackColor = System.Drawing.Color.Black;
						splitContainer1.Panel2.Controls.Add(drawingPanel);

						//create graphics from panel
						panelG = drawingPanel.CreateGraphics();
						//clear the panel
						panelG.Clear(Color.Black);
						//create an image, a buffer, the same size as the panel
						if (bit != null)
							bit.Dispose();
						bit = new Bitmap(drawingPanel.Width, drawingPanel.Height);
						//create graphics (buffer) g from the image
						bitG = Graphics.FromImage(bit);

						createGrid();

						splitContainer1.Panel2.Refresh();
						started = true;
					}
				}
			}
		}
	}
}
