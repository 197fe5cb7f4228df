/*
 * Column descriptor for the list view: header text, a width defaulting to 50, and optional
 * templates for the header and for each cell.
 */
using Avalonia;
using Avalonia.Controls.Templates;

namespace CustomControls
{
	public class ListViewColumn : AvaloniaObject
	{
		public static readonly StyledProperty<double> WidthProperty = AvaloniaProperty.Register<ListViewColumn, double>("Width", 50.0);
		public static readonly StyledProperty<string> TextProperty = AvaloniaProperty.Register<ListViewColumn, string>("Text");

		public double Width
		{
			get
			{
				return GetValue(WidthProperty);
			}
			set
			{
				SetValue(WidthProperty, value);
			}
		}

		public string Text
		{
			get
			{
				return GetValue(TextProperty);
			}
			set
			{
				SetValue(TextProperty, value);
			}
		}

		public IDataTemplate HeaderTemplate { get; set; }

		public IDataTemplate CellTemplate { get; set; }

        /// <summary>
        /// Lets the column itself serve as header content when no HeaderTemplate is set; returns
        /// null while Text is unset.
        /// </summary>
        public override string ToString()
        {
			return Text;
        }
    }
}
