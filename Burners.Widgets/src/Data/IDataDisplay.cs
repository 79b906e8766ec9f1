/*
 * Contract for controls showing a Value located by DataSourcePath, signalling changes through
 * ValueChanged.
 */
using System.ComponentModel;
using System;
using System.Windows.Forms;

namespace Burners.Widgets.Data
{
    [Designer(typeof(Burners.Widgets.Data.DataDisplayDesigner))]
    public interface IDataDisplay
	{
        event EventHandler ValueChanged;

		object Value { get; set; }
        string DataSourcePath { get; set; }
	}
}
