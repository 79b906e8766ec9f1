namespace Burners.Widgets.Data {
	using System;
	using System.Threading;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// Check box bound to a boolean data-source value. A click by the user raises
	/// PreviewInputValueUI with the new state, applies it and raises ValueChangedUI; values set
	/// through Value raise ValueChanged instead.
	/// </summary>
	[Designer(typeof(DataDisplayDesigner)), DefaultEvent("ValueChangedUI")]
	public class CheckBoxDisplay : CustomCheckBox, IDataInput {
		private string _sourcePath = string.Empty;
		private bool _manualInputUI;
		private bool _hasChange;
		private SynchronizationContext _uiCtx;

		public CheckBoxDisplay() {
			// The state changes only through OnClick or Value, so every change is reported once.
			AutoCheck = false;
			_uiCtx = SynchronizationContext.Current;
		}

		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
			if (_manualInputUI) {
				return;
			}

			bool newValue = !Checked;
			if (PreviewInputValueUI != null) {
				PreviewInputValueUI(this, new PreviewInputValueUIEventArgs(newValue));
			}
			Checked = newValue;
			if (ValueChangedUI != null) {
				ValueChangedUI(this, EventArgs.Empty);
			}
		}

		#region >> IDataDisplay, IDataInput <<
		public event EventHandler ValueChanged;
		public event EventHandler ValueChangedUI;
		public event PreviewInputValueUIEventHandler PreviewInputValueUI;

		[Browsable(false)]
		public object Value {
			get { return Checked; }
			set {
				// Only booleans (or their text) set the state; anything else is ignored.
				bool state;
				if (value is bool) {
					state = (bool)value;
				} else if (value == null || !bool.TryParse(value.ToString(), out state)) {
					return;
				}
				if (state == Checked) {
					return;
				}
				Checked = state;

				if (ValueChanged != null) {
					try {
						_uiCtx.Post(delegate { ValueChanged(this, EventArgs.Empty); }, this);
					}
					catch (Exception) { /* no-op */ }
				}
			}
		}

		[DefaultValue("")]
		public string DataSourcePath {
			get { return _sourcePath; }
			set { _sourcePath = value; }
		}

		[DefaultValue(false)]
		public bool ManualInputUI {
			get { return _manualInputUI; }
			set { _manualInputUI = value; }
		}

		[DefaultValue(false)]
		public bool HasChange {
			get { return _hasChange; }
			set {
				_hasChange = value;
				Invalidate();
			}
		}
		#endregion
	}
}
