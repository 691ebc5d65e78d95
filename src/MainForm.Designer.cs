namespace LogicGuru {
	partial class MainForm {
		private string ROMFile;
		private System.Windows.Forms.Panel pChooser;
		private System.Windows.Forms.Panel iMap;
		private System.Windows.Forms.Panel pMap;
		private System.Windows.Forms.GroupBox gMap;
		private System.Windows.Forms.SaveFileDialog saveROM;
		private System.Windows.Forms.Button bSaveROM;
		private System.Windows.Forms.GroupBox gMinimap;
		private System.Windows.Forms.Panel iMinimap;
		private System.Windows.Forms.Button bChangeStage;
		private System.Windows.Forms.Panel pMinimap;
		private System.Windows.Forms.GroupBox gLoadSave;
		private System.Windows.Forms.Label lStage;
		private System.Windows.Forms.TextBox tStage;
		private System.Windows.Forms.Label lRescue;
		private System.Windows.Forms.TextBox tRescue;
		private System.Windows.Forms.Button bSaveMap;
		private System.Windows.Forms.Button bOpenROM;
		private System.Windows.Forms.SaveFileDialog saveMap;
		private System.Windows.Forms.OpenFileDialog openROM;
		private System.ComponentModel.IContainer components = null;
		
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			openROM = new System.Windows.Forms.OpenFileDialog();
			saveMap = new System.Windows.Forms.SaveFileDialog();
			bOpenROM = new System.Windows.Forms.Button();
			bSaveMap = new System.Windows.Forms.Button();
			tRescue = new System.Windows.Forms.TextBox();
			lRescue = new System.Windows.Forms.Label();
			tStage = new System.Windows.Forms.TextBox();
			gLoadSave = new System.Windows.Forms.GroupBox();
			lStage = new System.Windows.Forms.Label();
			bSaveROM = new System.Windows.Forms.Button();
			bChangeStage = new System.Windows.Forms.Button();
			pMinimap = new System.Windows.Forms.Panel();
			iMinimap = new System.Windows.Forms.Panel();
			gMinimap = new System.Windows.Forms.GroupBox();
			saveROM = new System.Windows.Forms.SaveFileDialog();
			gMap = new System.Windows.Forms.GroupBox();
			pMap = new System.Windows.Forms.Panel();
			iMap = new System.Windows.Forms.Panel();
			pChooser = new System.Windows.Forms.Panel();
			gLoadSave.SuspendLayout();
			gMinimap.SuspendLayout();
			gMap.SuspendLayout();
			pMap.SuspendLayout();
			this.SuspendLayout();
			//
			// openROM
			//
			openROM.Filter = "GBA ROMs (*.gba)|*.gba|All Files (*.*)|*.*";
			//
			// saveMap
			//
			saveMap.Filter = "Map files (*.map)|*.map|All Files (*.*)|*.*";
			//
			// bOpenROM
			//
			bOpenROM.Location = new System.Drawing.Point(195, 14);
			bOpenROM.Name = "bOpenROM";
			bOpenROM.Size = new System.Drawing.Size(75, 23);
			bOpenROM.TabIndex = 0;
			bOpenROM.Text = "Load ROM";
			bOpenROM.UseVisualStyleBackColor = true;
			bOpenROM.Click += new System.EventHandler(this.BOpenROMClick);
			//
			// bSaveMap
			//
			bSaveMap.Location = new System.Drawing.Point(195, 43);
			bSaveMap.Name = "bSaveMap";
			bSaveMap.Size = new System.Drawing.Size(75, 23);
			bSaveMap.TabIndex = 0;
			bSaveMap.Text = "Save Map";
			bSaveMap.UseVisualStyleBackColor = true;
			bSaveMap.Click += new System.EventHandler(this.BSaveMapClick);
			//
			// tRescue
			//
			tRescue.Location = new System.Drawing.Point(63, 16);
			tRescue.Name = "tRescue";
			tRescue.Size = new System.Drawing.Size(30, 20);
			tRescue.TabIndex = 1;
			tRescue.Text = "1";
			//
			// lRescue
			//
			lRescue.Location = new System.Drawing.Point(6, 16);
			lRescue.Name = "lRescue";
			lRescue.Size = new System.Drawing.Size(51, 20);
			lRescue.TabIndex = 2;
			lRescue.Text = "Rescue:";
			lRescue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// tStage
			//
			tStage.Location = new System.Drawing.Point(63, 45);
			tStage.Name = "tStage";
			tStage.Size = new System.Drawing.Size(30, 20);
			tStage.TabIndex = 1;
			tStage.Text = "1";
			//
			// gLoadSave
			//
			gLoadSave.Controls.Add(this.lRescue);
			gLoadSave.Controls.Add(this.lStage);
			gLoadSave.Controls.Add(this.bSaveROM);
			gLoadSave.Controls.Add(this.bChangeStage);
			gLoadSave.Controls.Add(this.bOpenROM);
			gLoadSave.Controls.Add(this.bSaveMap);
			gLoadSave.Controls.Add(this.tStage);
			gLoadSave.Controls.Add(this.tRescue);
			gLoadSave.Location = new System.Drawing.Point(12, 173);
			gLoadSave.Name = "gLoadSave";
			gLoadSave.Size = new System.Drawing.Size(275, 75);
			gLoadSave.TabIndex = 3;
			gLoadSave.TabStop = false;
			gLoadSave.Text = "Load/Save";
			//
			// lStage
			//
			lStage.Location = new System.Drawing.Point(6, 45);
			lStage.Name = "lStage";
			lStage.Size = new System.Drawing.Size(51, 20);
			lStage.TabIndex = 2;
			lStage.Text = "Stage:";
			lStage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// bSaveROM
			//
			bSaveROM.Location = new System.Drawing.Point(99, 43);
			bSaveROM.Name = "bSaveROM";
			bSaveROM.Size = new System.Drawing.Size(90, 22);
			bSaveROM.TabIndex = 0;
			bSaveROM.Text = "Save to ROM";
			bSaveROM.UseVisualStyleBackColor = true;
			bSaveROM.Click += new System.EventHandler(this.BSaveROMClick);
			//
			// bChangeStage
			//
			bChangeStage.Location = new System.Drawing.Point(99, 15);
			bChangeStage.Name = "bChangeStage";
			bChangeStage.Size = new System.Drawing.Size(90, 22);
			bChangeStage.TabIndex = 0;
			bChangeStage.Text = "Change Stage";
			bChangeStage.UseVisualStyleBackColor = true;
			bChangeStage.Click += new System.EventHandler(this.BChangeStageClick);
			//
			// pMinimap
			//
			pMinimap.Location = new System.Drawing.Point(8, 19);
			pMinimap.Name = "pMinimap";
			pMinimap.Size = new System.Drawing.Size(64, 64);
			pMinimap.TabIndex = 4;
			pMinimap.Paint += new System.Windows.Forms.PaintEventHandler(this.PMinimapPaint);
			pMinimap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PMinimapMouseDown);
			//
			// iMinimap
			//
			iMinimap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("iMinimap.BackgroundImage")));
			iMinimap.Location = new System.Drawing.Point(111, 80);
			iMinimap.Name = "iMinimap";
			iMinimap.Size = new System.Drawing.Size(8, 4);
			iMinimap.TabIndex = 5;
			iMinimap.Visible = false;
			//
			// gMinimap
			//
			gMinimap.Controls.Add(this.iMinimap);
			gMinimap.Controls.Add(this.pMinimap);
			gMinimap.Location = new System.Drawing.Point(12, 12);
			gMinimap.Name = "gMinimap";
			gMinimap.Size = new System.Drawing.Size(80, 90);
			gMinimap.TabIndex = 6;
			gMinimap.TabStop = false;
			gMinimap.Text = "Minimap";
			//
			// saveROM
			//
			saveROM.Filter = "GBA ROMs (*.gba)|*.gba|All Files (*.*)|*.*";
			//
			// gMap
			//
			gMap.Controls.Add(this.pMap);
			gMap.Location = new System.Drawing.Point(142, 12);
			gMap.Name = "gMap";
			gMap.Size = new System.Drawing.Size(140, 155);
			gMap.TabIndex = 8;
			gMap.TabStop = false;
			gMap.Text = "Map";
			//
			// pMap
			//
			pMap.Controls.Add(this.iMap);
			pMap.Location = new System.Drawing.Point(6, 19);
			pMap.Name = "pMap";
			pMap.Size = new System.Drawing.Size(128, 128);
			pMap.TabIndex = 9;
			pMap.Paint += new System.Windows.Forms.PaintEventHandler(this.PMapPaint);
			pMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PMapMouseDown);
			pMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PMapMouseDown);
			//
			// iMap
			//
			iMap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("iMap.BackgroundImage")));
			iMap.Location = new System.Drawing.Point(17, 128);
			iMap.Name = "iMap";
			iMap.Size = new System.Drawing.Size(72, 8);
			iMap.TabIndex = 10;
			iMap.Visible = false;
			//
			// pChooser
			//
			pChooser.BackColor = System.Drawing.Color.LightGray;
			pChooser.Location = new System.Drawing.Point(118, 31);
			pChooser.Name = "pChooser";
			pChooser.Size = new System.Drawing.Size(10, 64);
			pChooser.TabIndex = 9;
			pChooser.Paint += new System.Windows.Forms.PaintEventHandler(this.PChooserPaint);
			pChooser.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PChooserMouseDown);
			//
			// MainForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(299, 260);
			this.Controls.Add(this.pChooser);
			this.Controls.Add(this.gMap);
			this.Controls.Add(this.gMinimap);
			this.Controls.Add(this.gLoadSave);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.Text = "LogicGuru";
			gLoadSave.ResumeLayout(false);
			gLoadSave.PerformLayout();
			gMinimap.ResumeLayout(false);
			gMap.ResumeLayout(false);
			pMap.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
