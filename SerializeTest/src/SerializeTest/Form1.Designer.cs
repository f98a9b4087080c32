namespace SerializeTest
{
    partial class Form1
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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.XmlFileTxt = new System.Windows.Forms.TextBox();
            this.BrowseBtn = new System.Windows.Forms.Button();
            this.DeBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Xml File:";
            // 
            // XmlFileTxt
            // 
            this.XmlFileTxt.Location = new System.Drawing.Point(42, 6);
            this.XmlFileTxt.Name = "XmlFileTxt";
            this.XmlFileTxt.Size = new System.Drawing.Size(347, 20);
            this.XmlFileTxt.TabIndex = 1;
            this.XmlFileTxt.Text = "C:\\Documents and Settings\\jdoe\\My Documents\\Visual Studio 2005\\Projects\\MySiteCreate\\SerializeTest\\test.xml";
            // 
            // BrowseBtn
            // 
            this.BrowseBtn.Location = new System.Drawing.Point(395, 4);
            this.BrowseBtn.Name = "BrowseBtn";
            this.BrowseBtn.Size = new System.Drawing.Size(24, 23);
            this.BrowseBtn.TabIndex = 2;
            this.BrowseBtn.Text = "...";
            this.BrowseBtn.UseVisualStyleBackColor = true;
            // 
            // DeBtn
            // 
            this.DeBtn.Location = new System.Drawing.Point(164, 73);
            this.DeBtn.Name = "DeBtn";
            this.DeBtn.Size = new System.Drawing.Size(75, 23);
            this.DeBtn.TabIndex = 3;
            this.DeBtn.Text = "Deserialize";
            this.DeBtn.UseVisualStyleBackColor = true;
            this.DeBtn.Click += new System.EventHandler(this.DeBtn_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 279);
            this.Controls.Add(this.DeBtn);
            this.Controls.Add(this.BrowseBtn);
            this.Controls.Add(this.XmlFileTxt);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "Serialize Test";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox XmlFileTxt;
        private System.Windows.Forms.Button BrowseBtn;
        private System.Windows.Forms.Button DeBtn;
    }
}
