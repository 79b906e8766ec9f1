/*
 * Page layout panel event whose handler returns a boolean answer to the raiser.
 */
using System;

namespace Burners.UI.Compounds.ProfileAnalysis
{
    public delegate bool PageLayoutPanelEventHandler(object sender, EventArgs e);
}
