/*
 * Draws a DataGridView cell as a segmented progress bar with a status label to its right. Paint
 * splits the cell value, a string such as "45;Wait", into a position and a status. It clamps the
 * position to Minimum..Maximum and turns it into a fraction that sets both the bar length and the
 * percentage text. The status picks the bar colour and, unless it is "Wait" with nonzero progress,
 * is shown instead of the percentage.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DiscImageCreatorGUI
{
	/// <summary>
	/// DataGridView用ProgressBarセル
	/// </summary>
	public class DGVProgressBarCell : DataGridViewTextBoxCell
	{
		#region プロパティ関連
		/// <summary>
		/// Range used for clamping and for the fraction in Paint; the constructor sets 0 to 100.
		/// </summary>
		private int maximumValue;
		private int minimumValue;
		public DGVProgressBarCell()
		{
			//わかりやすくするため、初期値を明示的に代入する
			this.maximumValue = 100;
			this.minimumValue = 0;
		}
		//'最大値
		public int Maximum
		{
			set
			{
				this.maximumValue = value;
			}
			get
			{
				return this.maximumValue;
			}
		}
		//'最小値
		public int Minimum
		{
			set
			{
				this.minimumValue = value;
			}
			get
			{
				return this.minimumValue;
			}
		}

		/// <summary>
		/// int型であることを示す;
		/// </summary>
		public override Type ValueType
		{
			get
			{
				return typeof(System.Int32);
			}
		}

		/// <summary>
		/// 新しい行に関連付けられた既定値を取得する。
		/// </summary>
		public override object DefaultNewRowValue
		{
			get
			{
				return 0;
			}
		}
		#endregion


		#region Method
		/// <summary>
		/// セルのコピーを作成する
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// base.Clone builds a new cell of this type but does not know these two fields, so
			// without this copy a cloned cell would fall back to the constructor's 0 to 100.
			DGVProgressBarCell tbl = (DGVProgressBarCell)base.Clone();
			//'最大値、最小値をコピー
			tbl.Maximum = Maximum;
			tbl.Minimum = Minimum;
			return tbl;
		}
		#endregion Method
		#region Paint



		/// <summary>
		///  指定された部分を使用してセルを再描画する。
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="clipBounds"></param>
		/// <param name="cellBounds"></param>
		/// <param name="rowIndex"></param>
		/// <param name="cellState"></param>
		/// <param name="value"></param>
		/// <param name="formattedValue"></param>
		/// <param name="errorText"></param>
		/// <param name="cellStyle"></param>
		/// <param name="advancedBorderStyle"></param>
		/// <param name="paintParts"></param>
		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			//変化率
            //計算式 = (値 - minimumValue) / (maximumValue - minimumValue)

            int w = 0;
            string[] tmp = new string[2];
            // The value is read as a string "position;status"; tmp[0] must parse as an integer and
            // tmp[1] is read later for the colour and label, so both parts must be present.
            string sVal = (string)value;


            tmp = sVal.Split(';');
            w = Int32.Parse(tmp[0]);

			//'最大値、最小値でクリッピング
			if (w < minimumValue)
			{
				w = minimumValue;
			}
			if (w > maximumValue)
			{
				w = maximumValue;
			}
            
            // Fraction of the range, 0.0 to 1.0 after clamping; with Minimum 0 and Maximum 200, a
            // position of 50 gives 0.25. Maximum must differ from Minimum or the divisor is zero.
            double per = (double)(w - this.minimumValue) / (double)(this.maximumValue - this.minimumValue);
            
			#region ProgressBar描画
			//セルの境界線を描画する
			if ((paintParts & System.Windows.Forms.DataGridViewPaintParts.Border) == System.Windows.Forms.DataGridViewPaintParts.Border)
			{
				this.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
			}


			//境界線を含まないセルの領域を取得する
			Rectangle borderWidth = BorderWidths(advancedBorderStyle);
			Rectangle valueBounds = new Rectangle(
				cellBounds.Left + borderWidth.Left,
				cellBounds.Top + borderWidth.Top,
				cellBounds.Width - borderWidth.Width,
				cellBounds.Height - borderWidth.Height);

			//選択しているかどうか
			bool cellSelected = ((cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected);
			//セルを描画するブラシ
			Color backColor;
			if (cellSelected &&
				((paintParts & System.Windows.Forms.DataGridViewPaintParts.SelectionBackground) == System.Windows.Forms.DataGridViewPaintParts.SelectionBackground))
			{
				backColor = cellStyle.SelectionBackColor;
			}
			else
			{
				backColor = cellStyle.BackColor;
			}
			//セルを描画する
			if ((paintParts & System.Windows.Forms.DataGridViewPaintParts.Background) == System.Windows.Forms.DataGridViewPaintParts.Background)
			{
				using (SolidBrush backBrush = new SolidBrush(backColor))
				{
					graphics.FillRectangle(backBrush, valueBounds);
				}
			}

			// Shrinks the area by the style padding and reserves 50 pixels on the right for the
			// status text drawn near the end of Paint.
			valueBounds.Offset(cellStyle.Padding.Right, cellStyle.Padding.Top);
			valueBounds.Width -= cellStyle.Padding.Horizontal;
			valueBounds.Width -= 50;//検証データ欄用
			valueBounds.Height -= cellStyle.Padding.Vertical;

			//プログレスバーを描画する
			if ((paintParts & System.Windows.Forms.DataGridViewPaintParts.ContentForeground) == System.Windows.Forms.DataGridViewPaintParts.ContentForeground)
			{
				//プログレスバーの枠を描画
                graphics.FillRectangle(Brushes.White, valueBounds);
                graphics.DrawRectangle(Pens.Black, valueBounds);

				//プログレスバーの中を塗りつぶす
				Rectangle barBounds = new Rectangle(
					valueBounds.Left + 2,
					valueBounds.Top + 2,
					valueBounds.Width - 3,
					valueBounds.Height - 3);



                // Rounded percent decides the colour: exactly 0 or 100 draws gray whatever the
                // status, otherwise "Error" draws red and anything else green.
                int finishPer = (int)Math.Round(per * 100);

                Brush pBarBrush;
                if((finishPer == 0) ||
                    (finishPer == 100))
                {
                    pBarBrush = Brushes.Gray;
                }
                else if (tmp[1] == "Error")
                {
                    pBarBrush = Brushes.Red;
                }
                else
                {
                    pBarBrush = Brushes.Green;
                }

                int width = (int)Math.Round((double)barBounds.Width * per);
                Rectangle re = barBounds;

                // The fill is drawn as 10 pixel blocks every 12 pixels, leaving 2 pixel gaps, and
                // the last block takes what is under 10. Example: width 45 gives full blocks at 0,
                // 12 and 24, leaving 45-36=9, so a 9 pixel block at 36.
                while(true)
                {
                    re.Width = 10;
                    if (width < 10)
                    {
                        re.Width = width;
                        graphics.FillRectangle(pBarBrush, re);
                        break;
                    }
                    graphics.FillRectangle(pBarBrush, re);
                    re.Offset(12, 0);

                    width -= 12;
                    if(width < 0)
                    {
                        width = 0;
                    }
                }
			}
			#endregion


			#region Focus描画

			Point currentCell = this.DataGridView.CurrentCellAddress;
			if (currentCell.X == this.ColumnIndex &&
				currentCell.Y == this.RowIndex &&
				((paintParts & System.Windows.Forms.DataGridViewPaintParts.Focus) == System.Windows.Forms.DataGridViewPaintParts.Focus) &&
				this.DataGridView.Focused)
			{
				Rectangle focusBounds = valueBounds;
				focusBounds.Inflate(-3, -3);
				ControlPaint.DrawFocusRectangle(graphics, focusBounds);
			}
			#endregion Focus描画

			#region 検証データ描画
			if ((paintParts & System.Windows.Forms.DataGridViewPaintParts.ContentForeground) == System.Windows.Forms.DataGridViewPaintParts.ContentForeground)
			{
                //'検証データ表示
                int tot = 0;
                
                tot = (int)Math.Round(per * 100);
                string str;
                // Shows the percentage only while the status is "Wait" and progress rounds above
                // 0; any other status, or "Wait" at 0, is shown as its raw text.
                if (tmp[1] == "Wait" && tot != 0)
                {
                    str = string.Format("{0}%", tot);
                }
                else
                {
                    str = tmp[1];
                }

                TextFormatFlags fr = TextFormatFlags.Right | TextFormatFlags.VerticalCenter;

                Color colorProm = cellStyle.ForeColor;

                // Widening by 48 on each side moves the right edge 48 pixels into the 50 pixel
                // strip reserved above, so right-aligned text ends 2 pixels short of the padded
                // edge.
                valueBounds.Inflate(48, -2);
                TextRenderer.DrawText(graphics, str, cellStyle.Font,
                    valueBounds, colorProm, fr);
            }
			#endregion

			#region Error描画
			//エラーアイコンを描画
			if ((paintParts & System.Windows.Forms.DataGridViewPaintParts.ErrorIcon) == System.Windows.Forms.DataGridViewPaintParts.ErrorIcon &&
				this.DataGridView.ShowCellErrors && !String.IsNullOrEmpty(errorText))
			{
				// GetErrorIconBounds returns a position relative to the cell, so it is shifted by
				// the cell's origin before painting.
				Rectangle iconBounds = GetErrorIconBounds(graphics, cellStyle, rowIndex);
				iconBounds.Offset(cellBounds.X, cellBounds.Y);
				PaintErrorIcon(graphics, iconBounds, cellBounds, errorText);
			}

			#endregion
		}
		#endregion
	}
}
