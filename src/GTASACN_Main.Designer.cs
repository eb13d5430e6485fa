using System;
using System.Windows.Forms;
using System.Drawing;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;


namespace GALVATRO
{
	partial class GTASACN_Main
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GTASACN_Main));
			this.btnStartCNGame = new System.Windows.Forms.Button();
			this.btnManRestore = new System.Windows.Forms.Button();
			this.btnCredits = new System.Windows.Forms.Button();
			this.chkBoxLowSet = new System.Windows.Forms.CheckBox();
			this.lblReadme = new System.Windows.Forms.Label();
			this.radioBtnWRJZY = new System.Windows.Forms.RadioButton();
			this.radioBtnLMYY = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.radioBtnWRYH = new System.Windows.Forms.RadioButton();
			this.chkBoxHpFonts = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// btnStartCNGame
			// 
			this.btnStartCNGame.Font = new System.Drawing.Font("微软雅黑", 10.5F);
			this.btnStartCNGame.Location = new System.Drawing.Point(47, 106);
			this.btnStartCNGame.Name = "btnStartCNGame";
			this.btnStartCNGame.Size = new System.Drawing.Size(142, 53);
			this.btnStartCNGame.TabIndex = 0;
			this.btnStartCNGame.Text = "开始中文游戏";
			this.btnStartCNGame.UseVisualStyleBackColor = true;
			this.btnStartCNGame.Click += new System.EventHandler(this.btnStartCNGame_Click);
			// 
			// btnManRestore
			// 
			this.btnManRestore.Font = new System.Drawing.Font("微软雅黑", 10.5F);
			this.btnManRestore.Location = new System.Drawing.Point(218, 326);
			this.btnManRestore.Name = "btnManRestore";
			this.btnManRestore.Size = new System.Drawing.Size(105, 37);
			this.btnManRestore.TabIndex = 1;
			this.btnManRestore.Text = "手动恢复原版";
			this.btnManRestore.UseVisualStyleBackColor = true;
			this.btnManRestore.Click += new System.EventHandler(this.btnManRestore_Click);
			// 
			// btnCredits
			// 
			this.btnCredits.Font = new System.Drawing.Font("微软雅黑", 10.5F);
			this.btnCredits.Location = new System.Drawing.Point(329, 326);
			this.btnCredits.Name = "btnCredits";
			this.btnCredits.Size = new System.Drawing.Size(74, 37);
			this.btnCredits.TabIndex = 2;
			this.btnCredits.Text = "汉化成员";
			this.btnCredits.UseVisualStyleBackColor = true;
			this.btnCredits.Click += new System.EventHandler(this.btnCredits_Click);
			// 
			// chkBoxLowSet
			// 
			this.chkBoxLowSet.AutoSize = true;
			this.chkBoxLowSet.BackColor = System.Drawing.Color.Transparent;
			this.chkBoxLowSet.Font = new System.Drawing.Font("微软雅黑", 10.5F);
			this.chkBoxLowSet.Location = new System.Drawing.Point(90, 165);
			this.chkBoxLowSet.Name = "chkBoxLowSet";
			this.chkBoxLowSet.Size = new System.Drawing.Size(150, 24);
			this.chkBoxLowSet.TabIndex = 3;
			this.chkBoxLowSet.Text = "低配置(出现方块字)";
			this.chkBoxLowSet.UseVisualStyleBackColor = false;
			// 
			// lblReadme
			// 
			this.lblReadme.AutoSize = true;
			this.lblReadme.BackColor = System.Drawing.Color.Transparent;
			this.lblReadme.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblReadme.ForeColor = System.Drawing.Color.Brown;
			this.lblReadme.Location = new System.Drawing.Point(1, 1);
			this.lblReadme.Name = "lblReadme";
			this.lblReadme.Size = new System.Drawing.Size(160, 22);
			this.lblReadme.TabIndex = 4;
			this.lblReadme.Text = "请以管理员身份运行!";
			// 
			// radioBtnWRJZY
			// 
			this.radioBtnWRJZY.AutoSize = true;
			this.radioBtnWRJZY.BackColor = System.Drawing.Color.Transparent;
			this.radioBtnWRJZY.Checked = true;
			this.radioBtnWRJZY.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.radioBtnWRJZY.Location = new System.Drawing.Point(12, 77);
			this.radioBtnWRJZY.Name = "radioBtnWRJZY";
			this.radioBtnWRJZY.Size = new System.Drawing.Size(97, 24);
			this.radioBtnWRJZY.TabIndex = 5;
			this.radioBtnWRJZY.TabStop = true;
			this.radioBtnWRJZY.Text = "微软简综艺";
			this.radioBtnWRJZY.UseVisualStyleBackColor = false;
			// 
			// radioBtnLMYY
			// 
			this.radioBtnLMYY.AutoSize = true;
			this.radioBtnLMYY.BackColor = System.Drawing.Color.Transparent;
			this.radioBtnLMYY.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.radioBtnLMYY.Location = new System.Drawing.Point(115, 56);
			this.radioBtnLMYY.Name = "radioBtnLMYY";
			this.radioBtnLMYY.Size = new System.Drawing.Size(83, 24);
			this.radioBtnLMYY.TabIndex = 5;
			this.radioBtnLMYY.Text = "浪漫雅圆";
			this.radioBtnLMYY.UseVisualStyleBackColor = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.label1.Location = new System.Drawing.Point(8, 57);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 22);
			this.label1.TabIndex = 4;
			this.label1.Text = "字体选择：";
			// 
			// radioBtnWRYH
			// 
			this.radioBtnWRYH.AutoSize = true;
			this.radioBtnWRYH.BackColor = System.Drawing.Color.Transparent;
			this.radioBtnWRYH.Enabled = false;
			this.radioBtnWRYH.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.radioBtnWRYH.Location = new System.Drawing.Point(115, 77);
			this.radioBtnWRYH.Name = "radioBtnWRYH";
			this.radioBtnWRYH.Size = new System.Drawing.Size(83, 24);
			this.radioBtnWRYH.TabIndex = 5;
			this.radioBtnWRYH.Text = "微软雅黑";
			this.radioBtnWRYH.UseVisualStyleBackColor = false;
			// 
			// chkBoxHpFonts
			// 
			this.chkBoxHpFonts.AutoSize = true;
			this.chkBoxHpFonts.BackColor = System.Drawing.Color.Transparent;
			this.chkBoxHpFonts.Enabled = false;
			this.chkBoxHpFonts.Font = new System.Drawing.Font("微软雅黑", 10.5F);
			this.chkBoxHpFonts.Location = new System.Drawing.Point(28, 165);
			this.chkBoxHpFonts.Name = "chkBoxHpFonts";
			this.chkBoxHpFonts.Size = new System.Drawing.Size(56, 24);
			this.chkBoxHpFonts.TabIndex = 3;
			this.chkBoxHpFonts.Text = "高清";
			this.chkBoxHpFonts.UseVisualStyleBackColor = false;
			// 
			// GTASACN_Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::GALVATRO.Properties.Resources.SA;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(504, 379);
			this.Controls.Add(this.radioBtnWRYH);
			this.Controls.Add(this.radioBtnLMYY);
			this.Controls.Add(this.radioBtnWRJZY);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblReadme);
			this.Controls.Add(this.chkBoxHpFonts);
			this.Controls.Add(this.chkBoxLowSet);
			this.Controls.Add(this.btnCredits);
			this.Controls.Add(this.btnManRestore);
			this.Controls.Add(this.btnStartCNGame);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GTASACN_Main";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "【青松工作室】圣安地列斯简体中文汉化补丁Beta8  By maple_dev";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.Button btnStartCNGame;
		private System.Windows.Forms.Button btnManRestore;
		private System.Windows.Forms.Button btnCredits;
		private System.Windows.Forms.CheckBox chkBoxLowSet;
		private System.Windows.Forms.Label lblReadme;
		private System.Windows.Forms.RadioButton radioBtnWRJZY;
		private System.Windows.Forms.RadioButton radioBtnLMYY;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioBtnWRYH;
		private System.Windows.Forms.CheckBox chkBoxHpFonts;
	}
}
