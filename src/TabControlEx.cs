using System;
using System.Drawing;
using System.Windows.Forms;

namespace SELNEFEN
{
	/// <summary>
	/// 閉じるマーク付きタブコントロール(マークのクリックでTabCloseButtonClickを発生、ページの削除は呼出し元)
	/// </summary>
	public class TabControlEx : TabControl
	{
		public delegate void TabEventHandler( object sender, TabEventArgs e );
		public event TabEventHandler TabCloseButtonClick;

		private const int D_MARK_WIDTH = 14;	// 閉じるマークの幅

		public TabControlEx()
		{
			this.DrawMode = TabDrawMode.OwnerDrawFixed;
			this.Padding = new Point( 12 + D_MARK_WIDTH / 2, 3 );
		}

		/// <summary>閉じるマークの範囲</summary>
		private Rectangle GetMarkRect( int p_nIndex )
		{
			Rectangle rect = GetTabRect( p_nIndex );
			return new Rectangle( rect.Right - D_MARK_WIDTH - 2, rect.Top + ( rect.Height - D_MARK_WIDTH ) / 2, D_MARK_WIDTH, D_MARK_WIDTH );
		}

		protected override void OnDrawItem( DrawItemEventArgs e )
		{
			Rectangle rect = GetTabRect( e.Index );
			rect.Width -= D_MARK_WIDTH;
			TextFormatFlags flg = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
			TextRenderer.DrawText( e.Graphics, TabPages[e.Index].Text, Font, rect, SystemColors.ControlText, flg );
			TextRenderer.DrawText( e.Graphics, "×", Font, GetMarkRect( e.Index ), SystemColors.ControlText, flg );
			base.OnDrawItem( e );
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			for( int i = 0; i < TabCount; i++ ) {
				if( GetMarkRect( i ).Contains( e.Location ) ) {
					if( TabCloseButtonClick != null ) {
						TabCloseButtonClick( this, new TabEventArgs( i ) );
					}
					break;
				}
			}
			base.OnMouseUp( e );
		}
	}

	/// <summary>
	/// タブのイベント情報
	/// </summary>
	public class TabEventArgs : EventArgs
	{
		public int nIndex;	// タブのインデックス

		public TabEventArgs( int p_nIndex )
		{
			nIndex = p_nIndex;
		}
	}
}
