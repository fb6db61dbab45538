namespace MelveNor.VisualStudio
{
    partial class GoToDefinitionOptionPageUI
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbEnabled = new System.Windows.Forms.CheckBox();
            this.gbContainer = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbCtrl = new System.Windows.Forms.CheckBox();
            this.cbShift = new System.Windows.Forms.CheckBox();
            this.cbAlt = new System.Windows.Forms.CheckBox();
            this.cbWin = new System.Windows.Forms.CheckBox();
            this.btDefaultValue = new System.Windows.Forms.Button();
            this.gbContainer.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbEnabled
            // 
            this.cbEnabled.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEnabled.AutoSize = true;
            this.cbEnabled.Checked = true;
            this.cbEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEnabled.Location = new System.Drawing.Point(33, 13);
            this.cbEnabled.Name = "cbEnabled";
            this.cbEnabled.Size = new System.Drawing.Size(189, 17);
            this.cbEnabled.TabIndex = 0;
            this.cbEnabled.Text = "Enable \"GoToDeinition\" Extension";
            this.cbEnabled.UseVisualStyleBackColor = true;
            this.cbEnabled.CheckedChanged += new System.EventHandler(this.cbEnabled_CheckedChanged);
            // 
            // gbContainer
            // 
            this.gbContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbContainer.Controls.Add(this.flowLayoutPanel1);
            this.gbContainer.Location = new System.Drawing.Point(27, 44);
            this.gbContainer.Name = "gbContainer";
            this.gbContainer.Size = new System.Drawing.Size(341, 130);
            this.gbContainer.TabIndex = 1;
            this.gbContainer.TabStop = false;
            this.gbContainer.Text = "Modifers";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.cbCtrl);
            this.flowLayoutPanel1.Controls.Add(this.cbShift);
            this.flowLayoutPanel1.Controls.Add(this.cbAlt);
            this.flowLayoutPanel1.Controls.Add(this.cbWin);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(335, 111);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // cbCtrl
            // 
            this.cbCtrl.AutoSize = true;
            this.cbCtrl.Location = new System.Drawing.Point(10, 3);
            this.cbCtrl.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.cbCtrl.Name = "cbCtrl";
            this.cbCtrl.Size = new System.Drawing.Size(59, 17);
            this.cbCtrl.TabIndex = 0;
            this.cbCtrl.Text = "Control";
            this.cbCtrl.UseVisualStyleBackColor = true;
            this.cbCtrl.CheckedChanged += new System.EventHandler(this.cbCtrl_CheckedChanged);
            // 
            // cbShift
            // 
            this.cbShift.AutoSize = true;
            this.cbShift.Location = new System.Drawing.Point(89, 3);
            this.cbShift.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.cbShift.Name = "cbShift";
            this.cbShift.Size = new System.Drawing.Size(47, 17);
            this.cbShift.TabIndex = 0;
            this.cbShift.Text = "Shift";
            this.cbShift.UseVisualStyleBackColor = true;
            this.cbShift.CheckedChanged += new System.EventHandler(this.cbShift_CheckedChanged);
            // 
            // cbAlt
            // 
            this.cbAlt.AutoSize = true;
            this.cbAlt.Checked = true;
            this.cbAlt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAlt.Location = new System.Drawing.Point(156, 3);
            this.cbAlt.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.cbAlt.Name = "cbAlt";
            this.cbAlt.Size = new System.Drawing.Size(38, 17);
            this.cbAlt.TabIndex = 0;
            this.cbAlt.Text = "Alt";
            this.cbAlt.UseVisualStyleBackColor = true;
            this.cbAlt.CheckedChanged += new System.EventHandler(this.cbAlt_CheckedChanged);
            // 
            // cbWin
            // 
            this.cbWin.AutoSize = true;
            this.cbWin.Location = new System.Drawing.Point(214, 3);
            this.cbWin.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.cbWin.Name = "cbWin";
            this.cbWin.Size = new System.Drawing.Size(70, 17);
            this.cbWin.TabIndex = 0;
            this.cbWin.Text = "Windows";
            this.cbWin.UseVisualStyleBackColor = true;
            this.cbWin.CheckedChanged += new System.EventHandler(this.cbWin_CheckedChanged);
            // 
            // btDefaultValue
            // 
            this.btDefaultValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDefaultValue.Location = new System.Drawing.Point(282, 190);
            this.btDefaultValue.Name = "btDefaultValue";
            this.btDefaultValue.Size = new System.Drawing.Size(86, 29);
            this.btDefaultValue.TabIndex = 2;
            this.btDefaultValue.Text = "Reset";
            this.btDefaultValue.UseVisualStyleBackColor = true;
            this.btDefaultValue.Click += new System.EventHandler(this.btDefaultValue_Click);
            // 
            // GoToDefinitionOptionPageUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btDefaultValue);
            this.Controls.Add(this.gbContainer);
            this.Controls.Add(this.cbEnabled);
            this.Name = "GoToDefinitionOptionPageUI";
            this.Size = new System.Drawing.Size(389, 235);
            this.gbContainer.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbEnabled;
        private System.Windows.Forms.GroupBox gbContainer;
        private System.Windows.Forms.CheckBox cbCtrl;
        private System.Windows.Forms.CheckBox cbShift;
        private System.Windows.Forms.CheckBox cbAlt;
        private System.Windows.Forms.CheckBox cbWin;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btDefaultValue;
    }
}
