using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Burners.UI.Compounds.Infrastructure
{
    partial class RotatorButton
    {
        /// <summary>
        /// This event is fired, when changing the selected index.
        /// </summary>
        public event System.EventHandler SelectedIndexChanged;

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The text elements.
        /// 
        /// Auto-updates SelectedElementIndex property when set.
        /// </summary>
        public System.Collections.Generic.List<string> TextElements
        {
            get { return _textElements; }
            set
            {
                // update UI
                if (_textElements != value)
                {
                    _textElements = value;
                    if (_textElements != null && _textElements.Count > 0)
                    {
                        SelectedElementIndex = 0;
                    }
                    else
                    {
                        SelectedElementIndex = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Contains the index of the selected text element.
        /// 
        /// If the index is invalid (out of bound) the return value is -1.
        /// </summary>
        public int SelectedElementIndex
        {
            get
            {
                return _idx;
            }

            set
            {
                // update only if the value has changed
                if (_idx != value)
                {
                    _idx = value;
                    // fire event if anyone is listening
                    if (SelectedIndexChanged != null)
                    {
                        SelectedIndexChanged(this, EventArgs.Empty);
                    }
                    // repaint this control
                    // (because the previous index is silver and the new index is black)
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Holds the value of the inactive element index.
        /// </summary>
        public int InactiveElementIndex { get; set; }

        private int _idx = -1;
        private System.Collections.Generic.List<string> _textElements = new System.Collections.Generic.List<string>();

        #endregion
    }
}
