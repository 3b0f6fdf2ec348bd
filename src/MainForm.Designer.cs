namespace DemoForm {
    partial class MainForm {
        // <summary>
        // Required designer variable.
        // </summary>
        private System.ComponentModel.IContainer components = null;

        // <summary>
        // Clean up any resources being used.
        // </summary>
        // <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // <summary>
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent() {
            this.gp_Assembly = new System.Windows.Forms.GroupBox();
            this.btn_AssemplyLoad = new System.Windows.Forms.Button();
            this.btn_UnloadAssemply = new System.Windows.Forms.Button();
            this.btn_AppDomainLoad = new System.Windows.Forms.Button();
            this.btn_OpenAssemply = new System.Windows.Forms.Button();
            this.txb_AssemplyName = new System.Windows.Forms.TextBox();
            this.gp_Assembly.SuspendLayout();
            this.SuspendLayout();
            // 
            // gp_Assembly
            // 
            this.gp_Assembly.Controls.Add(this.btn_AssemplyLoad);
            this.gp_Assembly.Controls.Add(this.btn_UnloadAssemply);
            this.gp_Assembly.Controls.Add(this.btn_AppDomainLoad);
            this.gp_Assembly.Controls.Add(this.btn_OpenAssemply);
            this.gp_Assembly.Controls.Add(this.txb_AssemplyName);
            this.gp_Assembly.Location = new System.Drawing.Point(12, 12);
            this.gp_Assembly.Name = "gp_Assembly";
            this.gp_Assembly.Size = new System.Drawing.Size(379, 273);
            this.gp_Assembly.TabIndex = 0;
            this.gp_Assembly.TabStop = false;
            this.gp_Assembly.Text = "程序集加载";
            // 
            // btn_AssemplyLoad
            // 
            this.btn_AssemplyLoad.Location = new System.Drawing.Point(203, 107);
            this.btn_AssemplyLoad.Name = "btn_AssemplyLoad";
            this.btn_AssemplyLoad.Size = new System.Drawing.Size(170, 23);
            this.btn_AssemplyLoad.TabIndex = 4;
            this.btn_AssemplyLoad.Text = "使用Assemply加载";
            this.btn_AssemplyLoad.UseVisualStyleBackColor = true;
            this.btn_AssemplyLoad.Click += new System.EventHandler(this.btn_AssemplyLoad_Click);
            // 
            // btn_UnloadAssemply
            // 
            this.btn_UnloadAssemply.Location = new System.Drawing.Point(278, 187);
            this.btn_UnloadAssemply.Name = "btn_UnloadAssemply";
            this.btn_UnloadAssemply.Size = new System.Drawing.Size(95, 23);
            this.btn_UnloadAssemply.TabIndex = 3;
            this.btn_UnloadAssemply.Text = "卸载";
            this.btn_UnloadAssemply.UseVisualStyleBackColor = true;
            this.btn_UnloadAssemply.Click += new System.EventHandler(this.btn_UnloadAssemply_Click);
            // 
            // btn_AppDomainLoad
            // 
            this.btn_AppDomainLoad.Location = new System.Drawing.Point(203, 147);
            this.btn_AppDomainLoad.Name = "btn_AppDomainLoad";
            this.btn_AppDomainLoad.Size = new System.Drawing.Size(170, 23);
            this.btn_AppDomainLoad.TabIndex = 2;
            this.btn_AppDomainLoad.Text = "使用AppDomain加载";
            this.btn_AppDomainLoad.UseVisualStyleBackColor = true;
            this.btn_AppDomainLoad.Click += new System.EventHandler(this.btn_AppDomainLoad_Click);
            // 
            // btn_OpenAssemply
            // 
            this.btn_OpenAssemply.Location = new System.Drawing.Point(278, 67);
            this.btn_OpenAssemply.Name = "btn_OpenAssemply";
            this.btn_OpenAssemply.Size = new System.Drawing.Size(95, 23);
            this.btn_OpenAssemply.TabIndex = 1;
            this.btn_OpenAssemply.Text = "打开程序集";
            this.btn_OpenAssemply.UseVisualStyleBackColor = true;
            this.btn_OpenAssemply.Click += new System.EventHandler(this.btn_OpenAssemply_Click);
            // 
            // txb_AssemplyName
            // 
            this.txb_AssemplyName.Location = new System.Drawing.Point(6, 29);
            this.txb_AssemplyName.Name = "txb_AssemplyName";
            this.txb_AssemplyName.Size = new System.Drawing.Size(367, 21);
            this.txb_AssemplyName.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 297);
            this.Controls.Add(this.gp_Assembly);
            this.Name = "MainForm";
            this.Text = "Form1";
            this.gp_Assembly.ResumeLayout(false);
            this.gp_Assembly.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gp_Assembly;
        private System.Windows.Forms.Button btn_OpenAssemply;
        private System.Windows.Forms.TextBox txb_AssemplyName;
        private System.Windows.Forms.Button btn_UnloadAssemply;
        private System.Windows.Forms.Button btn_AppDomainLoad;
        private System.Windows.Forms.Button btn_AssemplyLoad;
    }
}
