namespace Smart_AutoClick
{
    partial class frmMain
    {
        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.lblClick_Count = new System.Windows.Forms.Label();
            this.txtClick_Count = new System.Windows.Forms.TextBox();
            this.lblHotKey_0 = new System.Windows.Forms.Label();
            this.lblHotKey_1 = new System.Windows.Forms.Label();
            this.lblWork_Kind = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblClick_Count
            // 
            this.lblClick_Count.AutoSize = true;
            this.lblClick_Count.Location = new System.Drawing.Point(12, 15);
            this.lblClick_Count.Name = "lblClick_Count";
            this.lblClick_Count.Text = "클릭할 횟수";
            // 
            // txtClick_Count
            // 
            this.txtClick_Count.Location = new System.Drawing.Point(130, 12);
            this.txtClick_Count.Name = "txtClick_Count";
            this.txtClick_Count.Size = new System.Drawing.Size(100, 21);
            // 
            // lblHotKey_0
            // 
            this.lblHotKey_0.AutoSize = true;
            this.lblHotKey_0.Location = new System.Drawing.Point(12, 50);
            this.lblHotKey_0.Name = "lblHotKey_0";
            // 
            // lblHotKey_1
            // 
            this.lblHotKey_1.AutoSize = true;
            this.lblHotKey_1.Location = new System.Drawing.Point(12, 75);
            this.lblHotKey_1.Name = "lblHotKey_1";
            // 
            // lblWork_Kind
            // 
            this.lblWork_Kind.AutoSize = true;
            this.lblWork_Kind.Location = new System.Drawing.Point(12, 110);
            this.lblWork_Kind.Name = "lblWork_Kind";
            // 
            // frmMain
            // 
            this.Controls.Add(this.lblClick_Count);
            this.Controls.Add(this.txtClick_Count);
            this.Controls.Add(this.lblHotKey_0);
            this.Controls.Add(this.lblHotKey_1);
            this.Controls.Add(this.lblWork_Kind);
            this.KeyPreview = true;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "스마트 오토클릭";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblClick_Count;
        public System.Windows.Forms.TextBox txtClick_Count;
        private System.Windows.Forms.Label lblHotKey_0;
        private System.Windows.Forms.Label lblHotKey_1;
        private System.Windows.Forms.Label lblWork_Kind;
    }
}
