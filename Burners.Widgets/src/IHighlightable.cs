/*
 * Internal contract for controls with an on/off highlight state that announce changes through
 * HighlightChanged.
 */
using System.ComponentModel;
using System;
using System.Windows.Forms;

namespace Burners.Widgets
{
    [Designer(typeof(Burners.Widgets.Data.DataDisplayDesigner))]
    internal interface IHighlightable
    {
        event EventHandler HighlightChanged;
        
        bool Highlight { get; set; }
    }
}
