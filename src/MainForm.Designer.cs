namespace EasyGenerico
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panelLeftBar = new System.Windows.Forms.Panel();
            this.navTree = new EasyGenerico.controls.NavigationTree();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelDeviceStatus = new System.Windows.Forms.Panel();
            this.deviceStatusPanel = new EasyGenerico.controls.DeviceStatus();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelTopBar = new System.Windows.Forms.Panel();
            this.panelTopLogo = new System.Windows.Forms.Panel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonTest = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnNavTreeHelp = new System.Windows.Forms.Button();
            this.btnNavSalvaM = new System.Windows.Forms.Button();
            this.btnNavSalva = new System.Windows.Forms.Button();
            this.btnNavLeggiM = new System.Windows.Forms.Button();
            this.btnNavLeggiFile = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelMainArea = new System.Windows.Forms.Panel();
            this.tabContainer = new System.Windows.Forms.Panel();
            this.topMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuovoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.apriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salvaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salvaConNomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.esciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.controllaAggironamentiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdaterWorker = new System.ComponentModel.BackgroundWorker();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusBarLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelLeftBar.SuspendLayout();
            this.panelDeviceStatus.SuspendLayout();
            this.panelTopBar.SuspendLayout();
            this.panelTopLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panelMainArea.SuspendLayout();
            this.topMenu.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeftBar
            // 
            this.panelLeftBar.Controls.Add(this.navTree);
            this.panelLeftBar.Controls.Add(this.panel3);
            this.panelLeftBar.Controls.Add(this.panelDeviceStatus);
            this.panelLeftBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftBar.Location = new System.Drawing.Point(0, 0);
            this.panelLeftBar.Name = "panelLeftBar";
            this.panelLeftBar.Size = new System.Drawing.Size(250, 571);
            this.panelLeftBar.TabIndex = 0;
            // 
            // navTree
            // 
            this.navTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navTree.enabled = true;
            this.navTree.Location = new System.Drawing.Point(0, 64);
            this.navTree.Name = "navTree";
            this.navTree.Size = new System.Drawing.Size(249, 507);
            this.navTree.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(249, 64);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1, 507);
            this.panel3.TabIndex = 2;
            // 
            // panelDeviceStatus
            // 
            this.panelDeviceStatus.Controls.Add(this.deviceStatusPanel);
            this.panelDeviceStatus.Controls.Add(this.panel5);
            this.panelDeviceStatus.Controls.Add(this.panel4);
            this.panelDeviceStatus.Controls.Add(this.panel2);
            this.panelDeviceStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDeviceStatus.Location = new System.Drawing.Point(0, 0);
            this.panelDeviceStatus.Name = "panelDeviceStatus";
            this.panelDeviceStatus.Size = new System.Drawing.Size(250, 64);
            this.panelDeviceStatus.TabIndex = 1;
            // 
            // deviceStatusPanel
            // 
            this.deviceStatusPanel.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.deviceStatusPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceStatusPanel.Location = new System.Drawing.Point(0, 1);
            this.deviceStatusPanel.Name = "deviceStatusPanel";
            this.deviceStatusPanel.Padding = new System.Windows.Forms.Padding(5);
            this.deviceStatusPanel.Size = new System.Drawing.Size(249, 62);
            this.deviceStatusPanel.TabIndex = 3;
            this.deviceStatusPanel.Load += new System.EventHandler(this.deviceStatus_Load);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(249, 1);
            this.panel5.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 63);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(249, 1);
            this.panel4.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(249, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 64);
            this.panel2.TabIndex = 0;
            // 
            // panelTopBar
            // 
            this.panelTopBar.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelTopBar.Controls.Add(this.panelTopLogo);
            this.panelTopBar.Controls.Add(this.buttonUpdate);
            this.panelTopBar.Controls.Add(this.buttonTest);
            this.panelTopBar.Controls.Add(this.panel6);
            this.panelTopBar.Controls.Add(this.btnNavTreeHelp);
            this.panelTopBar.Controls.Add(this.btnNavSalvaM);
            this.panelTopBar.Controls.Add(this.btnNavSalva);
            this.panelTopBar.Controls.Add(this.btnNavLeggiM);
            this.panelTopBar.Controls.Add(this.btnNavLeggiFile);
            this.panelTopBar.Controls.Add(this.panel1);
            this.panelTopBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopBar.Location = new System.Drawing.Point(250, 0);
            this.panelTopBar.Name = "panelTopBar";
            this.panelTopBar.Size = new System.Drawing.Size(714, 64);
            this.panelTopBar.TabIndex = 2;
            // 
            // panelTopLogo
            // 
            this.panelTopLogo.BackColor = System.Drawing.Color.White;
            this.panelTopLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTopLogo.Controls.Add(this.pictureBoxLogo);
            this.panelTopLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelTopLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelTopLogo.Location = new System.Drawing.Point(556, 1);
            this.panelTopLogo.Name = "panelTopLogo";
            this.panelTopLogo.Size = new System.Drawing.Size(158, 62);
            this.panelTopLogo.TabIndex = 0;
            this.panelTopLogo.Click += new System.EventHandler(this.panelTopLogo_Click);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackgroundImage = global::EasyGenerico.Properties.Resources.Dratefen;
            this.pictureBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxLogo.Location = new System.Drawing.Point(3, 6);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(150, 49);
            this.pictureBoxLogo.TabIndex = 0;
            this.pictureBoxLogo.TabStop = false;
            this.pictureBoxLogo.Click += new System.EventHandler(this.pictureBoxLogo_Click);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.BackColor = System.Drawing.Color.Transparent;
            this.buttonUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonUpdate.FlatAppearance.BorderSize = 0;
            this.buttonUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdate.Image = ((System.Drawing.Image)(resources.GetObject("buttonUpdate.Image")));
            this.buttonUpdate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonUpdate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonUpdate.Location = new System.Drawing.Point(315, 6);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(48, 53);
            this.buttonUpdate.TabIndex = 109;
            this.buttonUpdate.Text = "UPDATE";
            this.buttonUpdate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonUpdate.UseVisualStyleBackColor = false;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // buttonTest
            // 
            this.buttonTest.BackColor = System.Drawing.Color.Transparent;
            this.buttonTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonTest.FlatAppearance.BorderSize = 0;
            this.buttonTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.buttonTest.Image = ((System.Drawing.Image)(resources.GetObject("buttonTest.Image")));
            this.buttonTest.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonTest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonTest.Location = new System.Drawing.Point(261, 6);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(48, 53);
            this.buttonTest.TabIndex = 107;
            this.buttonTest.Text = "TEST";
            this.buttonTest.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonTest.UseVisualStyleBackColor = false;
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(714, 1);
            this.panel6.TabIndex = 106;
            // 
            // btnNavTreeHelp
            // 
            this.btnNavTreeHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnNavTreeHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNavTreeHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavTreeHelp.FlatAppearance.BorderSize = 0;
            this.btnNavTreeHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNavTreeHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.btnNavTreeHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnNavTreeHelp.Image")));
            this.btnNavTreeHelp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNavTreeHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNavTreeHelp.Location = new System.Drawing.Point(369, 6);
            this.btnNavTreeHelp.Name = "btnNavTreeHelp";
            this.btnNavTreeHelp.Size = new System.Drawing.Size(48, 53);
            this.btnNavTreeHelp.TabIndex = 105;
            this.btnNavTreeHelp.Text = "HELP";
            this.btnNavTreeHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNavTreeHelp.UseVisualStyleBackColor = false;
            this.btnNavTreeHelp.Visible = false;
            this.btnNavTreeHelp.Click += new System.EventHandler(this.btnNavTreeHelp_Click);
            // 
            // btnNavSalvaM
            // 
            this.btnNavSalvaM.BackColor = System.Drawing.Color.Transparent;
            this.btnNavSalvaM.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNavSalvaM.BackgroundImage")));
            this.btnNavSalvaM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNavSalvaM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavSalvaM.FlatAppearance.BorderSize = 0;
            this.btnNavSalvaM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNavSalvaM.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.btnNavSalvaM.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNavSalvaM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNavSalvaM.Location = new System.Drawing.Point(188, 6);
            this.btnNavSalvaM.Name = "btnNavSalvaM";
            this.btnNavSalvaM.Size = new System.Drawing.Size(64, 53);
            this.btnNavSalvaM.TabIndex = 103;
            this.btnNavSalvaM.Text = "INVIA";
            this.btnNavSalvaM.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNavSalvaM.UseVisualStyleBackColor = false;
            this.btnNavSalvaM.Click += new System.EventHandler(this.btnNavSalvaM_Click);
            // 
            // btnNavSalva
            // 
            this.btnNavSalva.BackColor = System.Drawing.Color.Transparent;
            this.btnNavSalva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavSalva.FlatAppearance.BorderSize = 0;
            this.btnNavSalva.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNavSalva.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.btnNavSalva.Image = ((System.Drawing.Image)(resources.GetObject("btnNavSalva.Image")));
            this.btnNavSalva.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNavSalva.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNavSalva.Location = new System.Drawing.Point(61, 6);
            this.btnNavSalva.Name = "btnNavSalva";
            this.btnNavSalva.Size = new System.Drawing.Size(48, 53);
            this.btnNavSalva.TabIndex = 102;
            this.btnNavSalva.Text = "SALVA";
            this.btnNavSalva.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNavSalva.UseVisualStyleBackColor = false;
            this.btnNavSalva.Click += new System.EventHandler(this.btnNavSalva_Click);
            // 
            // btnNavLeggiM
            // 
            this.btnNavLeggiM.BackColor = System.Drawing.Color.Transparent;
            this.btnNavLeggiM.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNavLeggiM.BackgroundImage")));
            this.btnNavLeggiM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNavLeggiM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavLeggiM.FlatAppearance.BorderSize = 0;
            this.btnNavLeggiM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNavLeggiM.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.btnNavLeggiM.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNavLeggiM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNavLeggiM.Location = new System.Drawing.Point(115, 6);
            this.btnNavLeggiM.Name = "btnNavLeggiM";
            this.btnNavLeggiM.Size = new System.Drawing.Size(64, 53);
            this.btnNavLeggiM.TabIndex = 101;
            this.btnNavLeggiM.Text = "LEGGI";
            this.btnNavLeggiM.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNavLeggiM.UseVisualStyleBackColor = false;
            this.btnNavLeggiM.Click += new System.EventHandler(this.btnNavLeggiM_Click);
            // 
            // btnNavLeggiFile
            // 
            this.btnNavLeggiFile.BackColor = System.Drawing.Color.Transparent;
            this.btnNavLeggiFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavLeggiFile.FlatAppearance.BorderSize = 0;
            this.btnNavLeggiFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNavLeggiFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.btnNavLeggiFile.Image = ((System.Drawing.Image)(resources.GetObject("btnNavLeggiFile.Image")));
            this.btnNavLeggiFile.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNavLeggiFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNavLeggiFile.Location = new System.Drawing.Point(7, 6);
            this.btnNavLeggiFile.Name = "btnNavLeggiFile";
            this.btnNavLeggiFile.Size = new System.Drawing.Size(48, 53);
            this.btnNavLeggiFile.TabIndex = 100;
            this.btnNavLeggiFile.Text = "APRI";
            this.btnNavLeggiFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNavLeggiFile.UseVisualStyleBackColor = false;
            this.btnNavLeggiFile.Click += new System.EventHandler(this.btnNavLeggiFile_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(714, 1);
            this.panel1.TabIndex = 1;
            // 
            // panelMainArea
            // 
            this.panelMainArea.Controls.Add(this.tabContainer);
            this.panelMainArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainArea.Location = new System.Drawing.Point(250, 0);
            this.panelMainArea.Name = "panelMainArea";
            this.panelMainArea.Size = new System.Drawing.Size(714, 571);
            this.panelMainArea.TabIndex = 3;
            // 
            // tabContainer
            // 
            this.tabContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabContainer.Location = new System.Drawing.Point(0, 64);
            this.tabContainer.Name = "tabContainer";
            this.tabContainer.Size = new System.Drawing.Size(712, 506);
            this.tabContainer.TabIndex = 2;
            // 
            // topMenu
            // 
            this.topMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolStripMenuItem1});
            this.topMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.topMenu.Location = new System.Drawing.Point(0, 0);
            this.topMenu.Name = "topMenu";
            this.topMenu.Size = new System.Drawing.Size(964, 23);
            this.topMenu.TabIndex = 4;
            this.topMenu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuovoToolStripMenuItem,
            this.toolStripMenuItem3,
            this.apriToolStripMenuItem,
            this.salvaToolStripMenuItem,
            this.salvaConNomeToolStripMenuItem,
            this.toolStripMenuItem2,
            this.esciToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 19);
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            // 
            // nuovoToolStripMenuItem
            // 
            this.nuovoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("nuovoToolStripMenuItem.Image")));
            this.nuovoToolStripMenuItem.Name = "nuovoToolStripMenuItem";
            this.nuovoToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.nuovoToolStripMenuItem.Text = "Nuovo";
            this.nuovoToolStripMenuItem.Click += new System.EventHandler(this.nuovoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(169, 6);
            // 
            // apriToolStripMenuItem
            // 
            this.apriToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("apriToolStripMenuItem.Image")));
            this.apriToolStripMenuItem.Name = "apriToolStripMenuItem";
            this.apriToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.apriToolStripMenuItem.Text = "Apri";
            this.apriToolStripMenuItem.Click += new System.EventHandler(this.apriToolStripMenuItem_Click);
            // 
            // salvaToolStripMenuItem
            // 
            this.salvaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("salvaToolStripMenuItem.Image")));
            this.salvaToolStripMenuItem.Name = "salvaToolStripMenuItem";
            this.salvaToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.salvaToolStripMenuItem.Text = "Salva";
            this.salvaToolStripMenuItem.Click += new System.EventHandler(this.salvaToolStripMenuItem_Click);
            // 
            // salvaConNomeToolStripMenuItem
            // 
            this.salvaConNomeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("salvaConNomeToolStripMenuItem.Image")));
            this.salvaConNomeToolStripMenuItem.Name = "salvaConNomeToolStripMenuItem";
            this.salvaConNomeToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.salvaConNomeToolStripMenuItem.Text = "Salva con Nome ...";
            this.salvaConNomeToolStripMenuItem.Click += new System.EventHandler(this.salvaConNomeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(169, 6);
            // 
            // esciToolStripMenuItem
            // 
            this.esciToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("esciToolStripMenuItem.Image")));
            this.esciToolStripMenuItem.Name = "esciToolStripMenuItem";
            this.esciToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.esciToolStripMenuItem.Text = "Esci";
            this.esciToolStripMenuItem.Click += new System.EventHandler(this.esciToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.controllaAggironamentiToolStripMenuItem,
            this.showLogsToolStripMenuItem,
            this.infoToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(86, 19);
            this.toolStripMenuItem1.Text = "&Informazioni";
            // 
            // controllaAggironamentiToolStripMenuItem
            // 
            this.controllaAggironamentiToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("controllaAggironamentiToolStripMenuItem.Image")));
            this.controllaAggironamentiToolStripMenuItem.Name = "controllaAggironamentiToolStripMenuItem";
            this.controllaAggironamentiToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.controllaAggironamentiToolStripMenuItem.Text = "Controlla Aggiornamenti...";
            this.controllaAggironamentiToolStripMenuItem.Click += new System.EventHandler(this.controllaAggironamentiToolStripMenuItem_Click);
            // 
            // showLogsToolStripMenuItem
            // 
            this.showLogsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("showLogsToolStripMenuItem.Image")));
            this.showLogsToolStripMenuItem.Name = "showLogsToolStripMenuItem";
            this.showLogsToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.showLogsToolStripMenuItem.Text = "Show Logs";
            this.showLogsToolStripMenuItem.Click += new System.EventHandler(this.showLogsToolStripMenuItem_Click);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("infoToolStripMenuItem.Image")));
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.infoToolStripMenuItem.Text = "Informazioni...";
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // UpdaterWorker
            // 
            this.UpdaterWorker.WorkerReportsProgress = true;
            this.UpdaterWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.UpdaterWorker_DoWork);
            this.UpdaterWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.UpdaterWorker_ProgressChanged);
            this.UpdaterWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.UpdaterWorker_RunWorkerCompleted);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusBarLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 594);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(964, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusBarLabel
            // 
            this.StatusBarLabel.Name = "StatusBarLabel";
            this.StatusBarLabel.Size = new System.Drawing.Size(39, 17);
            this.StatusBarLabel.Text = "Ready";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelTopBar);
            this.panelMain.Controls.Add(this.panelMainArea);
            this.panelMain.Controls.Add(this.panelLeftBar);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 23);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(964, 571);
            this.panelMain.TabIndex = 6;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 616);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.topMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Easy CEI 0-16";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.panelLeftBar.ResumeLayout(false);
            this.panelDeviceStatus.ResumeLayout(false);
            this.panelTopBar.ResumeLayout(false);
            this.panelTopLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panelMainArea.ResumeLayout(false);
            this.topMenu.ResumeLayout(false);
            this.topMenu.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelLeftBar;
        private System.Windows.Forms.Panel panelDeviceStatus;
        private System.Windows.Forms.Panel panelTopBar;
        private System.Windows.Forms.Panel panelTopLogo;
        private System.Windows.Forms.Panel panelMainArea;
        private System.Windows.Forms.MenuStrip topMenu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Button btnNavTreeHelp;
        internal System.Windows.Forms.Button btnNavSalvaM;
        internal System.Windows.Forms.Button btnNavSalva;
        internal System.Windows.Forms.Button btnNavLeggiM;
        internal System.Windows.Forms.Button btnNavLeggiFile;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private EasyGenerico.controls.DeviceStatus deviceStatusPanel;
        private EasyGenerico.controls.NavigationTree navTree;
        public System.Windows.Forms.Panel tabContainer;
        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem esciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salvaConNomeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nuovoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem apriToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salvaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem showLogsToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        internal System.Windows.Forms.Button buttonTest;
        internal System.Windows.Forms.Button buttonUpdate;
        private System.ComponentModel.BackgroundWorker UpdaterWorker;
        private System.Windows.Forms.ToolStripMenuItem controllaAggironamentiToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.ToolStripStatusLabel StatusBarLabel;
    }
}
