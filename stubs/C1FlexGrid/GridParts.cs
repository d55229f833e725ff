// Stand-in for the commercial C1FlexGrid grid control: rows, columns, cell styles and cell ranges.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
	public class CellStyle
	{
		public readonly string Name;
		// Color.Empty, a null Font and General mean "not set": the row's, the column's or the
		// grid's value shows through.
		public Color BackColor = Color.Empty;
		public Color ForeColor = Color.Empty;
		public Font Font;
		public TextAlignEnum TextAlign = TextAlignEnum.General;
		internal CellStyle(string p_strName) { Name = p_strName; }
	}

	public class CellStyleCollection
	{
		private Dictionary<string, CellStyle> m_styles = new Dictionary<string, CellStyle>();

		public CellStyle this[string p_strName]
		{
			get
			{
				CellStyle style;
				m_styles.TryGetValue(p_strName, out style);
				return style;
			}
		}

		public CellStyle Add(string p_strName)
		{
			CellStyle style = this[p_strName];
			if (style == null)
			{
				style = new CellStyle(p_strName);
				m_styles[p_strName] = style;
			}
			return style;
		}
	}

	public struct CellRange
	{
		public int r1, c1, r2, c2;
		private C1FlexGrid m_grid;

		internal CellRange(C1FlexGrid p_grid, int p_nRow1, int p_nCol1, int p_nRow2, int p_nCol2)
		{
			m_grid = p_grid;
			r1 = p_nRow1; c1 = p_nCol1; r2 = p_nRow2; c2 = p_nCol2;
		}

		// Writes the value to every cell of the range, raising CellChanged for each changed cell.
		public object Data
		{
			set
			{
				for (int r = Math.Min(r1, r2); r <= Math.Max(r1, r2); r++)
				{
					for (int c = Math.Min(c1, c2); c <= Math.Max(c1, c2); c++)
					{
						m_grid.SetData(r, c, value);
					}
				}
			}
		}
	}

	public class Row
	{
		private C1FlexGrid m_grid;
		private int m_nHeight = -1;
		internal object[] m_data;
		internal CellStyle[] m_styles;
		internal CellStyle m_style;

		internal Row(C1FlexGrid p_grid, int p_nCols)
		{
			m_grid = p_grid;
			m_data = new object[p_nCols];
			m_styles = new CellStyle[p_nCols];
		}

		// -1 means the grid's Rows.DefaultSize.
		public int Height
		{
			get { return m_nHeight; }
			set { m_nHeight = value; m_grid.UpdateLayout(); }
		}

		// The row's own style (made on first use), shown under any cell style of the row.
		public CellStyle StyleNew
		{
			get
			{
				if (m_style == null)
				{
					m_style = new CellStyle(null);
				}
				return m_style;
			}
		}

		public void Clear(ClearFlags p_flags)
		{
			m_data = new object[m_data.Length];
			m_grid.Invalidate();
		}

		internal void Resize(int p_nCols)
		{
			Array.Resize(ref m_data, p_nCols);
			Array.Resize(ref m_styles, p_nCols);
		}
	}

	public class Column
	{
		private C1FlexGrid m_grid;
		private int m_nWidth = -1;
		internal string m_strCaption;
		internal bool m_bVisible = true, m_bAllowEditing = true, m_bAllowSorting = true;
		internal TextAlignEnum m_align = TextAlignEnum.General, m_alignFixed = TextAlignEnum.General;
		// Numeric types and null sort by number where both cells parse as numbers; String sorts as text.
		public Type DataType;

		internal Column(C1FlexGrid p_grid) { m_grid = p_grid; }

		// The text of the first fixed row.
		public string Caption
		{
			get { return m_strCaption; }
			set
			{
				m_strCaption = value;
				if ((m_grid.Rows.Fixed > 0) && (m_grid.Rows.Count > 0))
				{
					m_grid.Rows[0].m_data[m_grid.Cols.IndexOf(this)] = value;
					m_grid.Invalidate();
				}
			}
		}

		// -1 means the grid's default width; 0 hides the column.
		public int Width
		{
			get { return m_nWidth; }
			set { m_nWidth = value; m_grid.UpdateLayout(); }
		}
	}

	public class RowCollection
	{
		private C1FlexGrid m_grid;
		private int m_nFixed = 1, m_nDefaultSize;
		internal List<Row> m_list = new List<Row>();

		internal RowCollection(C1FlexGrid p_grid, int p_nDefaultSize)
		{
			m_grid = p_grid;
			m_nDefaultSize = p_nDefaultSize;
		}

		public Row this[int p_nIndex] { get { return m_list[p_nIndex]; } }

		public int Count
		{
			get { return m_list.Count; }
			set
			{
				while (m_list.Count < value)
				{
					m_list.Add(new Row(m_grid, m_grid.Cols.Count));
				}
				if (value < m_list.Count)
				{
					m_list.RemoveRange(value, m_list.Count - value);
				}
				m_grid.UpdateLayout();
			}
		}

		// Fixed rows are the header rows at the top: counted in Count and indexes, never scrolled,
		// selected or edited.
		public int Fixed
		{
			get { return m_nFixed; }
			set { m_nFixed = value; m_grid.UpdateLayout(); }
		}

		public int DefaultSize
		{
			get { return m_nDefaultSize; }
			set { m_nDefaultSize = value; m_grid.UpdateLayout(); }
		}

		public Row Add()
		{
			Count = Count + 1;
			return m_list[m_list.Count - 1];
		}

		public void RemoveRange(int p_nIndex, int p_nCount)
		{
			m_list.RemoveRange(p_nIndex, p_nCount);
			m_grid.UpdateLayout();
		}

		internal int HeightOf(int p_nRow)
		{
			int nHeight = m_list[p_nRow].Height;
			return (nHeight < 0) ? m_nDefaultSize : nHeight;
		}
	}

	public class ColumnCollection
	{
		private C1FlexGrid m_grid;
		private int m_nFixed = 1;
		private List<Column> m_list = new List<Column>();
		internal int m_nDefaultSize = 75;

		internal ColumnCollection(C1FlexGrid p_grid) { m_grid = p_grid; }

		public Column this[int p_nIndex] { get { return m_list[p_nIndex]; } }

		public int Count
		{
			get { return m_list.Count; }
			set
			{
				while (m_list.Count < value)
				{
					m_list.Add(new Column(m_grid));
				}
				if (value < m_list.Count)
				{
					m_list.RemoveRange(value, m_list.Count - value);
				}
				foreach (Row row in m_grid.Rows.m_list)
				{
					row.Resize(value);
				}
				m_grid.UpdateLayout();
			}
		}

		public int Fixed
		{
			get { return m_nFixed; }
			set { m_nFixed = value; m_grid.UpdateLayout(); }
		}

		public void Remove(int p_nIndex)
		{
			m_list.RemoveAt(p_nIndex);
			foreach (Row row in m_grid.Rows.m_list)
			{
				List<object> data = new List<object>(row.m_data);
				List<CellStyle> styles = new List<CellStyle>(row.m_styles);
				data.RemoveAt(p_nIndex);
				styles.RemoveAt(p_nIndex);
				row.m_data = data.ToArray();
				row.m_styles = styles.ToArray();
			}
			m_grid.UpdateLayout();
		}

		internal int IndexOf(Column p_col) { return m_list.IndexOf(p_col); }

		// Hidden columns are 0 wide.
		internal int WidthOf(int p_nCol)
		{
			Column col = m_list[p_nCol];
			if (!col.m_bVisible)
			{
				return 0;
			}
			return (col.Width < 0) ? m_nDefaultSize : col.Width;
		}
	}
}
