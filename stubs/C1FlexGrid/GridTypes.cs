// Stand-in for the commercial C1FlexGrid grid control: its enums, event arguments and delegates,
// only those the program uses.
using System;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	/// <summary>
	/// The library's SortColEventArgs also carries the sort order and lets a handler cancel or take
	/// over the sort; this stub carries only the column.
	/// </summary>
	public enum AllowSortingEnum { None, SingleColumn }
	public enum AllowResizingEnum { None }
	public enum AllowDraggingEnum { None }
	public enum KeyActionEnum { None, MoveDown, MoveAcross }
	public enum HighLightEnum { Never, Always, WithFocus }
	public enum FocusRectEnum { None, Light }
	public enum SelectionModeEnum { Default, Row, RowRange }
	// General: the column's alignment applies.
	public enum TextAlignEnum { General, LeftCenter, CenterCenter, RightCenter }
	public enum SortFlags { Ascending, Descending }
	public enum ClearFlags { Content }

	public delegate void RowColEventHandler(object sender, RowColEventArgs e);
	public delegate void RangeEventHandler(object sender, RangeEventArgs e);
	public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);
	public delegate void KeyEditEventHandler(object sender, KeyEditEventArgs e);
	public delegate void KeyPressEditEventHandler(object sender, KeyPressEditEventArgs e);
	public delegate void SortColEventHandler(object sender, SortColEventArgs e);

	public class RowColEventArgs : EventArgs
	{
		public readonly int Row, Col;
		public bool Cancel;
		public RowColEventArgs(int p_nRow, int p_nCol) { Row = p_nRow; Col = p_nCol; }
	}

	public class ValidateEditEventArgs : RowColEventArgs
	{
		public ValidateEditEventArgs(int p_nRow, int p_nCol) : base(p_nRow, p_nCol) { }
	}

	public class RangeEventArgs : EventArgs
	{
		public readonly CellRange OldRange, NewRange;
		public bool Cancel;
		public RangeEventArgs(CellRange p_old, CellRange p_new) { OldRange = p_old; NewRange = p_new; }
	}

	public class KeyEditEventArgs : KeyEventArgs
	{
		public readonly int Row, Col;
		public KeyEditEventArgs(int p_nRow, int p_nCol, Keys p_keyData) : base(p_keyData) { Row = p_nRow; Col = p_nCol; }
	}

	public class KeyPressEditEventArgs : KeyPressEventArgs
	{
		public readonly int Row, Col;
		public KeyPressEditEventArgs(int p_nRow, int p_nCol, char p_chKey) : base(p_chKey) { Row = p_nRow; Col = p_nCol; }
	}

	public class SortColEventArgs : EventArgs
	{
		public readonly int Col;
		public SortColEventArgs(int p_nCol) { Col = p_nCol; }
	}
}
