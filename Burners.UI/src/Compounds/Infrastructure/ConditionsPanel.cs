/*
 * Lets the user build a boolean condition as a list of rows. Each row is a left-parenthesis
 * rotator, a condition label, a right-parenthesis rotator, an and/or rotator and a remove button,
 * kept at the same index in five parallel flow panels. Each control's Tag holds the condition
 * element it edits, so RiseConditionChanged can rebuild the element list by walking the panels. It
 * then asks the shared ConditionExpression to update itself and shows either the expression text
 * or the error in the read-only box. A combo of paths picks the sigma filter path, which is stored
 * on the same expression. Adding, editing or removing a row, rotating an operator and changing the
 * combo all end in RiseConditionChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using Burners.LogPackage;
using Burners.UI.Dialogs;
using Burners.UI.Model;
using Burners.Widgets;
using Burners.Data.Entities;

namespace Burners.UI.Compounds.Infrastructure
{
	public partial class ConditionsPanel : UserControl
	{
		#region Properties

		/// <summary>
		/// Setting the same instance does nothing. A different instance clears Variables and
		/// refills it by concatenating every list in Items.Values, so a null manager leaves it
		/// empty.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public IVarsManager VarsManager
		{
			get { return _varsManager; }
			set
			{
				if (_varsManager != value)
				{
					_varsManager = value;

					// The list is cleared in place rather than replaced, so the list returned by
					// Variables stays the same instance.
					_variables.Clear();

					if (_varsManager != null)
					{
						foreach (List<string> vars in _varsManager.Items.Values)
						{
							_variables.AddRange(vars);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the live list that VarsManager clears and refills, not a copy; it is handed to
		/// the condition dialog as the choosable variables.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public List<string> Variables
		{
			get { return _variables; }
			private set { _variables = value; }
		}

		/// <summary>
		/// Used to translate paths for the combo and passed on to the condition dialog; when null,
		/// the raw paths are shown.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public ResourceManager ResourceManager { get; set; }

		/// <summary>
		/// RiseConditionChanged replaces this instance with a new one when every row has been
		/// removed, so callers should re-read it after ConditionChanged instead of keeping a
		/// reference.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public ConditionExpression ConditionExpression { get { return _condExpression; } }

		/// <summary>
		/// Passed only to the dialog opened by the add button; editing an existing condition passes
		/// null instead.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public VariableSelectedValidateHandler VariableSelectedValidate { get; set; }

		[Category("Behavior")]
		[Localizable(true)]
		[XmlElement]
		[DefaultValue(false)]
		public bool IsSigmaFilterVisible
		{
			// Visibility lives on the sigma filter panel itself, so no separate field backs this
			// property.
			get { return pnlSigmaFilter.Visible; }
			set { pnlSigmaFilter.Visible = value; }
		}

		/// <summary>
		/// Setting this adds one combo item per path, skipping items already present. Existing
		/// items are never removed, so assigning a shorter array does not shrink the combo.
		/// </summary>
		[Category("Behavior")]
		[Localizable(true)]
		[XmlElement]
		public string[] CurrentPaths
		{
			get { return _paths; }
			set
			{
				// Por por que:
				// si se genera al constructor, en el diseñador, 
				// carga el objeto de la inicializacion del arreglo
                _paths = value;

				// agrego los items a la colleccion
				if (_paths != null)
				{
					for (int i = 0; i < _paths.Length; i++)
					{
						string description = _paths[i];

						if (ResourceManager != null)
						{
							description = Util.Translate(ResourceManager, _paths[i]);
						}

						// For example, a path "T1" whose translation comes back empty is shown as
						// "T1".
						description = String.IsNullOrEmpty(description) ? _paths[i] : description;
						Burners.Widgets.Item item = new Widgets.Item(description, _paths[i]);

						if (!cmbVariables.Items.Contains(item)) 
						{
							cmbVariables.Items.Add(item);
						}
					}
				}
			}
		}
		#endregion


		#region Constructors

		/// <summary>
		/// The combo always starts with a "None" item at index 0 whose value is the empty string,
		/// meaning no sigma filter.
		/// </summary>
		public ConditionsPanel()
		{
			InitializeComponent();
            
            // inicializo el combo
            cmbVariables.Items.Clear();
            cmbVariables.Items.Add(new Widgets.Item("None", ""));
            cmbVariables.SelectedIndex = 0;
			// The handler is attached after the initial selection, so setting index 0 does not
			// trigger a rebuild.
			cmbVariables.SelectedIndexChanged += new EventHandler(cmbVariables_SelectedIndexChanged);
		}

		/// <summary>
		/// When no paths are given, params yields an empty array and only the None item remains.
		/// </summary>
		public ConditionsPanel(IVarsManager varsManager, ResourceManager resources = null, params string[] paths)
			: this()
        {
            // Order matters: ResourceManager is assigned before CurrentPaths' setter needs it, so
            // the setter adds translated items.
            VarsManager = varsManager;
            ResourceManager = resources;
            CurrentPaths = paths;

            // The loop uses the same Contains check as CurrentPaths, so no path is added twice.
            for (int i = 0; i < paths.Length; i++)
            {
                string description = paths[i];

                if (ResourceManager != null)
                {
                    description = Util.Translate(ResourceManager, paths[i]);
                }

                description = String.IsNullOrEmpty(description) ? paths[i] : description;
                Burners.Widgets.Item item = new Widgets.Item(description, paths[i]);
                if (!cmbVariables.Items.Contains(item))
                {
                    cmbVariables.Items.Add(item);
                }
            }

			// Only this constructor hooks SizeChanged, so a panel made with the parameterless
			// constructor never resizes its condition labels.
			SizeChanged += new EventHandler(ConditionsPanel_SizeChanged);
		}
		#endregion


		#region Private methods

        /// <summary>
        /// Returns the root table's width minus the sum of its absolute-width columns and a
        /// 40-pixel margin. For example, a width of 600 with absolute columns 40, 40, 40 and 34
        /// gives 600 - 154 - 40 = 406. Percent and AutoSize columns are not subtracted, and the
        /// result can be negative on a narrow panel.
        /// </summary>
        private int CalculateConditionDescControlWidth()
        {
            int w1 = pnlRoot.Size.Width;
            int w2 = 0;

            for (int i = 0; i < pnlRoot.ColumnStyles.Count; i++)
            {
                if (pnlRoot.ColumnStyles[i].SizeType == SizeType.Absolute)
                {
                    w2 += (int)pnlRoot.ColumnStyles[i].Width;
                }
            }

            return w1 - w2 - 40;
        }

        /// <summary>
        /// Index 0 is the inactive entry. When the element's text is non-empty, the matching entry
        /// is selected before the change handler is attached, so restoring a saved row does not
        /// fire btnOperator_SelectedIndexChanged.
        /// </summary>
        private Control CreateOperatorControl (IConditionElement element, params string[] elements)
        {
            RotatorButton ob = new RotatorButton();
            ob.TextElements = new List<string>(elements);
            ob.InactiveElementIndex = 0;
            ob.Tag = element;
            ob.FlatStyle = FlatStyle.Popup;
            ob.Size = new Size(38, 22);
            ob.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            ob.TextAlign = ContentAlignment.TopCenter;
            ob.Margin = new Padding(1);
            ob.Padding = new Padding(0);
            
            if (!String.IsNullOrEmpty(element.ToString()))
            {
                ob.SelectedElementIndex = ob.SelectIndexOf(element.ToString());
            }
            ob.SelectedIndexChanged += new EventHandler(btnOperator_SelectedIndexChanged);

            return ob;
        }

        /// <summary>
        /// The Tag holds the ConditionDescription, so a click can reopen it in the dialog and
        /// RiseConditionChanged can read it back.
        /// </summary>
        private Control CreateConditionDescControl(IConditionElement element)
        {
            CustomLabel cl = new CustomLabel();
            cl.Text = element.ToString();
            cl.Tag = element;
            cl.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            cl.AutoSize = false; 
            cl.Size = new Size(CalculateConditionDescControlWidth(), 24);
            cl.BorderStyle = BorderStyle.FixedSingle;
            cl.Click += new EventHandler(btnCondition_Click);

            return cl;
        }

        /// <summary>
        /// The button has no Tag; its row is found from its index in pnlBtns.
        /// </summary>
        private Control CreateRemoveButton()
        {
            CustomButton cb = new CustomButton();
            cb.Text = "-";
            cb.VisualStyle = ButtonStyle.WindowsButton;
            cb.Size = new Size(32, 22);
            cb.Font = new Font("Tahoma", 8.75F, FontStyle.Bold);
            cb.Margin = new Padding(1);
            cb.Padding = new Padding(0);            
            cb.Click += new EventHandler(btnRemove_Click);

            return cb;
        }

        /// <summary>
        /// A newly added condition starts with empty parenthesis and operator elements.
        /// </summary>
        private void CreateConditionControls(ConditionDescription condition)
        {
            CreateConditionControls(new OperatorConditionElement(string.Empty),
                                    condition,
                                    new OperatorConditionElement(string.Empty),
                                    new OperatorConditionElement(string.Empty));
        }

        /// <summary>
        /// The five controls are appended at the end of their panels, which keeps index i in every
        /// panel on the same row; rebuilding and removal depend on this alignment.
        /// </summary>
        private void CreateConditionControls(
            OperatorConditionElement lpElement, ConditionDescription condition, OperatorConditionElement rpElement, OperatorConditionElement opElement)
        {
            // creo los controles
            Control bRemove = CreateRemoveButton();
            // In each list, index 0 only means "empty". For the operator list, index 0 stores "",
            // index 1 stores "and" and index 2 stores "or".
            Control lbPar = CreateOperatorControl(lpElement, new string[] { "(", "(", "((" });
            Control cCond = CreateConditionDescControl(condition);
            Control rbPar = CreateOperatorControl(rpElement, new string[] { ")", ")", "))" });
            Control bOper = CreateOperatorControl(opElement, new string[] { "or", "and", "or" });

            // los agrego a los paneles
            pnlLeftParentesis.Controls.Add(lbPar);
            pnlRightParentesis.Controls.Add(rbPar);
            pnlConditions.Controls.Add(cCond);
            pnlOperators.Controls.Add(bOper);
            pnlBtns.Controls.Add(bRemove);

            // actualizo el sigma filter
            Burners.Widgets.Item item = cmbVariables.SelectedItem as Burners.Widgets.Item;
            if (item.Value.ToString() != _condExpression.SigmaFilterPath)
            {
                _condExpression.SigmaFilterPath = item.Value.ToString();
            }

            // Runs once per row, so while SetConditionExpression restores rows the expression is
            // rebuilt after each one and can briefly show an error for a partial set.
            RiseConditionChanged();
        }

		/// <summary>
		/// Removes the row's controls from the four element panels only. The remove button in
		/// pnlBtns is taken out by the caller after this call.
		/// </summary>
		private void RemoveConditionControls(int idx)
		{
			if (pnlLeftParentesis.Controls.Count >= idx)
			{
				pnlLeftParentesis.Controls.RemoveAt(idx);
			}
			if (pnlRightParentesis.Controls.Count >= idx)
			{
				pnlRightParentesis.Controls.RemoveAt(idx);
			}
			if (pnlConditions.Controls.Count >= idx)
			{
				pnlConditions.Controls.RemoveAt(idx);
			}
			if (pnlOperators.Controls.Count >= idx)
			{
				pnlOperators.Controls.RemoveAt(idx);
			}
		}

		/// <summary>
		/// Reads four elements per row, in the order left parenthesis, condition, right
		/// parenthesis, operator, so two rows give eight entries. ConditionChanged is raised when
		/// the list is empty or UpdateExpression succeeds, but not when it reports an error.
		/// </summary>
		private void RiseConditionChanged()
		{
			List<IConditionElement> elements = new List<IConditionElement>();

			for (int i = 0; i < pnlConditions.Controls.Count; i++)
			{
				elements.Add(pnlLeftParentesis.Controls[i].Tag as IConditionElement);
				elements.Add(pnlConditions.Controls[i].Tag as IConditionElement);
				elements.Add(pnlRightParentesis.Controls[i].Tag as IConditionElement);
				elements.Add(pnlOperators.Controls[i].Tag as IConditionElement);
			}

			if (elements.Count == 0)
			{
				// A new instance is created rather than cleared, so references obtained earlier
				// from ConditionExpression no longer follow this panel.
				_condExpression = new ConditionExpression();

				Burners.Widgets.Item item = cmbVariables.SelectedItem as Burners.Widgets.Item;
				_condExpression.SigmaFilterPath = item.Value.ToString();

				lblExpression.BackColor = Color.White;
                // For example, a path "T1" shows "[+/- 3S: T1]", while the None item leaves the
                // box empty.
                lblExpression.Text = String.IsNullOrEmpty(_condExpression.SigmaFilterPath) ? 
                    string.Empty : "[+/- 3S: " + _condExpression.SigmaFilterPath + "]";

				if (ConditionChanged != null)
				{
					ConditionChanged(this, EventArgs.Empty);
				}

				return;
			}

			Burners.Widgets.Item varselected = cmbVariables.SelectedItem as Burners.Widgets.Item;
			_condExpression.SigmaFilterPath = varselected.Value.ToString();

			string error = string.Empty;
			// On failure the box turns salmon with the error text, and the listeners are not told.
			if (_condExpression.UpdateExpression(elements, out error))
			{
				lblExpression.Text = _condExpression.ToString();
				lblExpression.BackColor = Color.White;
				lblExpression.ForeColor = Color.Black;

				if (ConditionChanged != null)
				{
					ConditionChanged(this, EventArgs.Empty);
				}
			}
			else
			{
				lblExpression.BackColor = Color.Salmon;
				lblExpression.ForeColor = Color.DarkRed;
				lblExpression.Text = error;
			}
		}

		/// <summary>
		/// Replaces every row with those of condExp, selects its sigma path in the combo and
		/// rebuilds. The controls take condExp's own element objects as Tags, so rotating an
		/// operator later changes those objects.
		/// </summary>
		public void SetConditionExpression(ConditionExpression condExp)
		{
			// elimino las condiciones anteriores
			while (pnlBtns.Controls.Count > 0)
			{
				// The row count is taken from pnlBtns because RemoveConditionControls leaves the
				// button in place.
				RemoveConditionControls(0);
				pnlBtns.Controls.RemoveAt(0);
			}

			// agrego las nuevas
			for (int i = 0; i < condExp.Elements.Count; i++)
			{
				// A bare ConditionDescription gets empty operators; any other element starts a run
				// of four in the same order RiseConditionChanged writes.
				if (condExp.Elements[i] is ConditionDescription)
				{
					CreateConditionControls(condExp.Elements[i] as ConditionDescription);
				}
				else
				{
					OperatorConditionElement lpElement = condExp.Elements[i] as OperatorConditionElement;
					// The pre-increments step i past the three elements read here, so Elements
					// must hold at least three more entries after i; the loop's own i++ then moves
					// to the next row.
					ConditionDescription condition = condExp.Elements[++i] as ConditionDescription;
					OperatorConditionElement rpElement = condExp.Elements[++i] as OperatorConditionElement;
					OperatorConditionElement opElement = condExp.Elements[++i] as OperatorConditionElement;

					CreateConditionControls(lpElement, condition, rpElement, opElement);
				}
			}

			// sigma filter
			if (!String.IsNullOrEmpty(condExp.SigmaFilterPath))
			{
				// The handler is detached while selecting so the change does not cause an extra
				// rebuild. A new delegate with the same target and method still removes the
				// subscribed one.
				cmbVariables.SelectedIndexChanged -= new EventHandler(cmbVariables_SelectedIndexChanged);

				Burners.Widgets.Item item = null;
				foreach (object itm in cmbVariables.Items)
				{
					Burners.Widgets.Item i = itm as Burners.Widgets.Item;
					if (condExp.SigmaFilterPath.Equals(i.Value))
					{
						item = i;
						break;
					}
				}
				// A path that matches no item's Value falls back to the None item at index 0.
				cmbVariables.SelectedItem = item == null ? cmbVariables.Items[0] : item;
				cmbVariables.SelectedIndexChanged += new EventHandler(cmbVariables_SelectedIndexChanged);
			}
			else
			{
				cmbVariables.SelectedIndexChanged -= new EventHandler(cmbVariables_SelectedIndexChanged);
				cmbVariables.SelectedIndex = 0;
				cmbVariables.SelectedIndexChanged += new EventHandler(cmbVariables_SelectedIndexChanged);
			}

			lblExpression.Text = condExp.ToString();

			RiseConditionChanged();
		}

		#endregion


		#region Events

		/// <summary>
		/// Raised with EventArgs.Empty, so handlers must read the result from ConditionExpression.
		/// </summary>
		public event EventHandler ConditionChanged;

		/// <summary>
		/// Before the row is appended, an empty operator on the previous row is set to "and" so the
		/// new condition is joined to it. The rotator handler is detached meanwhile, so only the
		/// rebuild in CreateConditionControls runs.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			ConditionDefinitionDialogResult cr = ConditionDefinitionDialog.Request(Variables, ResourceManager, VariableSelectedValidate);

			if (cr.DialogResult == DialogResult.OK)
			{
				if (pnlOperators.Controls.Count > 0)
				{
					RotatorButton rb = pnlOperators.Controls[pnlOperators.Controls.Count - 1] as RotatorButton;
					OperatorConditionElement lp = rb.Tag as OperatorConditionElement;

					if (lp.Operator == string.Empty)
					{
						rb.SelectedIndexChanged -= new EventHandler(btnOperator_SelectedIndexChanged);
						rb.SelectedElementIndex = rb.SelectIndexOf("and");
						lp.Operator = "and";
						rb.SelectedIndexChanged += new EventHandler(btnOperator_SelectedIndexChanged);
					}
				}

				CreateConditionControls(cr.Condition);
			}
		}

		/// <summary>
		/// The row index is the button's position in pnlBtns, which matches the other panels. The
		/// element panels are updated and the expression is rebuilt before the button itself is
		/// hidden and removed.
		/// </summary>
		private void btnRemove_Click(object sender, EventArgs e)
		{
			CustomButton remove = sender as CustomButton;
			int idx = pnlBtns.Controls.IndexOf(remove);

			RemoveConditionControls(idx);
			RiseConditionChanged();

            remove.Visible = false;
			pnlBtns.Controls.Remove(remove);
		}

		private void btnOperator_SelectedIndexChanged(object sender, EventArgs e)
		{
			RotatorButton rb = sender as RotatorButton;
			OperatorConditionElement lp = rb.Tag as OperatorConditionElement;

			// For example, index 2 of ")", ")", "))" stores "))".
			lp.Operator = rb.InactiveElementIndex == rb.SelectedElementIndex ? 
				string.Empty : rb.TextElements[rb.SelectedElementIndex];

			RiseConditionChanged();
		}

		/// <summary>
		/// On OK the label's Tag is replaced with the returned condition, which
		/// RiseConditionChanged then reads.
		/// </summary>
		private void btnCondition_Click(object sender, EventArgs e)
		{
			CustomLabel ccd = sender as CustomLabel;
			ConditionDefinitionDialogResult cr = ConditionDefinitionDialog.Request(
				Variables, ResourceManager, ccd.Tag as ConditionDescription, null);

			if (cr.DialogResult == DialogResult.OK)
			{
				ccd.Tag = cr.Condition;
				ccd.Text = cr.Condition.ToString();
				RiseConditionChanged();
			}
		}

        /// <summary>
        /// Only the condition labels are resized; the rotators and buttons keep their fixed sizes.
        /// </summary>
        private void ConditionsPanel_SizeChanged(object sender, EventArgs e)
        {
            foreach (Control c in pnlConditions.Controls)
            {
                c.Size = new Size(CalculateConditionDescControlWidth(), c.Size.Height);
            }
        }

		private void cmbVariables_SelectedIndexChanged(object sender, EventArgs e)
		{
			Burners.Widgets.Item varselected = cmbVariables.SelectedItem as Burners.Widgets.Item;
			// Selecting None stores the empty string, which means no sigma filter.
			_condExpression.SigmaFilterPath = varselected.Value.ToString();
			
			RiseConditionChanged();
		}

		#endregion



        #region Variables

		/// <summary>
		/// Flattened variable names from VarsManager, handed to the condition dialog.
		/// </summary>
		private List<string> _variables = new List<string>();
		private IVarsManager _varsManager;
		/// <summary>
		/// The expression shared by all handlers; it is replaced when the last row is removed.
		/// </summary>
		private ConditionExpression _condExpression = new ConditionExpression();

		/// <summary>
		/// The last array given to CurrentPaths; the combo is not rebuilt from it.
		/// </summary>
		private string[] _paths;

		#endregion
	}
}
