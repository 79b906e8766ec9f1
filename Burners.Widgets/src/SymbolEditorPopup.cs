/*
 * Modal dialog that hosts a SymbolEditor for one Symbol. The static Show builds the form, hands it
 * the symbol and returns the dialog result set by the OK or Cancel button.
 */
using System;

using ZedGraph;

namespace Burners.Widgets
{
    public partial class SymbolEditorPopup : System.Windows.Forms.Form
    {
        /// <summary>
        /// Assigned after InitializeComponent, so it replaces the Symbol the designer loaded from
        /// resources.
        /// </summary>
        public SymbolEditorPopup(Symbol symbol)
        {
            InitializeComponent();
            //
            this.symbolEditor.Symbol = symbol;
        }

        public static System.Windows.Forms.DialogResult Show(Symbol symbol)
        {
            SymbolEditorPopup frm = new SymbolEditorPopup(symbol);
            System.Windows.Forms.DialogResult dr = frm.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                symbol = frm.symbolEditor.Symbol;
            }
            return dr;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
   }
}
