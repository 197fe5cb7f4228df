/*
 * Makes Avalonia's Menu available as MenuStrip, adding no behaviour and marked not visible at
 * design time.
 */
using System.ComponentModel;
using Avalonia.Controls;

namespace CustomControls
{
    [DesignTimeVisible(false)]
    public class MenuStrip : Menu
    {
        public MenuStrip()
        {
        }
    }
}
