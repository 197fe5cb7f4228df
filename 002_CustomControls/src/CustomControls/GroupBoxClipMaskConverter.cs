/*
 * Multi-value converter that builds a clip geometry from two rectangles: the first rectangle's
 * area, in its own coordinates, with their overlap cut out.
 */
using Avalonia;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Media;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CustomControls
{
	public class GroupBoxClipMaskConverter : IMultiValueConverter
	{
		public static readonly GroupBoxClipMaskConverter Instance = new GroupBoxClipMaskConverter();

		public object Convert(IList<object> values, Type targetType, object parameter, CultureInfo culture)
		{
			if (values != null && values.Count == 2 && values[0] is Rect rect)
			{
				// Both rectangles must be non-default; e.g. rect (10,10,100,50) and (20,5,30,10)
				// overlap at (20,10,30,5), which becomes (10,0,30,5) locally and is excluded.
				if (values[1] is Rect intersectRect && !(rect == default(Rect)) && !(intersectRect == default(Rect)))
				{
					intersectRect = rect.Intersect(intersectRect);
					return new CombinedGeometry(GeometryCombineMode.Exclude, new RectangleGeometry
					{
						Rect = new Rect(rect.Size)
					}, new RectangleGeometry
					{
						Rect = new Rect(intersectRect.Position - rect.Position, intersectRect.Size)
					});
				}
			}
			return new BindingNotification(new ArgumentException("GroupBoxClipMaskConverter expects two non-empty rectangles (type Avalonia.Rect)."), BindingErrorType.Error);
		}
	}
}
