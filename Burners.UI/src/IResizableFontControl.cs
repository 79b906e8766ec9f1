/*
 * Contract for controls that rescale their fonts by separate width and height factors.
 */
using System.Drawing;

namespace Burners.UI
{
    public interface IResizableFontControl
    {
        void ResizeFont(SizeF scaleFactor);
    }
}
