/*
 * Signature for handlers that preview a value entered through an input control's UI.
 */
namespace Burners.Widgets.Data
{
    public delegate void PreviewInputValueUIEventHandler(IDataInput sender, PreviewInputValueUIEventArgs e);
}
