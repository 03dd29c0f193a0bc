/*
 * Provides a ListViewItem comparer that orders rows by the text of one column, read as a string,
 * integer or date, in ascending or descending order. An optional per-column mode array overrides
 * the single mode for whichever column is being sorted.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace bririmex
{
	class ListViewSort
	{
		/// <summary>
		/// ListViewItem 用 IComparer 実装クラス
		/// </summary>
		public class ListViewItemComparer : IComparer
		{
			// ソート列番号
			private int _column;

			// ソート順序
			private SortOrder _order;

			// 比較モード
			private ComparerMode _mode;

			// 比較モード（指定列ごと）
			private ComparerMode[] _columnModes;

			// ソート列プロパティ
			public int Column { get { return _column; }
				set
				{
					// Assigning the column already in use flips between Ascending and Descending,
					// so assigning the same column repeatedly toggles the order. None stays None,
					// and a new column keeps the current order.
					if (_column == value)
					{
						if (_order == SortOrder.Ascending)
							_order = SortOrder.Descending;
						else if (_order == SortOrder.Descending)
							_order = SortOrder.Ascending;
					}
					_column = value;
				}
			}

			// ソート順序ソロパティ
			public SortOrder Order { get { return _order; } set { _order = value; } }

			// 比較モードプロパティ
			public ComparerMode Mode { get { return _mode; } set { _mode = value; } }

			// 列ごとの比較モードプロパティ
			public ComparerMode[] ColumnModes { set { _columnModes = value; } }

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="col">比較対象列番号</param>
			/// <param name="ord">ソート順序</param>
			/// <param name="cmod">比較モード</param>
			public ListViewItemComparer(int col, SortOrder ord, ComparerMode cmod)
			{
				_column = col;
				_order = ord;
				_mode = cmod;
			}
			public ListViewItemComparer()
			{
				_column = 0;
				_order = SortOrder.Ascending;
				_mode = ComparerMode.String;
			}

			// IComparer 実装メソッド
			public int Compare(object x, object y)
			{
				// When ColumnModes covers the column, Compare writes that mode into _mode. The
				// choice persists for later calls and is what the Mode getter then reports.
				int ret = 0;
				ListViewItem itemx = (ListViewItem)x;
				ListViewItem itemy = (ListViewItem)y;

				// 指定列ごとの比較モードが設定されていたら、
				// 列ごとの比較モードを保持
				if (_columnModes != null && _columnModes.Length > _column)
					_mode = _columnModes[_column];

				// 比較モードで比較
				switch (_mode)
				{
					case ComparerMode.Integer:
						// Integer and DateTime modes parse each cell, so text that does not parse
						// throws, as does a column index beyond an item's SubItems.
						ret = int.Parse(itemx.SubItems[_column].Text).CompareTo(int.Parse(itemy.SubItems[_column].Text));
						break;
					case ComparerMode.DateTime:
						ret = DateTime.Compare(DateTime.Parse(itemx.SubItems[_column].Text), DateTime.Parse(itemy.SubItems[_column].Text));
						break;
					default:
						// String mode and any other mode use string.Compare, which is
						// culture-sensitive.
						ret = string.Compare(itemx.SubItems[_column].Text, itemy.SubItems[_column].Text);
						break;
				}

				// 昇順？
				if (_order == SortOrder.Ascending){}
				// 降順？
				else if (_order == SortOrder.Descending) ret = -ret;
				// 順序指定なし
				else if (_order == SortOrder.None) ret = 0; // 常に同位

				return ret;
			}

			public enum ComparerMode
			{
				String,
				Integer,
				DateTime
			}
		}

	}
}
