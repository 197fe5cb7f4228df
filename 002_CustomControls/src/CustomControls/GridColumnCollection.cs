/*
 * Column list with helpers for finding neighbouring visible columns. NextVisible and PrevVisible
 * return the starting index when no visible column lies in that direction. FirstVisible and
 * LastVisible start one step outside the list, so they return -1 when every column is hidden.
 */
using System.Windows.Forms;

namespace CustomControls;

/// <summary>
/// Предоставляет функциональность работы с коллекциями, аналогично Windows.Forms
/// </summary>
public class GridColumnCollection : ObservableCollectionEx<GridColumn>
{
	internal int NextVisible(int index)
	{
		for (int i = index + 1; i < Count; i++)
			if (this[i].IsVisible)
				return i;
		return index;
	}

	internal int PrevVisible(int index)
	{
		for (int i = index - 1; i >= 0; i--)
			if (this[i].IsVisible)
				return i;
		return index;
	}

    internal int FirstVisible()
    {
        return NextVisible(-1);
    }

    internal int LastVisible()
    {
        int index = PrevVisible(Count);
        if (index == Count)
            return -1;
        else
            return index;
    }
}
