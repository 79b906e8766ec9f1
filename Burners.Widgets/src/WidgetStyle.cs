/*
 * Three widget style variants to choose from: dark, half and light.
 */
using System;

namespace Burners.Widgets {
    public enum WidgetStyle { Dark, Half, Light }
}
