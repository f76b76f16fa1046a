namespace Kindlist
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnReference = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.ofdKindleXml = new System.Windows.Forms.OpenFileDialog();
            this.btnConvert = new System.Windows.Forms.Button();
            this.sfdExcel = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.miEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.miSetDefaultXmlPath = new System.Windows.Forms.ToolStripMenuItem();
            this.miDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.miAlwaysForeground = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.未購入巻を表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miTool = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.miSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.欲しいものリストToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.amazonギフトToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miManual = new System.Windows.Forms.ToolStripMenuItem();
            this.miVersionInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.lblXmlPath = new System.Windows.Forms.Label();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPath
            // 
            this.txtPath.BackColor = System.Drawing.SystemColors.Window;
            this.txtPath.Location = new System.Drawing.Point(21, 63);
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new System.Drawing.Size(531, 23);
            this.txtPath.TabIndex = 0;
            // 
            // btnReference
            // 
            this.btnReference.Font = new System.Drawing.Font("Yu Gothic UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnReference.Location = new System.Drawing.Point(21, 96);
            this.btnReference.Name = "btnReference";
            this.btnReference.Size = new System.Drawing.Size(80, 30);
            this.btnReference.TabIndex = 2;
            this.btnReference.Text = "参照";
            this.btnReference.UseVisualStyleBackColor = true;
            this.btnReference.Click += new System.EventHandler(this.btnReference_Click);
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Yu Gothic UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnClear.Location = new System.Drawing.Point(127, 96);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 30);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // ofdKindleXml
            // 
            this.ofdKindleXml.FileName = "KindleSyncMetadataCache";
            this.ofdKindleXml.Filter = "XMLファイル|*.xml";
            // 
            // btnConvert
            // 
            this.btnConvert.Font = new System.Drawing.Font("Yu Gothic UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnConvert.Location = new System.Drawing.Point(472, 96);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(80, 30);
            this.btnConvert.TabIndex = 4;
            this.btnConvert.Text = "変換";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // sfdExcel
            // 
            this.sfdExcel.DefaultExt = "xlsx";
            this.sfdExcel.FileName = "Kindle書籍一覧";
            this.sfdExcel.Filter = "Excel ブック|*.xlsx";
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miEdit,
            this.miDisplay,
            this.miTool,
            this.miHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(573, 24);
            this.menuStrip.TabIndex = 5;
            this.menuStrip.Text = "menuStrip1";
            // 
            // miFile
            // 
            this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miExit});
            this.miFile.Name = "miFile";
            this.miFile.Size = new System.Drawing.Size(53, 20);
            this.miFile.Text = "ファイル";
            // 
            // miExit
            // 
            this.miExit.Name = "miExit";
            this.miExit.Size = new System.Drawing.Size(98, 22);
            this.miExit.Text = "終了";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // miEdit
            // 
            this.miEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSetDefaultXmlPath});
            this.miEdit.Name = "miEdit";
            this.miEdit.Size = new System.Drawing.Size(43, 20);
            this.miEdit.Text = "編集";
            // 
            // miSetDefaultXmlPath
            // 
            this.miSetDefaultXmlPath.Name = "miSetDefaultXmlPath";
            this.miSetDefaultXmlPath.Size = new System.Drawing.Size(195, 22);
            this.miSetDefaultXmlPath.Text = "XMLパスに既定値を設定";
            this.miSetDefaultXmlPath.Click += new System.EventHandler(this.miSetDefault_Click);
            // 
            // miDisplay
            // 
            this.miDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAlwaysForeground,
            this.toolStripSeparator2,
            this.未購入巻を表示ToolStripMenuItem});
            this.miDisplay.Name = "miDisplay";
            this.miDisplay.Size = new System.Drawing.Size(43, 20);
            this.miDisplay.Text = "表示";
            // 
            // miAlwaysForeground
            // 
            this.miAlwaysForeground.Name = "miAlwaysForeground";
            this.miAlwaysForeground.Size = new System.Drawing.Size(155, 22);
            this.miAlwaysForeground.Text = "常に手前に表示";
            this.miAlwaysForeground.Click += new System.EventHandler(this.miAlwaysForeground_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(152, 6);
            // 
            // 未購入巻を表示ToolStripMenuItem
            // 
            this.未購入巻を表示ToolStripMenuItem.Name = "未購入巻を表示ToolStripMenuItem";
            this.未購入巻を表示ToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.未購入巻を表示ToolStripMenuItem.Text = "未購入巻を表示";
            this.未購入巻を表示ToolStripMenuItem.Click += new System.EventHandler(this.未購入巻を表示ToolStripMenuItem_Click);
            // 
            // miTool
            // 
            this.miTool.Name = "miTool";
            this.miTool.Size = new System.Drawing.Size(46, 20);
            this.miTool.Text = "ツール";
            this.miTool.Visible = false;
            // 
            // miHelp
            // 
            this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSupport,
            this.toolStripSeparator1,
            this.miManual,
            this.miVersionInfo});
            this.miHelp.Name = "miHelp";
            this.miHelp.Size = new System.Drawing.Size(48, 20);
            this.miHelp.Text = "ヘルプ";
            // 
            // miSupport
            // 
            this.miSupport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.欲しいものリストToolStripMenuItem,
            this.amazonギフトToolStripMenuItem});
            this.miSupport.Name = "miSupport";
            this.miSupport.Size = new System.Drawing.Size(180, 22);
            this.miSupport.Text = "支援";
            // 
            // 欲しいものリストToolStripMenuItem
            // 
            this.欲しいものリストToolStripMenuItem.Name = "欲しいものリストToolStripMenuItem";
            this.欲しいものリストToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.欲しいものリストToolStripMenuItem.Text = "欲しいものリスト";
            this.欲しいものリストToolStripMenuItem.Click += new System.EventHandler(this.欲しいものリストToolStripMenuItem_Click);
            // 
            // amazonギフトToolStripMenuItem
            // 
            this.amazonギフトToolStripMenuItem.Name = "amazonギフトToolStripMenuItem";
            this.amazonギフトToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.amazonギフトToolStripMenuItem.Text = "Amazonギフト";
            this.amazonギフトToolStripMenuItem.Click += new System.EventHandler(this.amazonギフトToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // miManual
            // 
            this.miManual.Name = "miManual";
            this.miManual.Size = new System.Drawing.Size(180, 22);
            this.miManual.Text = "マニュアル";
            this.miManual.Click += new System.EventHandler(this.miManual_Click);
            // 
            // miVersionInfo
            // 
            this.miVersionInfo.Name = "miVersionInfo";
            this.miVersionInfo.Size = new System.Drawing.Size(180, 22);
            this.miVersionInfo.Text = "バージョン情報";
            this.miVersionInfo.Click += new System.EventHandler(this.miVersionInfo_Click);
            // 
            // lblXmlPath
            // 
            this.lblXmlPath.AutoSize = true;
            this.lblXmlPath.Font = new System.Drawing.Font("Yu Gothic UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblXmlPath.Location = new System.Drawing.Point(21, 41);
            this.lblXmlPath.Name = "lblXmlPath";
            this.lblXmlPath.Size = new System.Drawing.Size(100, 19);
            this.lblXmlPath.TabIndex = 6;
            this.lblXmlPath.Text = "XMLファイルパス";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(573, 141);
            this.Controls.Add(this.lblXmlPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.btnReference);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.btnClear);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button btnReference;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.OpenFileDialog ofdKindleXml;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.SaveFileDialog sfdExcel;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem miFile;
        private System.Windows.Forms.ToolStripMenuItem miEdit;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private System.Windows.Forms.ToolStripMenuItem miTool;
        private System.Windows.Forms.ToolStripMenuItem miHelp;
        private System.Windows.Forms.ToolStripMenuItem miDisplay;
        private System.Windows.Forms.ToolStripMenuItem miAlwaysForeground;
        private System.Windows.Forms.ToolStripMenuItem miVersionInfo;
        private System.Windows.Forms.ToolStripMenuItem miManual;
        private System.Windows.Forms.ToolStripMenuItem miSupport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miSetDefaultXmlPath;
        private System.Windows.Forms.Label lblXmlPath;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 未購入巻を表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 欲しいものリストToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem amazonギフトToolStripMenuItem;
    }
}
