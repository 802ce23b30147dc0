/*
 * 대역(stand-in): 상용 컨트롤 C1.Win.C1FlexGrid.C1FlexGrid 는 어느 레지스트리에도 없어, RequestSch 와
 * 그 디자이너 코드가 쓰는 멤버만 WinForms 의 DataGridView 위에 옮긴 것이다.
 * 행 0 은 머리글 행(열 제목)이고, 행 1 부터가 데이터 행이다.
 * ColumnInfo 는 "제목:너비|제목:너비|..." 형식의 열 정의, StyleInfo 는 보관만 하는 스타일 문자열이다.
 */
using System;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	/// <summary>
	/// Only three modes exist in this stub, and Default selects one cell at a time like Cell.
	/// C1FlexGrid's Default mode also lets the user select ranges of cells.
	/// </summary>
	public enum SelectionModeEnum
	{
		Default,
		Cell,
		Row
	}

	public class C1FlexGrid : DataGridView
	{
		private RowCollection rows;
		private string strStyleInfo = "";

		public C1FlexGrid()
		{
			rows = new RowCollection(this);
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			RowHeadersVisible = false;
			MultiSelect = false;
		}

		public bool AllowEditing
		{
			get { return !ReadOnly; }
			set { ReadOnly = !value; }
		}

		/// <summary>
		/// 열 정의 "제목:너비|제목:너비|..."
		/// </summary>
		public string ColumnInfo
		{
			get
			{
				string[] cols = new string[Columns.Count];
				for (int i = 0; i < Columns.Count; i++) cols[i] = Columns[i].HeaderText + ":" + Columns[i].Width;
				return string.Join("|", cols);
			}
			set
			{
				Columns.Clear();
				foreach (string col in value.Split('|'))
				{
					string[] part = col.Split(':');
					int i = Columns.Add("C" + Columns.Count, part[0]);
					if (part.Length > 1) Columns[i].Width = Convert.ToInt32(part[1]);
					Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
				}
				rows.Apply();
			}
		}

		public string StyleInfo
		{
			get { return strStyleInfo; }
			set { strStyleInfo = value; }
		}

		public new RowCollection Rows
		{
			get { return rows; }
		}

		public new SelectionModeEnum SelectionMode
		{
			get { return base.SelectionMode == DataGridViewSelectionMode.FullRowSelect ? SelectionModeEnum.Row : SelectionModeEnum.Cell; }
			set { base.SelectionMode = value == SelectionModeEnum.Row ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect; }
		}

		/// <summary>
		/// 현재 행 (머리글 행이 0)
		/// </summary>
		public int Row
		{
			get { return CurrentCell == null ? -1 : CurrentCell.RowIndex + 1; }
		}

		public void SetData(int row, int col, object value)
		{
			if (row == 0) Columns[col].HeaderText = Convert.ToString(value);
			else base.Rows[row - 1].Cells[col].Value = value;
		}

		public object GetData(int row, int col)
		{
			if (row == 0) return Columns[col].HeaderText;
			return base.Rows[row - 1].Cells[col].Value;
		}

		public void Select(int row, int col)
		{
			CurrentCell = base.Rows[row - 1].Cells[col];
			base.Rows[row - 1].Selected = true;
		}

		internal void SetRowCount(int count)
		{
			// While the grid has no columns, the row count is not applied here. C1FlexGrid keeps
			// its row count even without columns. The ColumnInfo setter calls Apply again once
			// columns exist.
			if (Columns.Count > 0) RowCount = Math.Max(count - 1, 0);
		}

		/// <summary>
		/// 행 수(머리글 행 포함)와 행 높이
		/// </summary>
		public class RowCollection
		{
			private C1FlexGrid grid;
			private int intCount = 1;
			private int intDefaultSize = 22;
			private int intMinSize = 0;
			private int intMaxSize = 0;

			internal RowCollection(C1FlexGrid grid)
			{
				this.grid = grid;
			}

			public int Count
			{
				get { return intCount; }
				set { intCount = value; Apply(); }
			}

			public int DefaultSize
			{
				get { return intDefaultSize; }
				set { intDefaultSize = value; Apply(); }
			}

			public int MinSize
			{
				get { return intMinSize; }
				set { intMinSize = value; Apply(); }
			}

			public int MaxSize
			{
				get { return intMaxSize; }
				set { intMaxSize = value; Apply(); }
			}

			internal void Apply()
			{
				int height = Math.Max(intDefaultSize, intMinSize);
				if (intMaxSize > 0) height = Math.Min(height, intMaxSize);
				grid.RowTemplate.Height = height;
				grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
				grid.ColumnHeadersHeight = height;
				grid.SetRowCount(intCount);
				foreach (DataGridViewRow row in ((DataGridView)grid).Rows) row.Height = height;
			}
		}
	}
}
