using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CWIDatas;

namespace EVNEVIO.Dialog
{
    public partial class EditDialog : SelectableForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnCharacterLeft = new System.Windows.Forms.Button();
            this.btnCharacterRight = new System.Windows.Forms.Button();
            this.picCharacter = new System.Windows.Forms.PictureBox();
            this.txtExp = new System.Windows.Forms.RichTextBox();
            this.ViewPanel.SuspendLayout();
            this.SystemPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnPrev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnFirst)).BeginInit();
            this.CoverPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCharacter)).BeginInit();
            this.SuspendLayout();
            // 
            // ViewPanel
            // 
            this.ViewPanel.BackColor = System.Drawing.Color.Peru;
            this.ViewPanel.Controls.Add(this.txtExp);
            this.ViewPanel.Controls.Add(this.btnCharacterLeft);
            this.ViewPanel.Controls.Add(this.btnCharacterRight);
            this.ViewPanel.Controls.Add(this.picCharacter);
            this.ViewPanel.Controls.Add(this.txtName);
            this.ViewPanel.Size = new System.Drawing.Size(396, 368);
            // 
            // SystemPanel
            // 
            this.SystemPanel.Location = new System.Drawing.Point(12, 372);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(116, 2);
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtName.Location = new System.Drawing.Point(139, 54);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(141, 19);
            this.txtName.TabIndex = 2;
            // 
            // btnCharacterLeft
            // 
            this.btnCharacterLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnCharacterLeft.Location = new System.Drawing.Point(135, 126);
            this.btnCharacterLeft.Name = "btnCharacterLeft";
            this.btnCharacterLeft.Size = new System.Drawing.Size(30, 33);
            this.btnCharacterLeft.TabIndex = 47;
            this.btnCharacterLeft.Text = "<";
            this.btnCharacterLeft.UseVisualStyleBackColor = false;
            this.btnCharacterLeft.Click += new System.EventHandler(this.btnCharacterLeft_Click);
            // 
            // btnCharacterRight
            // 
            this.btnCharacterRight.BackColor = System.Drawing.Color.Transparent;
            this.btnCharacterRight.Location = new System.Drawing.Point(252, 126);
            this.btnCharacterRight.Name = "btnCharacterRight";
            this.btnCharacterRight.Size = new System.Drawing.Size(30, 33);
            this.btnCharacterRight.TabIndex = 48;
            this.btnCharacterRight.Text = ">";
            this.btnCharacterRight.UseVisualStyleBackColor = false;
            this.btnCharacterRight.Click += new System.EventHandler(this.btnCharacterRight_Click);
            // 
            // picCharacter
            // 
            this.picCharacter.BackColor = System.Drawing.Color.Transparent;
            this.picCharacter.Location = new System.Drawing.Point(172, 95);
            this.picCharacter.Name = "picCharacter";
            this.picCharacter.Size = new System.Drawing.Size(74, 94);
            this.picCharacter.TabIndex = 49;
            this.picCharacter.TabStop = false;
            this.picCharacter.Click += new System.EventHandler(this.picCharacter_Click);
            // 
            // txtExp
            // 
            this.txtExp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExp.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtExp.Location = new System.Drawing.Point(80, 216);
            this.txtExp.Name = "txtExp";
            this.txtExp.Size = new System.Drawing.Size(251, 149);
            this.txtExp.TabIndex = 51;
            this.txtExp.Tag = "";
            this.txtExp.Text = "";
            // 
            // EditDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(397, 401);
            this.Name = "EditDialog";
            this.Text = "冒険者のデザイン";
            this.Shown += new System.EventHandler(this.EditDialog_Shown);
            this.ViewPanel.ResumeLayout(false);
            this.ViewPanel.PerformLayout();
            this.SystemPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BtnSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnPrev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnFirst)).EndInit();
            this.CoverPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCharacter)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private bool isSelectable;
        private CharacterData data;
        private int bmpIndex;
        private List<string> FeatureBmpList;
        private TextBox txtName;
        private System.Windows.Forms.Button btnCharacterLeft;
        private System.Windows.Forms.Button btnCharacterRight;
        private System.Windows.Forms.PictureBox picCharacter;
        private RichTextBox txtExp;
    }
}
