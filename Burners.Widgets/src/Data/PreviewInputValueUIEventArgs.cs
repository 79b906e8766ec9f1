/*
 * Event data that carries one input value, set at construction and read-only afterwards.
 */
using System;


namespace Burners.Widgets.Data
{
	public class PreviewInputValueUIEventArgs : EventArgs
	{
        private object _value;
        public object Value
        {
            get { return _value; }
        }
        #region Конструкторы
            #region Стандартный конструктор
            public PreviewInputValueUIEventArgs(object value)
		{
            _value = value;
		}
        #endregion
        #endregion
	}
}
