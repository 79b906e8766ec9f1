namespace Burners.Widgets.Data {
	using System.Collections;
	using System.Windows.Forms.Design;

	/// <summary>
	/// Designer of the data widgets. A data widget shows what its DataSourcePath brings at run
	/// time, so the designer hides the design-time properties that the value overrides.
	/// </summary>
	public class DataDisplayDesigner : ControlDesigner {
		protected override void PostFilterProperties(IDictionary properties) {
			properties.Remove("BackgroundImage");
			properties.Remove("BackgroundImageLayout");
			properties.Remove("ImeMode");
			base.PostFilterProperties(properties);
		}
	}
}
