namespace EVNEVIO.Dialog
{
    partial class PcDialog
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
            this.BtnInfo = new EVNEVIO.Button.PanelButtonTabkey();
            this.BtnInnMove = new EVNEVIO.Button.PanelButtonTabkey();
            this.BtnEdit = new EVNEVIO.Button.PanelButtonTabkey();
            this.BtnDoping = new EVNEVIO.Button.PanelButtonTabkey();
            this.BtnAttr = new EVNEVIO.Button.PanelButtonTabkey();
            this.SystemPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnPrev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnFirst)).BeginInit();
            this.CoverPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnInnMove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnDoping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnAttr)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(116, 2);
            // 
            // CoverPanel
            // 
            this.CoverPanel.Controls.Add(this.BtnAttr);
            this.CoverPanel.Controls.Add(this.BtnDoping);
            this.CoverPanel.Controls.Add(this.BtnEdit);
            this.CoverPanel.Controls.Add(this.BtnInfo);
            this.CoverPanel.Controls.Add(this.BtnInnMove);
            this.CoverPanel.Controls.SetChildIndex(this.BtnInnMove, 0);
            this.CoverPanel.Controls.SetChildIndex(this.BtnInfo, 0);
            this.CoverPanel.Controls.SetChildIndex(this.BtnCancel, 0);
            this.CoverPanel.Controls.SetChildIndex(this.BtnSelect, 0);
            this.CoverPanel.Controls.SetChildIndex(this.BtnEdit, 0);
            this.CoverPanel.Controls.SetChildIndex(this.BtnDoping, 0);
            this.CoverPanel.Controls.SetChildIndex(this.BtnAttr, 0);
            // 
            // BtnInfo
            // 
            this.BtnInfo.Location = new System.Drawing.Point(57, 2);
            this.BtnInfo.Name = "BtnInfo";
            this.BtnInfo.Size = new System.Drawing.Size(19, 11);
            this.BtnInfo.TabIndex = 3;
            this.BtnInfo.TabStop = false;
            this.BtnInfo.Click += new System.EventHandler(this.BtnInfo_Click);
            // 
            // BtnInnMove
            // 
            this.BtnInnMove.Location = new System.Drawing.Point(82, 3);
            this.BtnInnMove.Name = "BtnInnMove";
            this.BtnInnMove.Size = new System.Drawing.Size(10, 10);
            this.BtnInnMove.TabIndex = 4;
            this.BtnInnMove.TabStop = false;
            this.BtnInnMove.Click += new System.EventHandler(this.BtnInnMove_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Location = new System.Drawing.Point(98, 3);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Size = new System.Drawing.Size(10, 10);
            this.BtnEdit.TabIndex = 5;
            this.BtnEdit.TabStop = false;
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // BtnDoping
            // 
            this.BtnDoping.Location = new System.Drawing.Point(82, 15);
            this.BtnDoping.Name = "BtnDoping";
            this.BtnDoping.Size = new System.Drawing.Size(10, 10);
            this.BtnDoping.TabIndex = 6;
            this.BtnDoping.TabStop = false;
            this.BtnDoping.Click += new System.EventHandler(this.BtnDoping_Click);
            // 
            // BtnAttr
            // 
            this.BtnAttr.Location = new System.Drawing.Point(98, 15);
            this.BtnAttr.Name = "BtnAttr";
            this.BtnAttr.Size = new System.Drawing.Size(10, 10);
            this.BtnAttr.TabIndex = 7;
            this.BtnAttr.TabStop = false;
            this.BtnAttr.Click += new System.EventHandler(this.BtnAttr_Click);
            // 
            // PcDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(461, 310);
            this.Name = "PcDialog";
            this.Text = "キャラクター情報";
            this.Shown += new System.EventHandler(this.PcDialog_Shown);
            this.SystemPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BtnSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnPrev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnFirst)).EndInit();
            this.CoverPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BtnInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnInnMove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnDoping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnAttr)).EndInit();
            this.ResumeLayout(false);

        }

        protected EVNEVIO.Button.PanelButtonTabkey BtnInfo;
        protected EVNEVIO.Button.PanelButtonTabkey BtnInnMove;
        protected EVNEVIO.Button.PanelButtonTabkey BtnEdit;
        protected EVNEVIO.Button.PanelButtonTabkey BtnDoping;
        protected EVNEVIO.Button.PanelButtonTabkey BtnAttr;
    }
}
