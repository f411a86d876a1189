namespace ThumbnailExporterX
{
	partial class MainDialog
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textBoxSource;
		private System.Windows.Forms.Button buttonExplorerOne;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textBoxTarget;
		private System.Windows.Forms.Button buttonExplorerTwo;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Button buttonProcess;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.CheckBox checkBoxAI;
		public System.Windows.Forms.CheckedListBox checkedListBox1;
		private System.Windows.Forms.TextBox textBoxFileName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkBoxAll;
		private System.Windows.Forms.CheckBox checkBoxOnlyFirst;
		private System.Windows.Forms.Button buttonUp;
		private System.Windows.Forms.Button buttonDown;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label labelOrder;
		private System.Windows.Forms.CheckBox checkBoxIncludeMissing;
		private System.Windows.Forms.CheckBox checkBoxMissingTextures;
		private System.Windows.Forms.CheckBox checkBoxIncludePath;
		private System.Windows.Forms.CheckBox checkBoxTable;
		private System.Windows.Forms.CheckBox checkBoxUnderline;
		private System.Windows.Forms.CheckBox checkBoxIgnoreDuplicates;
		private System.Windows.Forms.CheckBox checkBoxOpenReport;
		private System.Windows.Forms.CheckBox checkBoxImageLarge;
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDialog));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxSource = new System.Windows.Forms.TextBox();
			this.buttonExplorerOne = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.textBoxTarget = new System.Windows.Forms.TextBox();
			this.buttonExplorerTwo = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.buttonProcess = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.checkBoxAI = new System.Windows.Forms.CheckBox();
			this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.textBoxFileName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.checkBoxAll = new System.Windows.Forms.CheckBox();
			this.checkBoxOnlyFirst = new System.Windows.Forms.CheckBox();
			this.buttonUp = new System.Windows.Forms.Button();
			this.buttonDown = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.checkBoxImageLarge = new System.Windows.Forms.CheckBox();
			this.checkBoxOpenReport = new System.Windows.Forms.CheckBox();
			this.checkBoxIgnoreDuplicates = new System.Windows.Forms.CheckBox();
			this.checkBoxUnderline = new System.Windows.Forms.CheckBox();
			this.checkBoxTable = new System.Windows.Forms.CheckBox();
			this.checkBoxIncludePath = new System.Windows.Forms.CheckBox();
			this.checkBoxMissingTextures = new System.Windows.Forms.CheckBox();
			this.checkBoxIncludeMissing = new System.Windows.Forms.CheckBox();
			this.labelOrder = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textBoxSource);
			this.groupBox1.Controls.Add(this.buttonExplorerOne);
			this.groupBox1.Location = new System.Drawing.Point(18, 20);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(439, 75);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Choose directory with sim objects";
			// 
			// textBoxSource
			// 
			this.textBoxSource.Location = new System.Drawing.Point(133, 31);
			this.textBoxSource.Name = "textBoxSource";
			this.textBoxSource.Size = new System.Drawing.Size(295, 20);
			this.textBoxSource.TabIndex = 1;
			this.textBoxSource.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// buttonExplorerOne
			// 
			this.buttonExplorerOne.Location = new System.Drawing.Point(15, 28);
			this.buttonExplorerOne.Name = "buttonExplorerOne";
			this.buttonExplorerOne.Size = new System.Drawing.Size(108, 28);
			this.buttonExplorerOne.TabIndex = 0;
			this.buttonExplorerOne.Text = "Open Explorer";
			this.buttonExplorerOne.UseVisualStyleBackColor = true;
			this.buttonExplorerOne.Click += new System.EventHandler(this.buttonExplorerOne_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.textBoxTarget);
			this.groupBox2.Controls.Add(this.buttonExplorerTwo);
			this.groupBox2.Location = new System.Drawing.Point(18, 110);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(439, 70);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Set output folder";
			// 
			// textBoxTarget
			// 
			this.textBoxTarget.Location = new System.Drawing.Point(133, 32);
			this.textBoxTarget.Name = "textBoxTarget";
			this.textBoxTarget.Size = new System.Drawing.Size(295, 20);
			this.textBoxTarget.TabIndex = 2;
			this.textBoxTarget.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// buttonExplorerTwo
			// 
			this.buttonExplorerTwo.Location = new System.Drawing.Point(15, 27);
			this.buttonExplorerTwo.Name = "buttonExplorerTwo";
			this.buttonExplorerTwo.Size = new System.Drawing.Size(108, 28);
			this.buttonExplorerTwo.TabIndex = 1;
			this.buttonExplorerTwo.Text = "Open Explorer";
			this.buttonExplorerTwo.UseVisualStyleBackColor = true;
			this.buttonExplorerTwo.Click += new System.EventHandler(this.buttonExplorerTwo_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(18, 688);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(439, 29);
			this.progressBar1.TabIndex = 2;
			// 
			// buttonProcess
			// 
			this.buttonProcess.Location = new System.Drawing.Point(258, 316);
			this.buttonProcess.Name = "buttonProcess";
			this.buttonProcess.Size = new System.Drawing.Size(144, 60);
			this.buttonProcess.TabIndex = 3;
			this.buttonProcess.Text = "Write report";
			this.buttonProcess.UseVisualStyleBackColor = true;
			this.buttonProcess.Click += new System.EventHandler(this.buttonProcess_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(140, 734);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(188, 25);
			this.buttonClose.TabIndex = 4;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// checkBoxAI
			// 
			this.checkBoxAI.AutoSize = true;
			this.checkBoxAI.Location = new System.Drawing.Point(245, 88);
			this.checkBoxAI.Name = "checkBoxAI";
			this.checkBoxAI.Size = new System.Drawing.Size(74, 17);
			this.checkBoxAI.TabIndex = 6;
			this.checkBoxAI.Text = "Include AI";
			this.checkBoxAI.UseVisualStyleBackColor = true;
			// 
			// checkedListBox1
			// 
			this.checkedListBox1.FormattingEnabled = true;
			this.checkedListBox1.Items.AddRange(new object[] {
									"title",
									"description",
									"sim",
									"model",
									"panel",
									"sound",
									"texture",
									"kb_checklists",
									"kb_reference",
									"atc_id",
									"atc_airline",
									"atc_flight_number",
									"ui_manufacturer",
									"ui_type",
									"ui_variation",
									"ui_typerole",
									"ui_createdby"});
			this.checkedListBox1.Location = new System.Drawing.Point(40, 42);
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Size = new System.Drawing.Size(177, 334);
			this.checkedListBox1.TabIndex = 7;
			this.checkedListBox1.SelectedIndexChanged += new System.EventHandler(this.checkedListBox1_SelectedIndexChanged);
			// 
			// textBoxFileName
			// 
			this.textBoxFileName.Location = new System.Drawing.Point(134, 29);
			this.textBoxFileName.Name = "textBoxFileName";
			this.textBoxFileName.Size = new System.Drawing.Size(294, 20);
			this.textBoxFileName.TabIndex = 9;
			this.textBoxFileName.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(116, 13);
			this.label2.TabIndex = 10;
			this.label2.Text = "Set filename for report: ";
			// 
			// checkBoxAll
			// 
			this.checkBoxAll.AutoSize = true;
			this.checkBoxAll.Location = new System.Drawing.Point(42, 21);
			this.checkBoxAll.Name = "checkBoxAll";
			this.checkBoxAll.Size = new System.Drawing.Size(37, 17);
			this.checkBoxAll.TabIndex = 11;
			this.checkBoxAll.Text = "All";
			this.checkBoxAll.UseVisualStyleBackColor = true;
			this.checkBoxAll.CheckedChanged += new System.EventHandler(this.checkBoxAll_CheckedChanged);
			this.checkBoxAll.Click += new System.EventHandler(this.checkBoxAll_Click);
			// 
			// checkBoxOnlyFirst
			// 
			this.checkBoxOnlyFirst.AutoSize = true;
			this.checkBoxOnlyFirst.Location = new System.Drawing.Point(245, 42);
			this.checkBoxOnlyFirst.Name = "checkBoxOnlyFirst";
			this.checkBoxOnlyFirst.Size = new System.Drawing.Size(115, 17);
			this.checkBoxOnlyFirst.TabIndex = 12;
			this.checkBoxOnlyFirst.Text = "First thumbnail only";
			this.checkBoxOnlyFirst.UseVisualStyleBackColor = true;
			// 
			// buttonUp
			// 
			this.buttonUp.Location = new System.Drawing.Point(13, 42);
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.Size = new System.Drawing.Size(19, 79);
			this.buttonUp.TabIndex = 13;
			this.buttonUp.Text = "up";
			this.buttonUp.UseVisualStyleBackColor = true;
			this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
			// 
			// buttonDown
			// 
			this.buttonDown.Location = new System.Drawing.Point(13, 222);
			this.buttonDown.Name = "buttonDown";
			this.buttonDown.Size = new System.Drawing.Size(19, 79);
			this.buttonDown.TabIndex = 14;
			this.buttonDown.Text = "down";
			this.buttonDown.UseVisualStyleBackColor = true;
			this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.textBoxFileName);
			this.groupBox3.Location = new System.Drawing.Point(18, 198);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(437, 70);
			this.groupBox3.TabIndex = 15;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Report name";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.checkBoxImageLarge);
			this.groupBox4.Controls.Add(this.checkBoxOpenReport);
			this.groupBox4.Controls.Add(this.checkBoxIgnoreDuplicates);
			this.groupBox4.Controls.Add(this.checkBoxUnderline);
			this.groupBox4.Controls.Add(this.checkBoxTable);
			this.groupBox4.Controls.Add(this.checkBoxIncludePath);
			this.groupBox4.Controls.Add(this.checkBoxMissingTextures);
			this.groupBox4.Controls.Add(this.checkBoxIncludeMissing);
			this.groupBox4.Controls.Add(this.labelOrder);
			this.groupBox4.Controls.Add(this.checkedListBox1);
			this.groupBox4.Controls.Add(this.buttonUp);
			this.groupBox4.Controls.Add(this.checkBoxAll);
			this.groupBox4.Controls.Add(this.checkBoxOnlyFirst);
			this.groupBox4.Controls.Add(this.buttonProcess);
			this.groupBox4.Controls.Add(this.checkBoxAI);
			this.groupBox4.Controls.Add(this.buttonDown);
			this.groupBox4.Location = new System.Drawing.Point(18, 287);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(440, 385);
			this.groupBox4.TabIndex = 16;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Select text data";
			// 
			// checkBoxImageLarge
			// 
			this.checkBoxImageLarge.AutoSize = true;
			this.checkBoxImageLarge.Location = new System.Drawing.Point(245, 180);
			this.checkBoxImageLarge.Name = "checkBoxImageLarge";
			this.checkBoxImageLarge.Size = new System.Drawing.Size(89, 17);
			this.checkBoxImageLarge.TabIndex = 23;
			this.checkBoxImageLarge.Text = "Large images";
			this.checkBoxImageLarge.UseVisualStyleBackColor = true;
			// 
			// checkBoxOpenReport
			// 
			this.checkBoxOpenReport.AutoSize = true;
			this.checkBoxOpenReport.Location = new System.Drawing.Point(245, 249);
			this.checkBoxOpenReport.Name = "checkBoxOpenReport";
			this.checkBoxOpenReport.Size = new System.Drawing.Size(157, 17);
			this.checkBoxOpenReport.TabIndex = 22;
			this.checkBoxOpenReport.Text = "Open report when complete";
			this.checkBoxOpenReport.UseVisualStyleBackColor = true;
			// 
			// checkBoxIgnoreDuplicates
			// 
			this.checkBoxIgnoreDuplicates.AutoSize = true;
			this.checkBoxIgnoreDuplicates.Location = new System.Drawing.Point(245, 65);
			this.checkBoxIgnoreDuplicates.Name = "checkBoxIgnoreDuplicates";
			this.checkBoxIgnoreDuplicates.Size = new System.Drawing.Size(109, 17);
			this.checkBoxIgnoreDuplicates.TabIndex = 21;
			this.checkBoxIgnoreDuplicates.Text = "Ignore Duplicates";
			this.checkBoxIgnoreDuplicates.UseVisualStyleBackColor = true;
			// 
			// checkBoxUnderline
			// 
			this.checkBoxUnderline.AutoSize = true;
			this.checkBoxUnderline.Location = new System.Drawing.Point(245, 226);
			this.checkBoxUnderline.Name = "checkBoxUnderline";
			this.checkBoxUnderline.Size = new System.Drawing.Size(114, 17);
			this.checkBoxUnderline.TabIndex = 20;
			this.checkBoxUnderline.Text = "Underline info tags";
			this.checkBoxUnderline.UseVisualStyleBackColor = true;
			// 
			// checkBoxTable
			// 
			this.checkBoxTable.AutoSize = true;
			this.checkBoxTable.Location = new System.Drawing.Point(245, 203);
			this.checkBoxTable.Name = "checkBoxTable";
			this.checkBoxTable.Size = new System.Drawing.Size(107, 17);
			this.checkBoxTable.TabIndex = 19;
			this.checkBoxTable.Text = "Print text as table";
			this.checkBoxTable.UseVisualStyleBackColor = true;
			// 
			// checkBoxIncludePath
			// 
			this.checkBoxIncludePath.AutoSize = true;
			this.checkBoxIncludePath.Location = new System.Drawing.Point(245, 157);
			this.checkBoxIncludePath.Name = "checkBoxIncludePath";
			this.checkBoxIncludePath.Size = new System.Drawing.Size(121, 17);
			this.checkBoxIncludePath.TabIndex = 18;
			this.checkBoxIncludePath.Text = "Include file path info";
			this.checkBoxIncludePath.UseVisualStyleBackColor = true;
			// 
			// checkBoxMissingTextures
			// 
			this.checkBoxMissingTextures.AutoSize = true;
			this.checkBoxMissingTextures.Location = new System.Drawing.Point(245, 111);
			this.checkBoxMissingTextures.Name = "checkBoxMissingTextures";
			this.checkBoxMissingTextures.Size = new System.Drawing.Size(153, 17);
			this.checkBoxMissingTextures.TabIndex = 17;
			this.checkBoxMissingTextures.Text = "Include missing texture info";
			this.checkBoxMissingTextures.UseVisualStyleBackColor = true;
			// 
			// checkBoxIncludeMissing
			// 
			this.checkBoxIncludeMissing.AutoSize = true;
			this.checkBoxIncludeMissing.Location = new System.Drawing.Point(245, 134);
			this.checkBoxIncludeMissing.Name = "checkBoxIncludeMissing";
			this.checkBoxIncludeMissing.Size = new System.Drawing.Size(166, 17);
			this.checkBoxIncludeMissing.TabIndex = 16;
			this.checkBoxIncludeMissing.Text = "Include missing thumbnail info";
			this.checkBoxIncludeMissing.UseVisualStyleBackColor = true;
			// 
			// labelOrder
			// 
			this.labelOrder.AutoSize = true;
			this.labelOrder.Location = new System.Drawing.Point(16, 136);
			this.labelOrder.Name = "labelOrder";
			this.labelOrder.Size = new System.Drawing.Size(46, 13);
			this.labelOrder.TabIndex = 15;
			this.labelOrder.Text = "ORDER";
			this.labelOrder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// MainDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(477, 780);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainDialog";
			this.Text = "ThumbnailExporterX 1.02 (Freeware) (c) 2016 MELBETRA-SI";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
