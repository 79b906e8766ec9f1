namespace Burners.Widgets
{
    partial class SymbolEditorPopup
    {
        private System.ComponentModel.IContainer components = null;
        private CustomButton btnOK;
        private CustomButton btnCancel;
        private SymbolEditor symbolEditor;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbolEditorPopup));
            this.btnOK = new CustomButton();
            this.btnCancel = new CustomButton();
            this.symbolEditor = new SymbolEditor();
            this.SuspendLayout();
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
            // symbolEditor
            //
            resources.ApplyResources(this.symbolEditor, "symbolEditor");
            this.symbolEditor.Name = "symbolEditor";
            this.symbolEditor.Symbol = ((ZedGraph.Symbol)(resources.GetObject("symbolEditor.Symbol")));
            //
            // SymbolEditorPopup
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.symbolEditor);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SymbolEditorPopup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
