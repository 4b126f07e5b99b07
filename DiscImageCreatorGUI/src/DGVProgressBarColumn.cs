/*
 * Column whose cells are DGVProgressBarCell: the CellTemplate setter rejects any other cell type,
 * which keeps the casts in Maximum and Minimum valid. Setting either range property updates the
 * template used for new rows, then the cell in this column of every existing row, so all bars
 * share one range.
 */
using System;
using System.Windows.Forms;

namespace DiscImageCreatorGUI
{
	/// <summary>
	/// DataGridView用ProgressBarカラム
	/// </summary>
	public class DGVProgressBarColumn : DataGridViewTextBoxColumn
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DGVProgressBarColumn()
		{
			this.CellTemplate = new DGVProgressBarCell();
		}


		/// <summary>
		/// セルテンプレート
		/// 関連付けされるセルはDGVProgressBarCell型のみ
		/// </summary>
		public override DataGridViewCell CellTemplate
		{
			get
			{
				return base.CellTemplate;
			}
			set
			{
				//DGVProgressBarCell以外が代入されたときは、例外を発生させる
				if (!(value is DGVProgressBarCell))
				{
					throw new InvalidCastException("DGVProgressBarCellオブジェクトを指定して下さい");
				}
				base.CellTemplate = value;
			}
		}


		/// <summary>
		/// プログレスバーの最大値
		/// </summary>
		public int Maximum
		{
			get
			{
                return ((DGVProgressBarCell)this.CellTemplate).Maximum;
			}
			set
			{
                // Returning on an unchanged value avoids walking every row.
                if (this.Maximum == value)
                {
                    return;
                }
                ((DGVProgressBarCell)this.CellTemplate).Maximum = value;
                //'選択中でない行のMaximumも変更する
                if (this.DataGridView != null)
                {
                    int cnt = this.DataGridView.RowCount;
                    for (int i = 0; i < cnt; i++)
                    {
                        // SharedRow fetches the row without unsharing it, so updating the range
                        // does not force each row to get its own cell objects.
                        DataGridViewRow r = this.DataGridView.Rows.SharedRow(i);
                        ((DGVProgressBarCell)r.Cells[this.Index]).Maximum = value;
                    }
                }
			}
		}

		public int Minimum
		{
			get
			{
                return ((DGVProgressBarCell)this.CellTemplate).Minimum;
			}
			set
			{
                // Same order as Maximum: the template first, then every existing row.
                if (this.Minimum == value)
                {
                    return;
                }
                ((DGVProgressBarCell)this.CellTemplate).Minimum = value;
                //'選択中でない行のMinimumも変更する
                if (this.DataGridView != null)
                {
                    int cnt = this.DataGridView.RowCount;
                    for (int i = 0; i < cnt; i++)
                    {
                        DataGridViewRow r = this.DataGridView.Rows.SharedRow(i);
                        ((DGVProgressBarCell)r.Cells[this.Index]).Minimum = value;
                    }
                }
			}
		}
	}
}
