/*
 * Modal dialog that edits a ZedGraph Ruler's line appearance and value. Callers get a fresh
 * instance from Default, optionally set ShowCreateEvent, then call Edit. Edit loads the ruler into
 * a LineEditor and into either a numeric or a date-string input depending on the scale, then
 * blocks in ShowDialog. It writes the edited color, style, width and value back to the caller's
 * ruler only when OK is returned. The optional create-event button raises OnCreateEventClick with
 * the ruler's value wrapped in CustomRulerEvents.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using ZedGraph;

namespace Burners.Widgets
{
	/// <summary>
	/// Editor dialog box for customizing Rulers. 
	/// You can set the Line Color/Style/Width and the value.
	/// </summary>
	public class RulersEditorPopup : Form, IRulerEditor
	{
        /// <summary>
        /// Read by Edit to decide whether the create-event button shows and how wide the form is,
        /// so it has to be set before Edit is called.
        /// </summary>
        private bool _showCreateEvent;
		private Scale _scale;
		/// <summary>
		/// Copy of the ruler taken at the start of Edit; its Value fills the inputs and is what the
		/// create-event button reports, while the caller's ruler is only changed on OK.
		/// </summary>
		private Ruler _ruler;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CustomButton btnOK;
        private CustomButton btnCancel;
        private System.Windows.Forms.ColorDialog colorDialog;
        private GroupBox groupBox2;
        private Burners.Widgets.Data.NumericInput btnValue;
        private Burners.Widgets.Data.StringInput btnDateTime;
        private LineEditor lineEditor;
        private CustomButton btnCreateEvent;
        #region events
		public event CreateEventHandler OnCreateEventClick;
        #endregion

        #region constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="RulersEditorPopup"/> class.
        /// </summary>
        private RulersEditorPopup()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region IRulerEditor Members

        /// <summary>
        /// show a popup form that allows line editing to the user
		/// will return an OK return code if the user clicks the OK button
        /// </summary>
		/// <param name="scale">x or y scale</param>
		/// <param name="ruler">ruler to edit</param>
		/// <returns>dialog box result DialogResult.OK or DialogResult.Cancel</returns>
        public System.Windows.Forms.DialogResult Edit(
			Scale scale,
			Ruler ruler)
        {
			_scale = scale;
			_ruler = new Ruler(ruler);
            try
            {
                // The editor receives a separate LineBase built from the ruler's color, style and
                // width, so changes made in the dialog reach the ruler only through the copy-back
                // after OK.
                lineEditor.Line = new LineBase(ruler.Line.Color) { Style = ruler.Line.Style, Width = ruler.Line.Width };

                this.btnCreateEvent.Visible = this._showCreateEvent;
                if (this._showCreateEvent)
                {
                    // The wider layout makes room for the create-event button.
                    MinimumSize = new Size(249, 325);
                    Size        = new Size(249, 325);
                }
                else
                {
                    MinimumSize = new Size(186, 325);
                    Size        = new Size(186, 325);
                }
                if (_scale.IsDate)
                {
                    btnValue.Visible        = false;
                    btnDateTime.Visible     = true;
                    this.btnDateTime.Regex  = "SystemDateTime";
                    // Date scales show the value as text in the current culture's short date
                    // pattern followed by a time pattern from Keyboard.
                    btnDateTime.Value       = XDate.ToString(_ruler.Value, DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " " + Keyboard.ExtendedLongTimePattern());
                }
                else
                {
                    btnDateTime.Visible     = false;
                    btnValue.Visible        = true;
                    // The scale bounds are passed as strings to limit the numeric input.
                    btnValue.MinValue       = Convert.ToString(_scale.Min);
                    btnValue.MaxValue       = Convert.ToString(_scale.Max);
                    btnValue.Value          = _ruler.Value;
                }
                DialogResult retVal = ShowDialog();
                if (retVal == DialogResult.OK)
                {
                    //update the original object's values
                    ruler.Line.Color        = lineEditor.Line.Color;
                    ruler.Line.Style        = lineEditor.Line.Style;
                    ruler.Line.Width        = lineEditor.Line.Width;
                    if (_scale.IsDate)
                    {
                        // The entered text is parsed with the current culture and converted to
                        // ZedGraph's double date representation.
                        DateTime dt = DateTime.Parse(btnDateTime.Value);
                        ruler.Value = XDate.DateTimeToXLDate(dt);
                    }
                    else
                    {
                        ruler.Value = Convert.ToDouble(btnValue.Value);
                    }
                }
                return retVal;
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on every path, so the editor never keeps the line between calls.
                this.lineEditor.Line = null;
            }

            // Reached only when an exception was thrown inside the try block; such exceptions are
            // not passed on, and the caller sees Abort instead.
            return DialogResult.Abort;
        }
        #endregion

        #region public methods and accessors
        /// <summary>
        /// returns a new editor instance
        /// </summary>
		public static RulersEditorPopup Default
        {
            // The constructor is private, so this property is the only way to obtain an editor,
            // and each read creates a new form.
            get{ return new RulersEditorPopup(); }
        }
        public bool ShowCreateEvent
        {
            get { return this._showCreateEvent; }
            set { this._showCreateEvent = value; }
        }
        #endregion

        #region private methods
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and makes ShowDialog in Edit return
            // this value.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

		/// <summary>
		/// event fired when the user clicks the create event button
		/// calls the invoker for the object
		/// </summary>
		private void btnCreateEvent_Click(object sender, System.EventArgs e)
		{
			// The value sent is the one the ruler had when Edit began, not what the user has typed
			// since.
			CustomRulerEvents cr = new CustomRulerEvents(_ruler.Value);
            this.OnCreateEventClick(this, cr);
		}
        #endregion
        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RulersEditorPopup));
            this.btnOK = new CustomButton();
            this.btnCancel = new CustomButton();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDateTime = new Burners.Widgets.Data.StringInput();
            this.btnValue = new Burners.Widgets.Data.NumericInput();
            this.lineEditor = new LineEditor();
            this.btnCreateEvent = new CustomButton();
            this.groupBox2.SuspendLayout();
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
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.btnDateTime);
            this.groupBox2.Controls.Add(this.btnValue);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnDateTime
            // 
            resources.ApplyResources(this.btnDateTime, "btnDateTime");
            this.btnDateTime.Name = "btnDateTime";
            this.btnDateTime.Regex = "^([2][0]\\d{2}\\/([0]\\d|[1][0-2])\\/([0-2]\\d|[3][0-1]))$|^([2][0]\\d{2}\\/([0]" +
                "\\d|[1][0-2])\\/([0-2]\\d|[3][0-1])\\s([0-1]\\d|[2][0-3])\\:[0-5]\\d\\:[0-5]\\d)$";
            // 
            // btnValue
            // 
            resources.ApplyResources(this.btnValue, "btnValue");
            this.btnValue.Name = "btnValue";
            // 
            // lineEditor
            // 
            resources.ApplyResources(this.lineEditor, "lineEditor");
            this.lineEditor.Line = ((ZedGraph.LineBase)(resources.GetObject("lineEditor.Line")));
            this.lineEditor.Name = "lineEditor";
            // 
            // btnCreateEvent
            // 
            resources.ApplyResources(this.btnCreateEvent, "btnCreateEvent");
            this.btnCreateEvent.Name = "btnCreateEvent";
            this.btnCreateEvent.VisualStyle = ButtonStyle.Action1;
            this.btnCreateEvent.Click += new System.EventHandler(this.btnCreateEvent_Click);
            // 
            // RulersEditorPopup
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.btnCreateEvent);
            this.Controls.Add(this.lineEditor);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "RulersEditorPopup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
	/// <summary>
	/// handler to subscribe create event clicks.
	/// </summary>
	public delegate void CreateEventHandler(object sender, CustomRulerEvents e);

	/// <summary>
	/// custom ruler events arguments  
	/// </summary>
	public class CustomRulerEvents : EventArgs
	{
		/// <summary>
		/// Stays at -1 when the parameterless constructor is used.
		/// </summary>
		private double _selectedValue = -1;
		public CustomRulerEvents()
		{
            // no init. values
		}

		public CustomRulerEvents(double selectedValue)
		{
			this._selectedValue = selectedValue;
		}

		public double SelectedValue
		{
			get
			{
				return _selectedValue;
			}
		}
	}
}
