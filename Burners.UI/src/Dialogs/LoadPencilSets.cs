 /*
  * Lets the user pick one saved memento by name from the web server for a given source, and
  * returns it through Memento. The source constructor fills the list from WebClient. Selecting an
  * entry enables Load, which fetches the memento, makes sure it has a Title, and closes the dialog
  * with OK. When the web client is not connected, both listing and loading show a popup instead.
  */
 using System;
using System.Windows.Forms;

using Kernel.Message;
using Burners.DataClient;
using Burners.Widgets;
using Burners.LogPackage;
using Burners.UI.Properties;


namespace Burners.UI.Dialogs
{
    public partial class LoadPencilSets : Form
    {
        #region Attributes
        private string _source;
        private Composite _memento;
        #endregion
        #region Properties
        public Composite Memento
        {
            get { return _memento; }
        }
        #endregion

        #region Constructors
        public LoadPencilSets()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the source before LoadList, which reads the field rather than its argument.
        /// </summary>
        public LoadPencilSets(String source)
            : this()
        {
            _source = source;
            LoadList(_source);
        }
        #endregion
        #region Methods
        private void LoadList(string source)
        {
            if (WebClient.Instance.Connected)
            {
                string[] mementoNames = WebClient.Instance.GetMementoNames(_source);
                // Cleared only when connected; a null name array leaves the list empty.
                lstPencils.Items.Clear();
                if (mementoNames != null)
                {
                    foreach (string name in mementoNames)
                    {
                        lstPencils.Items.Add(name);
                    }
                }
            }
            else
            {
                MessagePopup.Show(this.Text, Messages.WebServerNotAvailable);
            }
        }

        #endregion

        private void lstPencils_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstPencils.Items.Count > 0 && lstPencils.SelectedIndices.Count > 0)
            {
                int selectedIndex = lstPencils.SelectedIndices[0];
                // Load stays enabled only while an item is selected; an empty list or no selection
                // disables it.
                btnLoad.Enabled = selectedIndex >= 0;
            }
            else
                btnLoad.Enabled = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            if (WebClient.Instance.Connected)
            {
                string name = lstPencils.SelectedItems[0].Text;
                _memento = WebClient.Instance.GetMemento(_source, name);
                // A null memento keeps the dialog open and leaves Memento null.
                if (_memento == null)
                {
                    MessagePopup.Show(this.Text, Messages.WebServerNotAvailable);
                    return;
                }
                // Title falls back to the memento's name: it is added if absent and replaced if
                // null or empty. For example, an item listed as X with Title "" comes back with
                // Title X, while a non-empty Title is kept.
                if (_memento.Properties.ContainsKey("Title"))
                {
                    if (_memento.Properties["Title"] == null || string.IsNullOrEmpty(_memento.Properties["Title"].ToString()))
                        _memento.Properties["Title"] = name;
                }
                else
                {
                    _memento.Properties.Add("Title", name);
                }

                // Closes the modal dialog; the caller then reads Memento.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessagePopup.Show(this.Text, Messages.WebServerNotAvailable);
            }
        }
    }
}
