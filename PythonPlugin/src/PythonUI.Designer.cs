namespace PythonPlugin
{
    partial class PythonUI
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PythonUI));
            this.label1 = new System.Windows.Forms.Label();
            this.cbPluginName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbVarList = new System.Windows.Forms.ListBox();
            this.select1 = new Lv.UI.Select();
            this.btnRemove = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lbPythonPathTips = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Python文件：";
            // 
            // cbPluginName
            // 
            this.cbPluginName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPluginName.FormattingEnabled = true;
            this.cbPluginName.Location = new System.Drawing.Point(96, 17);
            this.cbPluginName.Name = "cbPluginName";
            this.cbPluginName.Size = new System.Drawing.Size(251, 20);
            this.cbPluginName.TabIndex = 3;
            this.cbPluginName.SelectedIndexChanged += new System.EventHandler(this.cbPluginName_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "传入PHP变量：";
            // 
            // lbVarList
            // 
            this.lbVarList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbVarList.FormattingEnabled = true;
            this.lbVarList.ItemHeight = 12;
            this.lbVarList.Location = new System.Drawing.Point(96, 49);
            this.lbVarList.Name = "lbVarList";
            this.lbVarList.Size = new System.Drawing.Size(251, 86);
            this.lbVarList.TabIndex = 10;
            // 
            // select1
            // 
            this.select1.BackColor = System.Drawing.SystemColors.Window;
            this.select1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("select1.BackgroundImage")));
            this.select1.Location = new System.Drawing.Point(353, 50);
            this.select1.Name = "select1";
            this.select1.Size = new System.Drawing.Size(10, 11);
            this.select1.TabIndex = 11;
            this.select1.Click += new System.EventHandler(this.select1_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(354, 111);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 12;
            this.btnRemove.Text = "移除变量";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 142);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "环境路径：";
            // 
            // lbPythonPathTips
            // 
            this.lbPythonPathTips.AutoSize = true;
            this.lbPythonPathTips.Location = new System.Drawing.Point(99, 142);
            this.lbPythonPathTips.Name = "lbPythonPathTips";
            this.lbPythonPathTips.Size = new System.Drawing.Size(0, 12);
            this.lbPythonPathTips.TabIndex = 14;
            // 
            // PythonUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbPythonPathTips);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.select1);
            this.Controls.Add(this.lbVarList);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbPluginName);
            this.Controls.Add(this.label1);
            this.Name = "PythonUI";
            this.Size = new System.Drawing.Size(478, 232);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbPluginName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox lbVarList;
        private Lv.UI.Select select1;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbPythonPathTips;
    }
}
