namespace Burners.Widgets
{
    partial class TextObjEditorPopup
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.TextBox txtString;
        private CustomButton btnPreferences;
        private CustomButton btnOK;
        private CustomButton btnCancel;
        private CustomButton btnKeyboard;

        /// <summary>
        /// 清理所有正在使用的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
        ///
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextObjEditorPopup));
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.txtString = new System.Windows.Forms.TextBox();
            this.btnKeyboard = new CustomButton();
            this.btnOK = new CustomButton();
            this.btnCancel = new CustomButton();
            this.btnPreferences = new CustomButton();
            this.SuspendLayout();
            //
            // fontDialog
            //
            this.fontDialog.ShowColor = true;
            //
            // txtString
            //
            resources.ApplyResources(this.txtString, "txtString");
            this.txtString.Name = "txtString";
            //
            // btnKeyboard
            //
            resources.ApplyResources(this.btnKeyboard, "btnKeyboard");
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.VisualStyle = ButtonStyle.Action3;
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            //
            // btnOK
            //
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.VisualStyle = ButtonStyle.Action1;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.VisualStyle = ButtonStyle.Action2;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnPreferences
            //
            resources.ApplyResources(this.btnPreferences, "btnPreferences");
            this.btnPreferences.Name = "btnPreferences";
            this.btnPreferences.VisualStyle = ButtonStyle.Action3;
            this.btnPreferences.Click += new System.EventHandler(this.btnPreferences_Click);
            //
            // TextObjEditorPopup
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.btnKeyboard);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPreferences);
            this.Controls.Add(this.txtString);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TextObjEditorPopup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
