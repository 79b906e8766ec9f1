namespace Burners.Widgets.Data {
	using System;
	using System.Threading;
	using System.ComponentModel;

	/// <summary>
	/// Invisible holder of a data-source value: a component that a form binds like a display to
	/// read a value it does not show. ValueChanged is posted to the thread that built the holder.
	/// </summary>
	[DefaultEvent("ValueChanged"), ToolboxItem(true)]
	public class DataHolder : Component, IDataDisplay {
		private object _value;
		private string _sourcePath = string.Empty;
		private SynchronizationContext _uiCtx;

		public DataHolder() {
			_uiCtx = SynchronizationContext.Current;
		}

		public DataHolder(IContainer container) : this() {
			container.Add(this);
		}

		public event EventHandler ValueChanged;

		[Browsable(false)]
		public object Value {
			get { return _value; }
			set {
				if (Equals(_value, value)) {
					return;
				}
				_value = value;

				EventHandler handler = ValueChanged;
				if (handler != null) {
					if (_uiCtx != null) {
						_uiCtx.Post(delegate { handler(this, EventArgs.Empty); }, this);
					} else {
						handler(this, EventArgs.Empty);
					}
				}
			}
		}

		[DefaultValue("")]
		public string DataSourcePath {
			get { return _sourcePath; }
			set { _sourcePath = value; }
		}
	}
}
