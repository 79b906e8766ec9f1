namespace Burners.Widgets.Data {
	/// <summary>
	/// The input counterpart of ObjectStringAdapterDisplay: nothing creates it; ScreenManager.SetInputsVisualStyle
	/// sets its VisualStyle with the other inputs'.
	/// </summary>
	public class ObjectStringAdapterInput {
		public static WidgetStyle VisualStyle { get; set; }
	}
}
