using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Burners.Data;
using Burners.LogPackage;
using Burners.UI.Compounds;
using Burners.Widgets;

namespace Burners.UI.Dialogs
{
    /// <summary>
    /// Modal dialog that shows one PencilConfig panel per configuration. A switch turns Auto on or
    /// off for all of them, and dragging one panel onto another copies its scale settings to the
    /// target.
    /// </summary>
    public class ScaleSelector : Form
    {
        private IContainer components;
        private CustomButton btnCancel;
        private CustomButton btnOK;
        private FlowLayoutPanel pnlPencils;
        private Burners.Widgets.Data.BooleanSwitch btnAutoAll;
        private Panel pnlButtom;

        /// <summary>
        /// Panel where the current drag started; null when no drag is in progress.
        /// </summary>
        private Control _draggingCtrl;
        /// <summary>
        /// Original BackColor (index 0) and BackColor2 (index 1) of each panel, recorded before any
        /// highlighting so ResetHightLightAreas can restore them.
        /// </summary>
        private Dictionary<PencilConfig, Color[]> _hightLightControls = new Dictionary<PencilConfig, Color[]>();

        /// <summary>
        /// Private, so instances are created only through SelectConfig.
        /// </summary>
        private ScaleSelector()
      {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds, shows and disposes the dialog. A null or empty array returns Cancel without
        /// showing anything.
        /// </summary>
        public static DialogResult SelectConfig(params IVarConfigurable[] cfgs)
      {
        using (ScaleSelector scaleSelector = new ScaleSelector())
        {
          if (cfgs == null || cfgs.Length == 0)
            return DialogResult.Cancel;
          // Width grows by about 190 pixels per panel up to four; five or more keep the four-panel
          // width and add 10 pixels of height.
          switch (cfgs.Length)
          {
            case 1:
              scaleSelector.Size = new Size(221, 350);
              ((Control) scaleSelector.btnAutoAll).Visible = false;
              break;
            case 2:
              scaleSelector.Size = new Size(412, 350);
              break;
            case 3:
              scaleSelector.Size = new Size(603, 350);
              break;
            case 4:
              scaleSelector.Size = new Size(796, 350);
              break;
            default:
              scaleSelector.Size = new Size(796, 360);
              break;
          }
          // Starts true and drops to false at the first non-auto config. For example, Auto values
          // true, false, true leave the switch off.
          bool flag = true;
          foreach (IVarConfigurable cfg in cfgs)
          {
            if (flag && !cfg.Auto)
              flag = false;
            PencilConfig key = new PencilConfig(cfg);
            key.ConfigurationChange += new EventHandler(scaleSelector.pcfg_ConfigurationChange);
            key.MouseDown += new MouseEventHandler(scaleSelector.pcfg_MouseDown);
            key.DragEnter += new DragEventHandler(scaleSelector.pcfg_DragEnter);
            key.DragDrop += new DragEventHandler(scaleSelector.pcfg_DragDrop);
            // Colors are captured here, before HighLightDropAreas can overwrite them.
            scaleSelector._hightLightControls.Add(key, new Color[2]
            {
              key.BackColor,
              key.BackColor2
            });
            scaleSelector.pnlPencils.Controls.Add((Control) key);
          }
          scaleSelector.btnAutoAll.Value = flag;
          return scaleSelector.ShowDialog();
        }
      }

        /// <summary>
        /// Re-entrancy guard: true only while btnAutoAll_Click is pushing Auto to every panel, so
        /// change notifications from that loop do not recompute the switch from a partly updated
        /// set.
        /// </summary>
        private bool _flag = false;
        /// <summary>
        /// Recomputes the switch as on only if every PencilConfig in the panel reports Auto,
        /// stopping at the first one that does not.
        /// </summary>
        private void pcfg_ConfigurationChange(object sender, EventArgs e)
        {
            if (_flag == true) return;

            bool auto = true;
            foreach (Control control in this.pnlPencils.Controls)
            {
                PencilConfig pencilCfg = control as PencilConfig;

                if (pencilCfg == null) continue;
                if (!pencilCfg.Config.Auto)
                {
                    auto = false;
                    break;
                }
            }

            this.btnAutoAll.Value = auto;
        }

        /// <summary>
        /// Wired to ValueChangedUI; copies the switch value into every panel's Config.Auto.
        /// </summary>
        private void btnAutoAll_Click(object sender, EventArgs e)
        {
            _flag = true;
            foreach (Control control in this.pnlPencils.Controls)
            {
                PencilConfig pencilCfg = control as PencilConfig;

                if (pencilCfg == null) continue;
                pencilCfg.Config.Auto = this.btnAutoAll.Value;
            }
            _flag = false;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Picks the cursor during a drag. None keeps the default cursors, Copy shows the copy hand
        /// and Move shows the plain grab hand.
        /// </summary>
        private void ScaleSelector_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;

            if (e.Effect == DragDropEffects.None)
            {
                e.UseDefaultCursors = true;
                return;
            }

            if (e.Effect == DragDropEffects.Copy)
            {
                Cursor.Current = HandCursors.GrabHandCopyCursor;
                return;
            }

            if (e.Effect == DragDropEffects.Move)
            {
                Cursor.Current = HandCursors.GrabHandCursor;
                return;
            }
        }

        /// <summary>
        /// Entering a panel other than the source offers Copy; hovering over the source itself
        /// reports Move.
        /// </summary>
        private void pcfg_DragEnter(object sender, DragEventArgs e)
        {
            if (_draggingCtrl != (sender as Control))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }

            if ((sender as Control) == _draggingCtrl)
            {
                e.Effect = DragDropEffects.Move;
                return;
            }

            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Copies max/min limits, frequency filter, step and format from the source panel's config
        /// to the target's, between SuspendNotifications and ResumeNotifications. It then restores
        /// colors and clears the drag state.
        /// </summary>
        private void pcfg_DragDrop(object sender, DragEventArgs e)
        {
            PencilConfig srcCfg = _draggingCtrl as PencilConfig;
            PencilConfig dstCfg = sender as PencilConfig;
            if (srcCfg == null || dstCfg == null) return;

            dstCfg.Config.SuspendNotifications();
            dstCfg.Config.MaxLimit = srcCfg.Config.MaxLimit;
            dstCfg.Config.MinLimit = srcCfg.Config.MinLimit;
            dstCfg.Config.FreqFilter = srcCfg.Config.FreqFilter;
            dstCfg.Config.StepValue = srcCfg.Config.StepValue;
            dstCfg.Config.Format = srcCfg.Config.Format;
            dstCfg.Config.ResumeNotifications();
            ResetHightLightAreas();
            _draggingCtrl = null;
        }

        /// <summary>
        /// Cleans up when drag state remains but the left button is no longer held, such as a drag
        /// released outside any panel.
        /// </summary>
        private void ScaleSelector_MouseMove(object sender, MouseEventArgs e)
        {
            if (_draggingCtrl != null && e.Button != MouseButtons.Left)
            {
                ResetHightLightAreas();
                _draggingCtrl = null;
            }
        }

        /// <summary>
        /// Any mouse button starts a drag. DoDragDrop blocks until the drag ends, so the source is
        /// recorded and highlighting applied beforehand.
        /// </summary>
        private void pcfg_MouseDown(object sender, MouseEventArgs e)
        {
            _draggingCtrl = sender as Control;
            HighLightDropAreas();
            _draggingCtrl.DoDragDrop(_draggingCtrl, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// Resets first, then paints every panel except the source red, marking valid drop targets.
        /// </summary>
        private void HighLightDropAreas()
        {
            ResetHightLightAreas();

            foreach (PencilConfig control in _hightLightControls.Keys)
            {
                if (control == _draggingCtrl) continue;

                control.BackColor = Color.Red;
                control.BackColor2 = Color.Firebrick;
            }
        }

        /// <summary>
        /// Restores each panel's colors from the values saved in SelectConfig.
        /// </summary>
        private void ResetHightLightAreas()
        {
            foreach (PencilConfig control in _hightLightControls.Keys)
            {
                control.BackColor = _hightLightControls[control][0];
                control.BackColor2 = _hightLightControls[control][1];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout comes from resources. GiveFeedback and MouseMove are wired on both the form and
        /// pnlPencils, so cursor feedback and drag cleanup work over either.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ScaleSelector));
            this.pnlPencils = new FlowLayoutPanel();
            this.btnOK = new CustomButton();
            this.btnCancel = new CustomButton();
            this.btnAutoAll = new Burners.Widgets.Data.BooleanSwitch();
            this.pnlButtom = new Panel();
            this.pnlButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPencils
            // 
            resources.ApplyResources(this.pnlPencils, "pnlPencils");
            this.pnlPencils.Name = "pnlPencils";
            this.pnlPencils.GiveFeedback += new GiveFeedbackEventHandler(this.ScaleSelector_GiveFeedback);
            this.pnlPencils.MouseMove += new MouseEventHandler(this.ScaleSelector_MouseMove);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.VisualStyle = ButtonStyle.Accept;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.VisualStyle = ButtonStyle.Cancel;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnAutoAll
            // 
            resources.ApplyResources(this.btnAutoAll, "btnAutoAll");
            this.btnAutoAll.FontSize = 10f;
            this.btnAutoAll.FontStyle = FontStyle.Bold;
            this.btnAutoAll.Name = "btnAutoAll";
            this.btnAutoAll.ValueChangedUI += new EventHandler(this.btnAutoAll_Click);
            // 
            // pnlButtom
            // 
            resources.ApplyResources(this.pnlButtom, "pnlButtom");
            this.pnlButtom.Controls.Add(this.btnAutoAll);
            this.pnlButtom.Controls.Add(this.btnOK);
            this.pnlButtom.Controls.Add(this.btnCancel);
            this.pnlButtom.Name = "pnlButtom";
            // 
            // ScaleSelector
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.WhiteSmoke;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.pnlPencils);
            this.Controls.Add(this.pnlButtom);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ScaleSelector";
            this.GiveFeedback += new GiveFeedbackEventHandler(this.ScaleSelector_GiveFeedback);
            this.MouseMove += new MouseEventHandler(this.ScaleSelector_MouseMove);
            this.pnlButtom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
