using System;
using System.Windows.Forms;

namespace Burners.UI
{
    /// <summary>
    /// The View is responsible to hold a Composite's view components.
    /// </summary>
    public interface IView
    {

        void BindData();
        bool Active { get; set; }
        TimeSpan IdleTime { get; }
        void Unload();

    }
}
