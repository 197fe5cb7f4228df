/*
 * A CalendarDatePicker with no added members, hidden from the designer.
 */
using System.ComponentModel;

namespace CustomControls
{
    [DesignTimeVisible(false)]
    public class DatePicker : Avalonia.Controls.CalendarDatePicker
    {
        
    }
}
