/*
 * Shows one PencilSet with a title row and one PencilItemVer2 per pencil. Three collections are
 * kept in step: the _items dictionary keyed by path, the PencilSet and the children of pnlItems.
 * AddPencil adds to all three and RemovePath removes from all three, then both recompute the
 * control's Height. Item events are raised again as PencilSetItemEventArgs carrying the item and
 * this control. Pressing an item's remove button only raises PencilRemove; the item goes away only
 * when RemovePath is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.LogPackage;
using Burners.Widgets;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// The pencils that share one axis (a PencilSet): a title with the set's name and a remove
    /// button, then one PencilItemVer2 per pencil. What is shown follows the PencilSetShowFlags.
    /// </summary>
    public class PencilSetControl : UserControl
    {
        private CustomLabel lblTitle;
        private CustomButton btnRemoveSet;
        private Panel pnlTitle;
        private FlowLayoutPanel pnlItems;

        private IVarsManager _varsManager;
        private ResourceManager _resources;
        private PencilSetShowFlags _flags;
        private PencilSet _pencilSet;
        /// <summary>
        /// Keyed by pencil path, and AddPencil keeps each path to at most one item.
        /// </summary>
        private Dictionary<string, PencilItemVer2> _items = new Dictionary<string, PencilItemVer2>();

        public event PencilSetItemEventHandler PencilRemove;
        public event PencilSetItemEventHandler PencilPreferencesChanged;
        public event PencilSetItemEventHandler PencilCheckedChanged;
        public event EventHandler PencilSetRemove;

        public PencilSetControl(IVarsManager varsManager, IVarConfigurable varConfig, ResourceManager resources, PencilSetShowFlags flags, Pencil[] pencils)
        {
            InitializeComponent();
            _varsManager = varsManager;
            _resources = resources;
            _flags = flags;
            // The set is built from varConfig, and its title is the translated Id of that config.
            _pencilSet = new PencilSet(varConfig);

            lblTitle.Text = Util.Translate(resources, varConfig.Id);
            btnRemoveSet.Visible = (flags & PencilSetShowFlags.ShowRemovePencilSet) != 0;

            // A null array gives an empty set. Pencils with a path already present are skipped.
            if (pencils != null)
            {
                foreach (Pencil pencil in pencils)
                {
                    AddPencil(pencil);
                }
            }
        }

        #region Properties

        public PencilSet PencilSet
        {
            get { return _pencilSet; }
        }

        public string[] Paths
        {
            get { return _items.Keys.ToArray(); }
        }

        public Dictionary<string, PencilItemVer2> PencilItems
        {
            get { return _items; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// A pencil whose path the set holds already is not added again.
        /// </summary>
        public void AddPencil(Pencil pencil)
        {
            // Duplicates are detected by path only, so a second pencil with the same path is
            // ignored even if its style differs.
            if (_items.ContainsKey(pencil.Path)) { return; }

            _pencilSet.Add(pencil);

            PencilItemVer2 item = new PencilItemVer2(pencil, _flags);
            // The caption is the translated path only when ShowPencilCaption is set; otherwise it
            // is empty.
            item.Caption = ((_flags & PencilSetShowFlags.ShowPencilCaption) != 0) ? Util.Translate(_resources, pencil.Path) : string.Empty;
            // Each item is 6 px narrower than the list's client area.
            item.Width = pnlItems.ClientSize.Width - 6;
            item.CheckedChanged += new EventHandler(Item_CheckedChanged);
            item.PreferencesChanged += new EventHandler(Item_PreferencesChanged);
            item.ItemRemoved += new EventHandler(Item_ItemRemoved);
            _items.Add(pencil.Path, item);
            pnlItems.Controls.Add(item);
            // Height is the title plus 6 px more than each item's height per item, plus 6. For
            // example, a 26 px title and two 24 px items give 26 + 2 × 30 + 6 = 92.
            Height = pnlTitle.Height + _items.Count * (item.Height + 6) + 6;
        }

        public void RemovePath(string path)
        {
            PencilItemVer2 item;
            if (_items.TryGetValue(path, out item))
            {
                // Handlers are detached before the item is disposed. A path that is not held does
                // nothing.
                item.CheckedChanged -= new EventHandler(Item_CheckedChanged);
                item.PreferencesChanged -= new EventHandler(Item_PreferencesChanged);
                item.ItemRemoved -= new EventHandler(Item_ItemRemoved);
                pnlItems.Controls.Remove(item);
                item.Dispose();
                _items.Remove(path);
                _pencilSet.Remove(path);
                // This counts 30 px per item, for example 26 + 30 + 6 = 62 when one item is left.
                Height = pnlTitle.Height + _items.Count * 30 + 6;
            }
        }

        #endregion

        #region Events

        private void Item_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is always a PencilItemVer2 added here, so the cast to PencilItem holds.
            if (PencilCheckedChanged != null) { PencilCheckedChanged(this, new PencilSetItemEventArgs((PencilItem)sender, this)); }
        }

        private void Item_PreferencesChanged(object sender, EventArgs e)
        {
            if (PencilPreferencesChanged != null) { PencilPreferencesChanged(this, new PencilSetItemEventArgs((PencilItem)sender, this)); }
        }

        private void Item_ItemRemoved(object sender, EventArgs e)
        {
            if (PencilRemove != null) { PencilRemove(this, new PencilSetItemEventArgs((PencilItem)sender, this)); }
        }

        private void btnRemoveSet_Click(object sender, EventArgs e)
        {
            // The whole set is removed by whoever handles this event; the control itself removes
            // nothing.
            if (PencilSetRemove != null) { PencilSetRemove(this, EventArgs.Empty); }
        }

        #endregion

        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new Burners.Widgets.CustomLabel();
            this.btnRemoveSet = new Burners.Widgets.CustomButton();
            this.pnlItems = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRemoveSet
            // 
            this.btnRemoveSet.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRemoveSet.Name = "btnRemoveSet";
            this.btnRemoveSet.Size = new System.Drawing.Size(24, 24);
            this.btnRemoveSet.Text = "X";
            this.btnRemoveSet.Click += new System.EventHandler(this.btnRemoveSet_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.btnRemoveSet);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(240, 26);
            // 
            // pnlItems
            // 
            this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItems.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.WrapContents = false;
            // 
            // PencilSetControl
            // 
            this.Controls.Add(this.pnlItems);
            this.Controls.Add(this.pnlTitle);
            this.Name = "PencilSetControl";
            this.Size = new System.Drawing.Size(240, 32);
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
