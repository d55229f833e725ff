/*
 * Edits a command program in one or more C1FlexGrid tables, one per tab, and keeps each table in
 * step with the Common.ProgramInfo object held in that grid's Tag. Rows are filled in bulk by
 * SetPrgData or SetSubData while PrgDataSwap is true, which stops flgdProg_CellChanged from
 * copying cells back. Single cell edits go the other way: keystroke filtering, then ValidateEdit
 * normalising and range-filling, then CellChanged writing the text into the matching CommandData.
 * With sub-routine division on, DivideMethod moves each SR…SRET block of m_ProgramInfo into its
 * own tab, and UnionMethod joins every tab back into one list. Row-count limits are checked
 * against the sum over all tabs, and closing the form runs CheckProgram and saves through the
 * parent FrmMain.
 */
namespace SELNEFEN
{
  using C1.Win.C1FlexGrid;
  using System;
  using System.Collections;
  using System.ComponentModel;
  using System.Drawing;
  using System.IO;
  using System.Text;
  using System.Windows.Forms;
  #region --- ソース説明 ---
  /// <summary>
  /// プログラム表示クラス
  /// 作 成 日 ： 2007.04.11
  /// </summary>
  #endregion
  public class FrmProgram : Form
  {
    #region ***** フォームコントロール *****
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtProgramTitle;
    /// <summary>
    /// Main tab's grid. Its Tag holds the ProgramInfo it shows, and the handlers in this class read
    /// that Tag to find the data behind a row.
    /// </summary>
    public C1.Win.C1FlexGrid.C1FlexGrid flgdProg;
    /// <summary>
    /// Read-only list of check errors, one row per error detail. It is shown or hidden by
    /// ChangeErrDisp.
    /// </summary>
    private C1.Win.C1FlexGrid.C1FlexGrid flgdPrgErr;
    private System.Windows.Forms.Button btnErrClose;
    /// <summary>
    /// Shared right-click menu. Handlers address its items by index in the order Copy, Paste,
    /// Insert, Delete, so reordering them breaks flgdProg_MouseDown.
    /// </summary>
    private System.Windows.Forms.ContextMenuStrip ctxPrgEditMenu;
    private System.Windows.Forms.ToolStripMenuItem mnuCopy;
    private System.Windows.Forms.ToolStripMenuItem mnuInsert;
    private System.Windows.Forms.ToolStripMenuItem mnuDelete;
    private System.Windows.Forms.ToolStripMenuItem mnuPaste;
    private System.Windows.Forms.Button btnAdd;
    /// <summary>
    /// Number used for the next sub-routine tab. It is limited to 1–999 and only visible while
    /// chkSrDivide is checked.
    /// </summary>
    private System.Windows.Forms.NumericUpDown numSrNo;
    private System.Windows.Forms.Label lblSrNo;
    /// <summary>
    /// Holds the Main tab first and one page per sub-routine after it. Tab index 0 is treated as
    /// Main and can never be closed.
    /// </summary>
    private TabControlEx TabControl;
    private System.Windows.Forms.TabPage tabMain;
    private System.Windows.Forms.CheckBox chkSrDivide;
    /// <summary>
    /// 必要なデザイナ変数
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region --- コンストラクタ ---
    /// <summary>
    /// プログラム入力コンストラクタ
    /// </summary>
    /// <param name="p_Main">親フォーム</param>
    public FrmProgram(FrmMain p_Main)
    {
      InitializeComponent();
      // The parent is stored only after InitializeComponent. Every handler that touches menus,
      // toolbars, saving or checking goes through it.
      m_pParent = p_Main;
    }
    #endregion

    #region ***** デザイナ生成コード *****
    /// <summary>
    /// 使用中のリソースをすべてクリーンアップ
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// コントロール初期化
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProgram));
      this.label1 = new System.Windows.Forms.Label();
      this.txtProgramTitle = new System.Windows.Forms.TextBox();
      this.flgdPrgErr = new C1.Win.C1FlexGrid.C1FlexGrid();
      this.btnErrClose = new System.Windows.Forms.Button();
      this.ctxPrgEditMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuInsert = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.btnAdd = new System.Windows.Forms.Button();
      this.numSrNo = new System.Windows.Forms.NumericUpDown();
      this.lblSrNo = new System.Windows.Forms.Label();
      this.TabControl = new TabControlEx();
      this.tabMain = new System.Windows.Forms.TabPage();
      this.flgdProg = new C1.Win.C1FlexGrid.C1FlexGrid();
      this.chkSrDivide = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.flgdPrgErr)).BeginInit();
      this.ctxPrgEditMenu.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numSrNo)).BeginInit();
      this.TabControl.SuspendLayout();
      this.tabMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.flgdProg)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(6, 16);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(90, 12);
      this.label1.TabIndex = 0;
      this.label1.Tag = "749";
      this.label1.Text = "プログラムタイトル";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // txtProgramTitle
      // 
      this.txtProgramTitle.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.txtProgramTitle.Location = new System.Drawing.Point(103, 13);
      this.txtProgramTitle.MaxLength = 16;
      this.txtProgramTitle.Name = "txtProgramTitle";
      this.txtProgramTitle.ShortcutsEnabled = false;
      this.txtProgramTitle.Size = new System.Drawing.Size(143, 19);
      this.txtProgramTitle.TabIndex = 1;
      this.txtProgramTitle.TextChanged += new System.EventHandler(this.txtProgramTitle_TextChanged);
      // 
      // flgdPrgErr
      // 
      this.flgdPrgErr.AllowEditing = false;
      this.flgdPrgErr.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
      this.flgdPrgErr.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
      this.flgdPrgErr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.flgdPrgErr.ColumnInfo = "2,0,0,0,0,80,Columns:0{Width:45;Caption:\"No\";DataType:System.Int32;TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t1{Width:429;Caption:\"エラー内容\";}\t";
      this.flgdPrgErr.Location = new System.Drawing.Point(12, 382);
      this.flgdPrgErr.Name = "flgdPrgErr";
      this.flgdPrgErr.Rows.Count = 5;
      this.flgdPrgErr.Rows.DefaultSize = 16;
      this.flgdPrgErr.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
      this.flgdPrgErr.Size = new System.Drawing.Size(512, 112);
      this.flgdPrgErr.TabIndex = 3;
      // 
      // btnErrClose
      // 
      this.btnErrClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnErrClose.Location = new System.Drawing.Point(540, 380);
      this.btnErrClose.Name = "btnErrClose";
      this.btnErrClose.Size = new System.Drawing.Size(75, 23);
      this.btnErrClose.TabIndex = 4;
      this.btnErrClose.Tag = "703";
      this.btnErrClose.Text = "閉じる";
      this.btnErrClose.UseVisualStyleBackColor = true;
      this.btnErrClose.Click += new System.EventHandler(this.btnErrClose_Click);
      // 
      // ctxPrgEditMenu
      // 
      this.ctxPrgEditMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mnuCopy,
        this.mnuPaste,
        this.mnuInsert,
        this.mnuDelete});
      this.ctxPrgEditMenu.Name = "ctxPrgEditMenu";
      this.ctxPrgEditMenu.Size = new System.Drawing.Size(129, 92);
      // 
      // mnuCopy
      // 
      this.mnuCopy.Name = "mnuCopy";
      this.mnuCopy.Size = new System.Drawing.Size(128, 22);
      this.mnuCopy.Tag = "268";
      this.mnuCopy.Text = "コピー(&C)";
      this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
      // 
      // mnuPaste
      // 
      this.mnuPaste.Name = "mnuPaste";
      this.mnuPaste.Size = new System.Drawing.Size(128, 22);
      this.mnuPaste.Tag = "269";
      this.mnuPaste.Text = "貼り付け(&V)";
      this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_Click);
      // 
      // mnuInsert
      // 
      this.mnuInsert.Name = "mnuInsert";
      this.mnuInsert.Size = new System.Drawing.Size(128, 22);
      this.mnuInsert.Tag = "208";
      this.mnuInsert.Text = "行の挿入";
      this.mnuInsert.Click += new System.EventHandler(this.mnuInsert_Click);
      // 
      // mnuDelete
      // 
      this.mnuDelete.Name = "mnuDelete";
      this.mnuDelete.Size = new System.Drawing.Size(128, 22);
      this.mnuDelete.Tag = "209";
      this.mnuDelete.Text = "行の削除";
      this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
      // 
      // btnAdd
      // 
      this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAdd.Location = new System.Drawing.Point(513, 13);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(102, 23);
      this.btnAdd.TabIndex = 6;
      this.btnAdd.Tag = "3218";
      this.btnAdd.Text = "サブルーチン追加";
      this.btnAdd.UseVisualStyleBackColor = true;
      this.btnAdd.Visible = false;
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // numSrNo
      // 
      this.numSrNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.numSrNo.Location = new System.Drawing.Point(465, 15);
      this.numSrNo.Maximum = new decimal(new int[] {
        999,
        0,
        0,
        0});
      this.numSrNo.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
      this.numSrNo.Name = "numSrNo";
      this.numSrNo.Size = new System.Drawing.Size(43, 19);
      this.numSrNo.TabIndex = 7;
      this.numSrNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numSrNo.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
      this.numSrNo.Visible = false;
      // 
      // lblSrNo
      // 
      this.lblSrNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblSrNo.AutoSize = true;
      this.lblSrNo.Location = new System.Drawing.Point(420, 18);
      this.lblSrNo.Name = "lblSrNo";
      this.lblSrNo.Size = new System.Drawing.Size(40, 12);
      this.lblSrNo.TabIndex = 8;
      this.lblSrNo.Text = "SR No.";
      this.lblSrNo.Visible = false;
      // 
      // TabControl
      // 
      this.TabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.TabControl.Controls.Add(this.tabMain);
      this.TabControl.Location = new System.Drawing.Point(10, 42);
      this.TabControl.Name = "TabControl";
      this.TabControl.SelectedIndex = 0;
      this.TabControl.Size = new System.Drawing.Size(605, 334);
      this.TabControl.TabIndex = 10;
      this.TabControl.TabCloseButtonClick += new TabControlEx.TabEventHandler(this.TabControl_TabCloseButtonClick);
      // 
      // tabMain
      // 
      this.tabMain.Controls.Add(this.flgdProg);
      this.tabMain.Location = new System.Drawing.Point(4, 21);
      this.tabMain.Name = "tabMain";
      this.tabMain.Padding = new System.Windows.Forms.Padding(3);
      this.tabMain.Size = new System.Drawing.Size(597, 309);
      this.tabMain.TabIndex = 0;
      this.tabMain.Text = "Main";
      this.tabMain.UseVisualStyleBackColor = true;
      // 
      // flgdProg
      // 
      this.flgdProg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.flgdProg.ColumnInfo = resources.GetString("flgdProg.ColumnInfo");
      this.flgdProg.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
      this.flgdProg.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
      this.flgdProg.Location = new System.Drawing.Point(6, 5);
      this.flgdProg.Name = "flgdProg";
      this.flgdProg.Rows.Count = 1;
      this.flgdProg.Rows.DefaultSize = 16;
      this.flgdProg.Size = new System.Drawing.Size(587, 299);
      this.flgdProg.TabIndex = 2;
      this.flgdProg.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flgdProg_StartEdit);
      this.flgdProg.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flgdProg_LeaveEdit);
      this.flgdProg.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.flgdProg_SetupEditor);
      this.flgdProg.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.flgdProg_ValidateEdit);
      this.flgdProg.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.flgdProg_KeyDownEdit);
      this.flgdProg.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.flgdProg_KeyPressEdit);
      this.flgdProg.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.flgdProg_CellChanged);
      this.flgdProg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flgdProg_KeyDown);
      this.flgdProg.Leave += new System.EventHandler(this.flgdProg_Leave);
      this.flgdProg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.flgdProg_MouseDown);
      // 
      // chkSrDivide
      // 
      this.chkSrDivide.AutoSize = true;
      this.chkSrDivide.Location = new System.Drawing.Point(255, 15);
      this.chkSrDivide.Name = "chkSrDivide";
      this.chkSrDivide.Size = new System.Drawing.Size(129, 16);
      this.chkSrDivide.TabIndex = 11;
      this.chkSrDivide.Tag = "3220";
      this.chkSrDivide.Text = "サブルーチン分割表示";
      this.chkSrDivide.UseVisualStyleBackColor = true;
      this.chkSrDivide.CheckedChanged += new System.EventHandler(this.chkSrDivide_CheckedChanged);
      // 
      // FrmProgram
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(627, 501);
      this.Controls.Add(this.TabControl);
      this.Controls.Add(this.btnErrClose);
      this.Controls.Add(this.lblSrNo);
      this.Controls.Add(this.numSrNo);
      this.Controls.Add(this.btnAdd);
      this.Controls.Add(this.chkSrDivide);
      this.Controls.Add(this.flgdPrgErr);
      this.Controls.Add(this.txtProgramTitle);
      this.Controls.Add(this.label1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(618, 365);
      this.Name = "FrmProgram";
      this.Tag = "";
      this.Text = "Program";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmProgram_FormClosing);
      this.Load += new System.EventHandler(this.FrmProgram_Load);
      this.Enter += new System.EventHandler(this.FrmProgram_Enter);
      this.Leave += new System.EventHandler(this.FrmProgram_Leave);
      this.Activated += new System.EventHandler(this.FrmProgram_Enter);
      this.Deactivate += new System.EventHandler(this.FrmProgram_Leave);
      ((System.ComponentModel.ISupportInitialize)(this.flgdPrgErr)).EndInit();
      this.ctxPrgEditMenu.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numSrNo)).EndInit();
      this.TabControl.ResumeLayout(false);
      this.tabMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.flgdProg)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    #region ***** イベントメソッド *****
    /// <summary>
    /// フォームロードイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FrmProgram_Load(object sender, EventArgs e)
    {
      //フォーム表示初期化
      Common.InitFormDisp(this);
      // プログラム編集メニューの文言設定
      foreach (System.Windows.Forms.ToolStripMenuItem clsItem in ctxPrgEditMenu.Items)
      {
        // Each menu caption is replaced by text looked up from its Tag, with the designer text
        // passed along with it.
        clsItem.Text = Common.GetTextFromTag(clsItem.Tag, clsItem.Text);
      }
      //プログラムタイトル
      txtProgramTitle.Text = m_ProgramInfo.strTitle;
      // プログラムデータスワップ
      PrgDataSwap = true;

      // プログラム表示用グリッドの設定
      flgdProg.Rows[0].Height = 30;
      // Captions are indexed through Common.PrgColumn, so the grid's column order has to match
      // that enum.
      flgdProg.Cols[(int)Common.PrgColumn.No].Caption = Common.GetResourceStr(711);
      flgdProg.Cols[(int)Common.PrgColumn.Command].Caption = Common.GetResourceStr(726);
      flgdProg.Cols[(int)Common.PrgColumn.Operation1].Caption = Common.GetResourceStr(727);
      flgdProg.Cols[(int)Common.PrgColumn.Operation2].Caption = Common.GetResourceStr(728);
      flgdProg.Cols[(int)Common.PrgColumn.Condition].Caption = Common.GetResourceStr(729);
      flgdProg.Cols[(int)Common.PrgColumn.Result].Caption = Common.GetResourceStr(730);
      flgdProg.Cols[(int)Common.PrgColumn.Comment].Caption = Common.GetResourceStr(731);
      // The grid is linked to the data before any row exists, so CellChanged and AddRow can reach
      // the list as soon as rows appear.
      flgdProg.Tag = m_ProgramInfo;

      // エラー内容表示用グリッド
      flgdPrgErr.Cols[(int)Common.PrgColumn.No].Caption = Common.GetResourceStr(711);
      // The error grid has only two columns: the step number and the message.
      flgdPrgErr.Cols[1].Caption = Common.GetResourceStr(737);
      // An empty program still gets one blank command, which gives the grid one editable row to
      // start from.
      if (0 == m_ProgramInfo.arrCmdList.Count)
      {
        m_ProgramInfo.arrCmdList.Add(new Common.CommandData());
      }

      //エラー表示非表示切替
      ChangeErrDisp(false);
      //プログラム表示
      SetPrgData(flgdProg, m_ProgramInfo);

      //プログラムデータスワップ解除
      PrgDataSwap = false;
    }

    /// <summary>
    /// フォームクロージングイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FrmProgram_FormClosing(object sender, FormClosingEventArgs e)
    {
      //プログラムファイルを保存
      if (DataEdit)
      {
        DialogResult result = Common.DispMessage(394, MessageBoxButtons.YesNoCancel);
        if (DialogResult.Yes == result)
        {
          bool bSaved = false;
          string strFilePath = "";
          // CheckProgram also merges divided tabs and drops blank rows, so the list saved below is
          // the single flat list in m_ProgramInfo.
          if (CheckProgram())
          {
            // An existing file is overwritten in place. Otherwise the parent's out-parameter
            // overload supplies the path that was used.
            if (File.Exists(FilePath))
            {
              bSaved = m_pParent.SavePrgData(FilePath, ProgramData);
              strFilePath = FilePath;
            }
            else
            {
              bSaved = m_pParent.SavePrgData(out strFilePath, ProgramData);
            }
            // An empty path leaves FilePath and DataEdit as they were. Because bSaved is false in
            // that case, the close is cancelled.
            if ("" != strFilePath)
            {
              FilePath = strFilePath;
              if (bSaved)
              {
                DataEdit = false;
              }
              else
              {
                Common.DispMessage(422);
              }
            }
            // The form stays open whenever saving did not succeed, including when the save
            // reported failure.
            e.Cancel = !bSaved;
          }
          else
          {
            Common.DispMessage(134);
            // A program that fails the check is never saved, and the form stays open with the
            // error list showing.
            e.Cancel = true;
          }
        }
        else if (DialogResult.Cancel == result)
        {
          e.Cancel = true;
        }
      }
    }

    /// <summary>
    /// フォームエンターイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FrmProgram_Enter(object sender, EventArgs e)
    {
      // The form is wired to both Enter/Leave and Activated/Deactivate, so the parent's program
      // menu follows either kind of focus change.
      m_pParent.UpdatePrgMenu(true);
    }

    /// <summary>
    /// フォーム離脱イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FrmProgram_Leave(object sender, EventArgs e)
    {
      m_pParent.UpdatePrgMenu(false);
    }

    /// <summary>
    /// プログラム表示グリッド、セル変更イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void flgdProg_CellChanged(object sender, RowColEventArgs e)
    {
      C1FlexGrid clsGrid = (C1FlexGrid)sender;
      Common.ProgramInfo clsTabData = (Common.ProgramInfo)clsGrid.Tag;
      // Bulk refills run with PrgDataSwap set. Without this test every AddItem would rewrite the
      // model and set DataEdit.
      if (false == PrgDataSwap)
      {
        // Only data rows that have a list entry, and columns 1–6 (Command through Comment), are
        // copied back. Column 0 holds the step number.
        if ((D_PRG_DATA_ROW <= e.Row) && (e.Row <= clsTabData.arrCmdList.Count)
          && (1 <= e.Col) && (e.Col <= 6))
        {
          DataEdit = true;
          // Grid rows start at D_PRG_DATA_ROW, so with the value 1, grid row 1 maps to list index
          // 0 and row 5 maps to index 4.
          Common.CommandData clsData = (Common.CommandData)clsTabData.arrCmdList[e.Row - D_PRG_DATA_ROW];
          switch (e.Col)
          {
            case 1:
              clsData.strCmd = clsGrid[e.Row, e.Col].ToString();
              // The command text is looked up again on every change. Unknown or empty text stores
              // -1.
              clsData.nCmdIdx = IsCommandExist(clsData.strCmd);
              break;
            case 2:
              clsData.strOperation1 = clsGrid[e.Row, e.Col].ToString();
              break;
            case 3:
              clsData.strOperation2 = clsGrid[e.Row, e.Col].ToString();
              break;
            case 4:
              clsData.strCondition = clsGrid[e.Row, e.Col].ToString();
              break;
            case 5:
              clsData.strResult = clsGrid[e.Row, e.Col].ToString();
              break;
            case 6:
              clsData.strComment = clsGrid[e.Row, e.Col].ToString();
              break;
          }
        }
      }
    }

    /// <summary>
    /// プログラム表示グリッド、編集開始イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void flgdProg_StartEdit(object sender, RowColEventArgs e)
    {
      // グリッド編集中は他のポインタを動作させない
      m_pParent.ctrlMainMenu.Enabled = false;
      m_pParent.ctrlMainToolBar.Enabled = false;
      m_pParent.ctrlSubToolBar.Enabled = false;
    }

    /// <summary>
    /// プログラム表示グリッド、編集検証イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void flgdProg_ValidateEdit(object sender, ValidateEditEventArgs e)
    {
      // Starts as valid. Each column case can only clear it, except the Command case, which resets
      // it for empty text.
      bool bErrFlg = true;
      C1FlexGrid clsGrid = (C1FlexGrid)sender;
      switch ((Common.PrgColumn)e.Col)
      {
        #region --- コマンド入力 ---
        case Common.PrgColumn.Command:
          // A command is rejected if it is longer than 6 characters or not in
          // Common.g_CommandList.
          if ((clsGrid.Editor.Text.Length > 6) || (this.IsCommandExist(clsGrid.Editor.Text) == -1))
          {
            bErrFlg = false;
          }
          // An empty command is always accepted, so a cell can be cleared. DeleteNullRow later
          // removes such rows.
          if (0 >= clsGrid.Editor.Text.Length)
          {
            bErrFlg = true;
          }
          break;
        #endregion

        #region --- オペレーション1入力 ---
        // Operation1 allows at most 7 characters. Otherwise the whole words are uppercased first,
        // then single letters.
        case Common.PrgColumn.Operation1:
          // 大文字に変換
          if (clsGrid.Editor.Text.Length > 7)
          {
            bErrFlg = false;
          }
          else
          {
            // Whole words are replaced before letters. Lowercase f and r outside these words are
            // left as typed.
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace("reset", "RESET");
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace("prg", "PRG");
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace("pr", "PR");
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('b', 'B');
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('e', 'E');
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('g', 'G');
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('s', 'S');
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('t', 'T');
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('i', 'I');
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('o', 'O');
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('p', 'P');
          }
          // Only for TIM commands: a decimal such as "1.5" is reformatted to "1.500". A whole
          // number without a point is left unchanged.
          if ((clsGrid.GetData(e.Row, 1) != null) && (clsGrid.GetData(e.Row, 1).ToString() == "TIM"))
          {
            double dVal = 0;
            if (Double.TryParse(clsGrid.Editor.Text, out dVal) &&
              (clsGrid.Editor.Text.IndexOf('.') >= 0))
            {
              clsGrid.Editor.Text = dVal.ToString("F3");
            }
          }
          break;
        #endregion

        #region --- オペレーション2入力 ---
        case Common.PrgColumn.Operation2:
          // Operation2 accepts up to 7 characters and uppercases only "pr", i, o and p.
          if (clsGrid.Editor.Text.Length > 7)
          {
            bErrFlg = false;
          }
          else
          {
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace("pr", "PR");
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('i', 'I');
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('o', 'O');
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('p', 'P');
          }
          break;
        #endregion
        #region --- 条件入力 ---
        case Common.PrgColumn.Condition:
          // Condition accepts up to 6 characters and uses the same uppercasing as Operation1.
          if (clsGrid.Editor.Text.Length > 6)
          {
            bErrFlg = false;
          }
          else
          {
            // 大文字に変換
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace("reset", "RESET");
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace("prg", "PRG");
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace("pr", "PR");
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('b', 'B');
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('e', 'E');
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('g', 'G');
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('s', 'S');
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('t', 'T');
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('i', 'I');
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('o', 'O');
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('p', 'P');
          }
          break;
        #endregion
        #region --- 結果入力 ---
        case Common.PrgColumn.Result:
          // Result accepts up to 6 characters and uppercases o only.
          if (clsGrid.Editor.Text.Length > 6)
          {
            bErrFlg = false;
          }
          else
          {
            clsGrid.Editor.Text = clsGrid.Editor.Text.Replace('o', 'O');
          }
          break;
        #endregion
        #region --- コメント入力 ---
        case Common.PrgColumn.Comment:
          // Comments are limited to 40 bytes in Shift_JIS, not 40 characters, so full-width text
          // gets about half as many characters.
          if (Encoding.GetEncoding("Shift_JIS").GetByteCount(clsGrid.Editor.Text) > 40)
          {
            int i = 0;
            // Grows a prefix until it exceeds 40 bytes, then keeps one character less. With 25
            // two-byte characters (50 bytes), the loop stops at i = 21 (42 bytes) and 20
            // characters (40 bytes) remain.
            do
            {
              i++;
            } while (Encoding.GetEncoding("Shift_JIS").GetByteCount(
              clsGrid.Editor.Text.Substring(0, i)) <= 40);
            clsGrid.Editor.Text = clsGrid.Editor.Text.Substring(0, i - 1);
          }
          break;
        #endregion
      }
      // A rejected value is swapped back to the cell's stored text and the edit is cancelled. The
      // menus stay disabled until LeaveEdit fires.
      if (false == bErrFlg)
      {
        if (null != clsGrid[e.Row, e.Col])
        {
          clsGrid.Editor.Text = clsGrid[e.Row, e.Col].ToString();
        }
        else
        {
          clsGrid.Editor.Text = "";
        }
        e.Cancel = true;
      }
      else
      {
        int nRow = e.Row;
        // Accepted text is written to every selected row in the edited column. Editing row 3 with
        // rows 3–5 selected fills all three rows, and each one then reaches CellChanged.
        int nRowSel = clsGrid.RowSel;
        if (nRow > nRowSel)
        {
          // 逆転していたら直す
          int nTmp = nRow;
          nRow = nRowSel;
          nRowSel = nTmp;
        }

        CellRange clsRng = clsGrid.GetCellRange(nRow, e.Col, nRowSel, e.Col);
        // The range is cleared first and then given the new text.
        clsRng.Data = "";
        clsRng.Data = clsGrid.Editor.Text;

        // グリッド編集終了したので他のポインタ動作可
        m_pParent.ctrlMainMenu.Enabled = true;
        m_pParent.ctrlMainToolBar.Enabled = true;
        m_pParent.ctrlSubToolBar.Enabled = true;
      }
    }

    /// <summary>
    /// プログラム表示グリッド、エディタ起動時処理イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void flgdProg_SetupEditor(object sender, RowColEventArgs e)
    {
      C1FlexGrid clsGrid = (C1FlexGrid)sender;
      switch ((Common.PrgColumn)e.Col)
      {
        #region --- コマンド入力 ---
        // Only the Command editor is forced to uppercase as it is typed. The other columns are
        // uppercased later in ValidateEdit.
        case Common.PrgColumn.Command:
          System.Windows.Forms.TextBox clsTxtBox = (System.Windows.Forms.TextBox)clsGrid.Editor;
          clsTxtBox.CharacterCasing = CharacterCasing.Upper;
          break;
        #endregion
      }
    }

    /// <summary>
    /// プログラム表示グリッド、セル編集文字制御制御イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void flgdProg_KeyPressEdit(object sender, KeyPressEditEventArgs e)
    {
      int nKeyVal = (int)e.KeyChar;
      // Every character is rejected unless the current column's case accepts it. Column 0 has no
      // case, so nothing can be typed there.
      e.Handled = true;
      C1FlexGrid clsGrid = (C1FlexGrid)sender;

      switch ((Common.PrgColumn)e.Col)
      {
        // Command accepts letters, 1–4, backspace, tab and the operator symbols listed.
        case Common.PrgColumn.Command:
          if (((65 <= nKeyVal) && (nKeyVal <= 90)) ||
            ((97 <= nKeyVal) && (nKeyVal <= 122)) || // 英字制御
            ((8 == nKeyVal) || (9 == nKeyVal)) || // BSBSタブ制御
            ((33 == nKeyVal) || (37 == nKeyVal)) ||  // !% 制御
            ((42 == nKeyVal) || (47 == nKeyVal)) ||  // */ 四則演算
            ((43 == nKeyVal) || (45 == nKeyVal)) || // +- 制御
             ((60 == nKeyVal) || (61 == nKeyVal) || (62 == nKeyVal)) ||  // <>＝　比較演算制御 
             ((49 <= nKeyVal) && (nKeyVal <= 52))) // 1 から 4 制御
          {
            e.Handled = false;
          }
          break;
        case Common.PrgColumn.Operation1:
          // Operation1 and Condition accept digits, control keys and a fixed set of letters.
          // Operation1 also accepts '.', and Condition accepts '/'.
          if (((48 <= nKeyVal) && (nKeyVal <= 57)) ||  // 数値キー制御
            ((46 == nKeyVal)) || ((8 == nKeyVal) || (9 == nKeyVal)) || // BSBSタブ制御
            ((70 == nKeyVal) || (73 == nKeyVal)) || ((79 == nKeyVal) || (80 == nKeyVal)) || // FIOP 制御
            ((82 == nKeyVal)) || ((102 == nKeyVal) || (114 == nKeyVal)) ||  // Rfr 制御
            ((66 == nKeyVal) ||  // BGST 制御
            (69 == nKeyVal) || (71 == nKeyVal) || (83 == nKeyVal) ||
            (84 == nKeyVal)) ||
            ((98 == nKeyVal) || (101 == nKeyVal) ||  // bgst 制御
            (103 == nKeyVal) || (115 == nKeyVal) ||
            (116 == nKeyVal)) ||
            ((105 == nKeyVal) || (111 == nKeyVal) || (112 == nKeyVal)))  // iop 制御
          {
            e.Handled = false;
          }
          break;
        case Common.PrgColumn.Operation2:
          if (((48 <= nKeyVal) && (nKeyVal <= 57)) ||  // 数値キー制御
            ((46 == nKeyVal)) || ((8 == nKeyVal) || (9 == nKeyVal)) || // BSBSタブ制御
            ((70 == nKeyVal) || (73 == nKeyVal)) || ((79 == nKeyVal) || (80 == nKeyVal)) || // F,I,O,P 制御
            ((82 == nKeyVal)) || ((102 == nKeyVal) || (114 == nKeyVal)) ||  // Rfr 制御
            ((105 == nKeyVal) || (111 == nKeyVal) || (112 == nKeyVal)))  // iop 制御
          {
            e.Handled = false;
          }
          break;
        case Common.PrgColumn.Condition:
          if (((48 <= nKeyVal) && (nKeyVal <= 57)) ||  // / 数値キー制御
            ((47 == nKeyVal)) || ((8 == nKeyVal) || (9 == nKeyVal)) || // BSBSタブ制御
            ((70 == nKeyVal) || (73 == nKeyVal)) || ((79 == nKeyVal) || (80 == nKeyVal)) || // FIOP 制御
            ((82 == nKeyVal)) || ((102 == nKeyVal) || (114 == nKeyVal)) ||  // Rfr 制御
            ((66 == nKeyVal) ||  // BGST 制御
            (69 == nKeyVal) || (71 == nKeyVal) || (83 == nKeyVal) ||
            (84 == nKeyVal)) ||
            ((98 == nKeyVal) || (101 == nKeyVal) ||  // bgst 制御
            (103 == nKeyVal) || (115 == nKeyVal) ||
            (116 == nKeyVal)) ||
            ((105 == nKeyVal) || (111 == nKeyVal) || (112 == nKeyVal)))  // iop 制御
          {
            e.Handled = false;
          }
          break;
        case Common.PrgColumn.Result:
          // Result accepts only digits, control keys, and F and O in either case.
          if (((48 <= nKeyVal) && (nKeyVal <= 57)) ||  // 数値キー制御
            ((8 == nKeyVal) || (9 == nKeyVal)) || // BSBSタブ制御
            ((70 == nKeyVal) || (79 == nKeyVal)) || ((102 == nKeyVal) || (111 == nKeyVal))) // FO 制御
          {
            e.Handled = false;
          }
          break;
        case Common.PrgColumn.Comment:
          // Comment accepts any character. Its length is limited by byte count in ValidateEdit.
          e.Handled = false;
          break;
      }
    }

    /// <summary>
    /// プログラム表示グリッド、キー押下時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void flgdProg_KeyDown(object sender, KeyEventArgs e)
    {
      C1FlexGrid clsGrid = (C1FlexGrid)sender;

      if (e.KeyCode == Keys.Down)// ↓キーで行追加
      {
        // Pressing Down on the last row adds a row, but only if the total across all tabs is still
        // below Common.D_MAX_PRG_STEP_1.
        if (clsGrid.Row == clsGrid.Rows.Count - 1)
        {
          // メイン行数をカウント
          int nCount = 0;
          for (int i = 0; i < this.TabControl.TabPages.Count; i++)
          {
            C1FlexGrid Grid = this.GetTabGrid(this.TabControl.TabPages[i]);
            // Each grid adds its rows minus the header row, so a tab with Rows.Count 11 adds 10
            // steps.
            nCount += Grid.Rows.Count - D_PRG_DATA_ROW;
          }
          // 最大行数に満たなければ行を追加
          if (nCount < Common.D_MAX_PRG_STEP_1)
          {
            this.AddRow(clsGrid);
          }
        }
      }
      else if ((e.KeyCode == Keys.Delete) || (e.KeyCode == Keys.Back))// Deleteキー、Backキーでセルをクリア
      {
        int nBegRow = clsGrid.Row;
        int nEndRow = clsGrid.RowSel;
        int nBegCol = clsGrid.Col;
        int nEndCol = clsGrid.ColSel;

        // Rows and columns are normalised separately, because the selection can be dragged in
        // either direction.
        if (nEndRow < nBegRow)
        {
          // 逆転していたら直す
          int nTmp = nBegRow;
          nBegRow = nEndRow;
          nEndRow = nTmp;
        }
        if (nEndCol < nBegCol)
        {
          // 逆転していたら直す
          int nTmp = nBegCol;
          nBegCol = nEndCol;
          nEndCol = nTmp;
        }
        for (int i = 0; i < nEndRow - nBegRow + 1; i++)
        {
          for (int j = 0; j < nEndCol - nBegCol + 1; j++)
          {
            // These writes are not wrapped in PrgDataSwap, so CellChanged clears the matching
            // CommandData fields and marks the data as edited.
            clsGrid[nBegRow + i, nBegCol + j] = "";
          }
        }
      }
    }

    /// <summary>
    /// プログラム表示グリッド、グリッド上でキー押下時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void flgdProg_KeyDownEdit(object sender, KeyEditEventArgs e)
    {
      C1FlexGrid clsGrid = (C1FlexGrid)sender;
      if (e.KeyCode == Keys.Return)
      {
        // Return in the Comment column (6) of the last row appends a row. Unlike flgdProg_KeyDown,
        // the limit here counts only this grid's rows.
        if ((clsGrid.Row == clsGrid.Rows.Count - 1) && (clsGrid.Col == 6))
        {
          if ((clsGrid.Rows.Count - D_PRG_DATA_ROW) < Common.D_MAX_PRG_STEP_1)
          {
            AddRow(clsGrid);
          }
        }
      }
    }

    /// <summary>
    /// プログラム表示グリッド、プログラム表示欄離脱時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void flgdProg_Leave(object sender, EventArgs e)
    {
      // Tells the parent that the program grid no longer has focus.
      m_pParent.PosEditButton = false;
    }

    /// <summary>
    /// プログラム表示グリッド、編集終了イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void flgdProg_LeaveEdit(object sender, RowColEventArgs e)
    {
      // グリッド編集終了したので他のポインタ動作可
      m_pParent.ctrlMainMenu.Enabled = true;
      m_pParent.ctrlMainToolBar.Enabled = true;
      m_pParent.ctrlSubToolBar.Enabled = true;
    }

    /// <summary>
    /// プログラム表示グリッド、マウス押下時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void flgdProg_MouseDown(object sender, MouseEventArgs e)
    {
      C1FlexGrid clsGrid = (C1FlexGrid)sender;
      // マウスの右ボタンクリック
      if (e.Button == MouseButtons.Right)
      {
        // A right-click on the header row removes the menu, so no edit commands open there.
        if (D_PRG_DATA_ROW > clsGrid.Row)
        {
          clsGrid.ContextMenuStrip = null;
          return;
        } 
        int nBegCol = clsGrid.Col;
        int nEndCol = clsGrid.ColSel;
        int nBegRow = clsGrid.Row;
        int nEndRow = clsGrid.RowSel;
        if (nEndCol < nBegCol)
        {
          // 逆転していたら直す
          int nTmp = nBegCol;
          nBegCol = nEndCol;
          nEndCol = nTmp;
        }
        if (nEndRow < nBegRow)
        {
          // 逆転していたら直す
          int nTmp = nBegRow;
          nBegRow = nEndRow;
          nEndRow = nTmp;
        }

        #region --- No列クリック+プログラム列の場合 ---
        // A selection spanning Command to Comment enables all four items, including Copy.
        if ((1 == nBegCol) && (6 == nEndCol))
        {
          for (int i = 0; i < 4; i++)
          {
            this.ctxPrgEditMenu.Items[i].Enabled = true;
          }
          // Delete is turned off when the grid has a single data row or the selection covers every
          // data row. With Rows.Count 5, selecting rows 1–4 gives 4 == 4, so Delete is disabled.
          if ((clsGrid.Rows.Count == (D_PRG_DATA_ROW + 1)) ||
            ((nEndRow - nBegRow + 1) == (clsGrid.Rows.Count - 1)))
          {
            this.ctxPrgEditMenu.Items[3].Enabled = false;
          }
          clsGrid.ContextMenuStrip = this.ctxPrgEditMenu;
        #endregion

        #region --- プログラム列クリックの場合 ---
        }
        else if (1 == nBegCol)
        {
          this.ctxPrgEditMenu.Items[0].Enabled = false;
          this.ctxPrgEditMenu.Items[1].Enabled = true;
          this.ctxPrgEditMenu.Items[2].Enabled = true;
          this.ctxPrgEditMenu.Items[3].Enabled = true;
          if ((clsGrid.Rows.Count == (D_PRG_DATA_ROW + 1)) ||
            ((nEndRow - nBegRow + 1) == (clsGrid.Rows.Count - 1)))
          {
            this.ctxPrgEditMenu.Items[3].Enabled = false;
          }
          clsGrid.ContextMenuStrip = this.ctxPrgEditMenu;
        #endregion

        #region --- 対象列以外上の場合 ---
        }
        else
        {
          // A selection starting in any other column, including No, gets no menu.
          clsGrid.ContextMenuStrip = null;
        }
        #endregion
      }
    }

    /// <summary>
    /// プログラムコピーイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void mnuCopy_Click(object sender, EventArgs e)
    {
      C1FlexGrid clsGrid = this.GetActiveGrid();
      if (null != clsGrid)
      {
        #region --- プログラム列がブロック化されているかどうか確認 ---
        // Copy requires the cursor in column 1 and the selection end in column 6, in that order. A
        // selection dragged from right to left shows the message instead.
        if ((1 == clsGrid.Col) && (6 == clsGrid.ColSel))
        {
          #region --- データ準備 ---
          PrgDataCopy(clsGrid);
          #endregion
        #endregion

        #region --- プログラム列がブロック化されていない ---
        }
        else
        {
          Common.DispMessage(386);
        }
        #endregion
      }
    }

    /// <summary>
    /// プログラム貼り付けイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void mnuPaste_Click(object sender, EventArgs e)
    {
      // All four menu handlers act on the grid of the selected tab and do nothing if that tab
      // holds no grid.
      C1FlexGrid clsGrid = this.GetActiveGrid();
      if (null != clsGrid)
      {
        #region --- データ表示 ---
        PrgDataPaste(clsGrid);
        #endregion
      }
    }

    /// <summary>
    /// プログラム挿入イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void mnuInsert_Click(object sender, EventArgs e)
    {
      C1FlexGrid clsGrid = this.GetActiveGrid();
      if (null != clsGrid)
      {
        #region --- データ表示 ---
        InsertRow(clsGrid);
        #endregion
      }
    }

    /// <summary>
    /// プログラム削除イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void mnuDelete_Click(object sender, EventArgs e)
    {
      C1FlexGrid clsGrid = this.GetActiveGrid();
      if (null != clsGrid)
      {
        #region --- データ表示 ---
        DeleteRow(clsGrid);
        #endregion
      }
    }

    /// <summary>
    /// サブルーチン分割表示チェック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void chkSrDivide_CheckedChanged(object sender, EventArgs e)
    {
      // The sub-routine number and add button only make sense in divided mode, so they follow the
      // check box.
      this.lblSrNo.Visible = this.chkSrDivide.Checked;
      this.numSrNo.Visible = this.chkSrDivide.Checked;
      this.btnAdd.Visible = this.chkSrDivide.Checked;

      if (this.chkSrDivide.Checked)
      {
        // A clone is passed because DivideMethod clears m_ProgramInfo's list before reading its
        // argument. Passing m_ProgramInfo itself would split an empty list.
        DivideMethod(m_ProgramInfo.Clone());
      }
      else
      {
        this.UnionMethod();
      }
      // The main grid is rebuilt in both cases. SetPrgData also re-points its Tag, which matters
      // because UnionMethod replaces m_ProgramInfo with a new object.
      this.ClearPrgData(this.flgdProg);
      this.SetPrgData(this.flgdProg, this.m_ProgramInfo);
    }

    /// <summary>
    /// サブルーチン追加ボタン
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnAdd_Click(object sender, EventArgs e)
    {
      // メイン行数をカウント
      int nCount = 0;
      for (int i = 0; i < this.TabControl.TabPages.Count; i++)
      {
        C1FlexGrid Grid = this.GetTabGrid(this.TabControl.TabPages[i]);
        nCount += Grid.Rows.Count - D_PRG_DATA_ROW;
      }

      // A new sub-routine takes three steps: SR, one blank line, and SRET. It is only created if
      // all tabs together leave room for those three.
      if (nCount + 3 <= Common.D_MAX_PRG_STEP_1)
      {
        Common.ProgramInfo Info = new Common.ProgramInfo();
        Common.CommandData clsDataSR = new Common.CommandData();
        clsDataSR.nCmdIdx = IsCommandExist("SR");
        clsDataSR.strCmd = "SR";
        // The SR step's first operand is the current sub-routine number, which also names the tab.
        clsDataSR.strOperation1 = this.numSrNo.Value.ToString();
        Info.arrCmdList.Add(clsDataSR);
        Common.CommandData clsData = new Common.CommandData();
        Info.arrCmdList.Add(clsData);
        Common.CommandData clsDataSRET = new Common.CommandData();
        clsDataSRET.nCmdIdx = IsCommandExist("SRET");
        clsDataSRET.strCmd = "SRET";
        Info.arrCmdList.Add(clsDataSRET);

        C1FlexGrid Grid = this.AddSubMethod(this.numSrNo.Value.ToString(), Info);
        SetSubData(Info, Grid);
        DataEdit = true;
        // Advances the number for the next sub-routine and stops at the control's maximum of 999.
        if (this.numSrNo.Value < this.numSrNo.Maximum)
        {
          this.numSrNo.Value++;
        }
      }
      else
      {
        string strMessage = Common.GetResourceStr(450) + "\r\n" + Common.D_MAX_PRG_STEP_1.ToString()
          + Common.GetResourceStr(455);
        MessageBox.Show(strMessage, Application.ProductName);
      }
    }

    /// <summary>
    /// タブを閉じる
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TabControl_TabCloseButtonClick(object sender, TabEventArgs e)
    {
      // Index 0 is the Main tab and is never closed. Removing a page discards its grid, so its
      // commands are left out of the next UnionMethod.
      if (0 < e.nIndex && e.nIndex < TabControl.TabCount)
      {
        string strMessage = Common.GetResourceStr(3219);
        if (MessageBox.Show(strMessage, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
        {
          TabControl.TabPages.RemoveAt(e.nIndex);
        }
      }
    }

    /// <summary>
    /// プログラムタイトルテキストボックス内容が変更された時の処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void txtProgramTitle_TextChanged(object sender, EventArgs e)
    {
      // Keeps the model's title in step with every keystroke.
      m_ProgramInfo.strTitle = txtProgramTitle.Text;
    }

    /// <summary>
    /// エラー内容表示閉じるボタンイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnErrClose_Click(object sender, EventArgs e)
    {
      ChangeErrDisp(false);
      // The tab control is repainted after its height changes.
      TabControl.Invalidate();
    }
    #endregion

    #region ***** 機能メソッド *****
    /// <summary>
    /// エラー表示の表示非表示切替
    /// </summary>
    /// <param name="p_bDisp">　true:表示　\　false:非表示</param>
    public void ChangeErrDisp(bool p_bDisp)
    {
      if (false == p_bDisp)
      {
        // The tab control's height is tied to the form: 80 pixels less when the error panel is
        // hidden, 200 less when it is shown.
        TabControl.Height = this.Height - 80;
        this.flgdPrgErr.Visible = false;
        this.btnErrClose.Visible = false;
      }
      else
      {
        TabControl.Height = this.Height - 200;
        this.flgdPrgErr.Visible = true;
        this.btnErrClose.Visible = true;
        // The error rows are sorted by the No column so they appear in program order.
        this.flgdPrgErr.Sort(SortFlags.Ascending, 0);
      }
    }

    /// <summary>
    /// プログラム表示
    /// </summary>
    /// <param name="p_Grid">プログラム表示用グリッド</param>
    /// <param name="p_Info">表示データ</param>
    public void SetPrgData(C1FlexGrid p_Grid, Common.ProgramInfo p_Info)
    {
      // This method only appends rows. Callers run ClearPrgData first, or the rows would be
      // doubled. The flag is left false on return, even if the caller had set it.
      PrgDataSwap = true;

      string strData = "";
      for (int i = 0; i < p_Info.arrCmdList.Count; i++)
      {
        strData = "";
        Common.CommandData clsData = (Common.CommandData)p_Info.arrCmdList[i];
        // Steps are renumbered from 1 in list order, so the No column always shows the position
        // and never a stored value.
        strData += (i + 1).ToString() + "\t";    // No
        strData += clsData.strCmd + "\t"; // コマンド
        strData += clsData.strOperation1 + "\t"; // オペレーション1
        strData += clsData.strOperation2 + "\t"; // オペレーション2
        strData += clsData.strCondition + "\t";   // 条件
        strData += clsData.strResult + "\t";    // 結果
        strData += clsData.strComment; // コメント
        #region --- 表示 ---
        p_Grid.AddItem(strData);
        p_Grid.Rows[p_Grid.Rows.Count - 1].Height = 19;
        #endregion
      }
      // The grid's Tag is pointed at the list it now shows. Later edits through CellChanged,
      // AddRow, InsertRow and DeleteRow modify this object.
      p_Grid.Tag = p_Info;
      PrgDataSwap = false;
    }
    /// <summary>
    /// サブルーチン部分表示
    /// </summary>
    /// <param name="Info"></param>
    /// <param name="p_Flgd"></param>
    public void SetSubData(Common.ProgramInfo Info, C1FlexGrid p_Flgd)
    {
      // Same row format as SetPrgData, but the grid's Tag is not set here. AddSubMethod has
      // already assigned it.
      string strData = "";

      PrgDataSwap = true;
      for (int i = 0; i <= Info.arrCmdList.Count - 1; i++)
      {
        strData = "";
        Common.CommandData clsData = (Common.CommandData)Info.arrCmdList[i];
        strData += (i + 1).ToString() + "\t";    // No
        strData += clsData.strCmd + "\t"; // コマンド
        strData += clsData.strOperation1 + "\t"; // オペレーション1
        strData += clsData.strOperation2 + "\t"; // オペレーション2
        strData += clsData.strCondition + "\t";   // 条件
        strData += clsData.strResult + "\t";    // 結果
        strData += clsData.strComment; // コメント
        #region --- 表示 ---
        p_Flgd.AddItem(strData);
        p_Flgd.Rows[p_Flgd.Rows.Count - 1].Height = 19;
        #endregion
      }
      PrgDataSwap = false;
    }
    /// <summary>
    /// プログラム表示初期化
    /// </summary>
    /// <param name="p_Grid"></param>
    public void ClearPrgData(C1FlexGrid p_Grid)
    {
      // Keeps the header row and removes every data row. A grid with only the header removes
      // nothing.
      int nRow = p_Grid.Rows.Count;
      // 描画行全削除
      p_Grid.Rows.RemoveRange(D_PRG_DATA_ROW, nRow - D_PRG_DATA_ROW);
    }

    /// <summary>
    /// コマンドテーブルに該当コマンドが登録されているかどうか確認
    /// </summary>
    /// <param name="p_strCommand">コマンド</param>
    /// <returns>コマンドリスト上の位置（見つからない場合は－１）</returns>
    public int IsCommandExist(string p_strCommand)
    {
      // Returns the index of the first exact, case-sensitive match in Common.g_CommandList. An
      // empty string or an unknown command gives -1.
      int nExistPoint = -1;
      if (0 < p_strCommand.Length)
      {
        for (int i = 0; i < Common.g_CommandList.Count; i++)
        {
          Common.ProgramFormat stData = (Common.ProgramFormat)Common.g_CommandList[i];
          if (stData.strCmd == p_strCommand)
          {
            nExistPoint = i;
            break;
          }
        }
      }
      return nExistPoint;
    }

    /// <summary>
    /// プログラムチェック
    /// </summary>
    /// <returns>チェック結果(true:OK false:NG)</returns>
    public bool CheckProgram()
    {
      bool bRet = false;
      ArrayList lstErr = new ArrayList();

      // Blank rows are removed and the tabs merged before checking, so the check and any later
      // save see one flat list.
      DeleteNullRow();
      // Unchecking raises chkSrDivide_CheckedChanged only if the box was checked. That call runs
      // UnionMethod and redraws Main.
      this.chkSrDivide.Checked = false;
      ClearPrgData(this.flgdProg);
      SetPrgData(this.flgdProg, this.m_ProgramInfo);

      // The parent fills lstErr with ProgramErrorData entries. Each entry has a step number and
      // one or more message lines.
      if (m_pParent.CheckProgram(m_ProgramInfo.arrCmdList, lstErr))
      {
        btnErrClose_Click(null, new EventArgs());
        bRet = true;
      }
      else
      {
        int nRows = flgdPrgErr.Rows.Count;
        // Removes data rows from the end until only the header remains, so the new error list is
        // not appended to the old one.
        for (int i = 0; i < (nRows - D_PRG_DATA_ROW); i++)
        {
          // 行数再指定
          flgdPrgErr.RemoveItem();
        }
        for (int i = 0; i < lstErr.Count; i++)
        {
          Common.ProgramErrorData clsErr = (Common.ProgramErrorData)lstErr[i];
          for (int j = 0; j < clsErr.arrDetail.Count; j++)
          {
            string strData = (string)clsErr.arrDetail[j];
            // Each detail line becomes its own row, so a step with two messages appears twice with
            // the same number.
            flgdPrgErr.AddItem(clsErr.strNo + "\t" + strData);
          }
        }
        this.ChangeErrDisp(true);
        #region --- カーソル位置変更 ---
        if (0 < lstErr.Count)
        {
          Common.ProgramErrorData clsErr = (Common.ProgramErrorData)lstErr[0];
          int nErrNo = 0;
          Int32.TryParse(clsErr.strNo, out nErrNo);
          // Moves the cursor to the first error's step. Step "12" maps to grid row 12. A
          // non-numeric or out-of-range number leaves the cursor where it is.
          if ((D_PRG_DATA_ROW <= (nErrNo - 1 + D_PRG_DATA_ROW)) &&
            ((nErrNo - 1 + D_PRG_DATA_ROW) < flgdProg.Rows.Count))
          {
            flgdProg.Col = (int)Common.PrgColumn.No;
            flgdProg.Row = nErrNo - 1 + D_PRG_DATA_ROW;
          }
        }
        #endregion
      }
      return bRet;
    }

    /// <summary>
    /// プログラムデータをコピー
    /// </summary>
    /// <param name="p_Grid">対象グリッド名</param>
    public void PrgDataCopy(C1FlexGrid p_Grid)
    {
      // The clipboard is cleared even when nothing is selected, so an empty selection leaves it
      // empty.
      System.Windows.Forms.Clipboard.Clear();
      if (0 < p_Grid.Clip.Length)
      {
        // Clip gives the selection as tab-separated columns and newline-separated rows, which is
        // the format PrgDataPaste reads.
        Clipboard.SetText(p_Grid.Clip);
      }
    }

    /// <summary>
    /// プログラムデータを貼り付け
    /// </summary>
    /// <param name="p_Grid">対象グリッド名</param>
    public void PrgDataPaste(C1FlexGrid p_Grid)
    {
      string[] strLine, strCell;

      // 文字列を取得
      string strClip = Clipboard.GetText();
      // Trailing line breaks are trimmed so a final newline does not create an extra blank line.
      // Every style of line break is accepted.
      strLine = strClip.TrimEnd(new char[] { '\r', '\n' }).Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);

      // Pasting starts at the cursor row and never adds rows. Lines beyond the grid's last row are
      // dropped.
      for (int i = 0; (i < strLine.Length) && ((p_Grid.Row + i) < p_Grid.Rows.Count); i++)
      {
        strCell = strLine[i].Split('\t');
        // ブロック表示位置を判別
        if (1 == p_Grid.Col)
        {
          // データ貼り付け
          for (int j = 1; (j - 1 < strCell.Length) && (j < 7); j++)
          {
            // Each cell is blanked before it is written. Both writes pass through CellChanged, so
            // the model follows the pasted text.
            p_Grid[p_Grid.Row + i, j] = "";
            p_Grid[p_Grid.Row + i, j] = strCell[j - 1];
          }
        }
        #region --- ブロック表示位置がプログラム表示欄以外だった場合処理中断 ---
        else
        {
          Common.DispMessage(393);
          return;
        }
        #endregion
      }
    }

    /// <summary>
    /// プログラム挿入
    /// </summary>
    /// <param name="p_Grid">対象グリッド名</param>
    public void AddRow(C1FlexGrid p_Grid)
    {
      Common.ProgramInfo clsTabData = (Common.ProgramInfo)p_Grid.Tag;
      clsTabData.arrCmdList.Add(new Common.CommandData());
      // Callers only add a row while the cursor is on the last row, so Row+1 is the new step's
      // number. With the cursor on row 5, the new row shows 6.
      p_Grid.AddItem((p_Grid.Row + 1).ToString());
      p_Grid.Rows[p_Grid.Rows.Count - 1].Height = 19;
    }

    /// <summary>
    /// プログラム挿入（ボタン処理)
    /// </summary>
    /// <param name="p_Grid">対象グリッド名</param>
    public void InsertRow(C1FlexGrid p_Grid)
    {
      int nBegRow = p_Grid.Row;
      int nEndRow = p_Grid.RowSel;
      // The insert position comes from the cursor row, not from the top of the normalised
      // selection.
      int nInsertRow = (p_Grid.Row - D_PRG_DATA_ROW);

      Common.ProgramInfo clsTabData = (Common.ProgramInfo)p_Grid.Tag;
      PrgDataSwap = true;
      if (nEndRow < nBegRow)
      {
        // 逆転していたら直す
        int nTmp = nBegRow;
        nBegRow = nEndRow;
        nEndRow = nTmp;
      }
      // One blank command is inserted per selected row. Selecting rows 2–4 inserts three.
      int nCount = nEndRow - nBegRow + 1;
      #region --- カーソルが正当な範囲かチェック ---
      if ((D_PRG_DATA_ROW < nBegRow) || (nBegRow < (clsTabData.arrCmdList.Count + D_PRG_DATA_ROW)))
      {
        // メイン行数をカウント
        int nPos = 0;
        int nCount2 = 0;
        for (int i = 0; i < this.TabControl.TabPages.Count; i++)
        {
          C1FlexGrid Grid = this.GetTabGrid(this.TabControl.TabPages[i]);
          // Rows are counted in every tab, then this tab's list size is subtracted, leaving the
          // steps held by the other tabs.
          nCount2 += Grid.Rows.Count - D_PRG_DATA_ROW;
        }
        nCount2 -= clsTabData.arrCmdList.Count;

        for (nPos = 0; nPos < nCount; nPos++)
        {
          clsTabData.arrCmdList.Insert(nInsertRow + nPos, new Common.CommandData());
        }
        // After the inserts, any excess over Common.D_MAX_PRG_STEP_1 is cut from the end of this
        // tab's list. If the other tabs hold 10 steps and this list is 3 over the remaining room,
        // its last 3 entries are dropped.
        if (Common.D_MAX_PRG_STEP_1 < (nCount2 + clsTabData.arrCmdList.Count))
        {
          clsTabData.arrCmdList.RemoveRange(clsTabData.arrCmdList.Count - (nCount2 + clsTabData.arrCmdList.Count - Common.D_MAX_PRG_STEP_1), (nCount2 + clsTabData.arrCmdList.Count - Common.D_MAX_PRG_STEP_1));
        }
        // The grid is rebuilt from the list and the cursor put back at the top of the former
        // selection.
        ClearPrgData(p_Grid);
        SetPrgData(p_Grid, clsTabData);
        p_Grid.Row = nBegRow;
        DataEdit = true;
      #endregion
      }
      #region --- 最大行より後の行に挿入しようとした場合 ---
      else
      {
        MessageBox.Show(Common.GetResourceStr(388) + "\r\n" + Common.GetResourceStr(389), Application.ProductName);
      }
      #endregion
      PrgDataSwap = false;
    }

    /// <summary>
    /// プログラム削除
    /// </summary>
    /// <param name="p_Grid">対象グリッド名</param>
    public void DeleteRow(C1FlexGrid p_Grid)
    {
      int nBegRow = p_Grid.Row;
      int nEndRow = p_Grid.RowSel;
      int nDelRow = (p_Grid.Row - D_PRG_DATA_ROW);

      Common.ProgramInfo clsTabData = (Common.ProgramInfo)p_Grid.Tag;
      PrgDataSwap = true;
      if (nEndRow < nBegRow)
      {
        // 逆転していたら直す
        int nTmp = nBegRow;
        nBegRow = nEndRow;
        nEndRow = nTmp;
      }
      // All selected rows are removed from the list, starting at the top of the normalised
      // selection.
      int nCount = nEndRow - nBegRow + 1;
      #region --- カーソルが正当な範囲かチェック ---
      if ((0 < nBegRow) || (nBegRow < (Common.D_POS_MAX + 1)))
      {
        if (0 < clsTabData.arrCmdList.Count)
        {
          clsTabData.arrCmdList.RemoveRange(nBegRow - D_PRG_DATA_ROW, nCount);
          ClearPrgData(p_Grid);
          SetPrgData(p_Grid, clsTabData);
          // The cursor moves to the row above the deleted block, but never above the first data
          // row. Deleting rows 4–6 leaves it on row 3, and deleting row 1 leaves it on row 1.
          p_Grid.Row = ((D_PRG_DATA_ROW <= (nBegRow - 1)) ? (nBegRow - 1) : D_PRG_DATA_ROW);
          DataEdit = true;
        }
      #endregion
      }
      #region --- 範囲外の行を削除しようとした場合 ---
      else
      {
        MessageBox.Show(Common.GetResourceStr(386) + "\r\n" + Common.GetResourceStr(387), Application.ProductName);
      }
      #endregion
      PrgDataSwap = false;
    }

    /// <summary>
    /// 空行削除処理
    /// </summary>
    public void DeleteNullRow()
    {
      PrgDataSwap = true;
      for (int i = 0; i < this.TabControl.TabCount; i++)
      {
        C1FlexGrid Grid = this.GetTabGrid(this.TabControl.TabPages[i]);
        Common.ProgramInfo clsTabData = (Common.ProgramInfo)Grid.Tag;
        for (int j = 0; j < clsTabData.arrCmdList.Count; j++)
        {
          Common.CommandData clsData = (Common.CommandData)clsTabData.arrCmdList[j];
          // Rows with an empty command are removed, but one entry always stays. [blank, MOV,
          // blank] becomes [MOV], and [blank, blank] becomes [blank].
          if ((1 < clsTabData.arrCmdList.Count) && (0 >= clsData.strCmd.Length))
          {
            #region --- 空行削除 ---
            clsTabData.arrCmdList.RemoveAt(j);
            // The index is stepped back after RemoveAt, so the entry that moved into slot j is
            // tested too.
            j--;
            DataEdit = true;
            #endregion
          }
        }
        if (null != Grid)
        {
          // Every tab's grid is rebuilt, even if nothing was removed from it.
          ClearPrgData(Grid);
          this.SetPrgData(Grid, clsTabData);
        }
      }
      PrgDataSwap = false;
    }

    /// <summary>
    /// アクティブなグリッドを取得
    /// </summary>
    /// <returns>アクティブなグリッドオブジェクト　null - アクティブなグリッドがない</returns>
    public C1FlexGrid GetActiveGrid()
    {
      C1FlexGrid Grid = null;
      TabPage clsTab = this.TabControl.SelectedTab;
      // Returns the first grid on the selected page, or null if the page holds none.
      foreach (Control clsControl in clsTab.Controls)
      {
        if (clsControl is C1FlexGrid)
        {
          Grid = (C1FlexGrid)clsControl;
          break;
        }
      }
      return Grid;
    }

    /// <summary>
    /// 指定タブからグリッドを取得
    /// </summary>
    /// <param name="p_TabPage">取得対象タブページ</param>
    /// <returns>タブ内のグリッドオブジェクト　null - アクティブなグリッドがない</returns>
    public C1FlexGrid GetTabGrid(TabPage p_TabPage)
    {
      C1FlexGrid Grid = null;
      // Same search as GetActiveGrid, but for any page. This lets the code count rows and read
      // data in tabs that are not shown.
      foreach (Control clsControl in p_TabPage.Controls)
      {
        if (clsControl is C1FlexGrid)
        {
          Grid = (C1FlexGrid)clsControl;
          break;
        }
      }
      return Grid;
    }

    /// <summary>
    /// サブルーチンタブ&グリッドを追加する
    /// </summary>
    /// <param name="p_strNo">追加タブページ・グリッドの番号</param>
    /// <param name="p_Info">設定するプログラムデータ</param>
    /// <returns></returns>
    public C1FlexGrid AddSubMethod(string p_strNo, Common.ProgramInfo p_Info)
    {
      // The tab text is "SR" followed by the number and trailing spaces. The same text becomes the
      // grid's Name.
      string strTabPages = "SR" + p_strNo + "    ";
      TabControl.TabPages.Add(strTabPages);
      //設定を移植
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProgram));
      C1.Win.C1FlexGrid.C1FlexGrid flgdSubProg = new global::C1.Win.C1FlexGrid.C1FlexGrid();

      ((System.ComponentModel.ISupportInitialize)(flgdSubProg)).BeginInit();
      // The column layout comes from the main grid's resource, so captions indexed by
      // Common.PrgColumn line up the same way.
      flgdSubProg.ColumnInfo = resources.GetString("flgdProg.ColumnInfo");
      flgdSubProg.KeyActionEnter = global::C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
      flgdSubProg.KeyActionTab = global::C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
      flgdSubProg.Location = new System.Drawing.Point(6, 5);
      flgdSubProg.Name = strTabPages;
      flgdSubProg.Rows.Count = 1;
      flgdSubProg.Rows.DefaultSize = 16;
      flgdSubProg.Size = new System.Drawing.Size(587, 299);
      flgdSubProg.TabIndex = 2;
      // All of the main grid's handlers are attached, so sub-routine tabs follow the same input,
      // validation and menu rules.
      flgdSubProg.StartEdit += new RowColEventHandler(this.flgdProg_StartEdit);
      flgdSubProg.SetupEditor += new RowColEventHandler(this.flgdProg_SetupEditor);
      flgdSubProg.ValidateEdit += new ValidateEditEventHandler(this.flgdProg_ValidateEdit);
      flgdSubProg.KeyDownEdit += new KeyEditEventHandler(this.flgdProg_KeyDownEdit);
      flgdSubProg.KeyPressEdit += new KeyPressEditEventHandler(this.flgdProg_KeyPressEdit);
      flgdSubProg.CellChanged += new RowColEventHandler(this.flgdProg_CellChanged);
      flgdSubProg.KeyDown += new KeyEventHandler(this.flgdProg_KeyDown);
      flgdSubProg.Leave += new EventHandler(this.flgdProg_Leave);
      flgdSubProg.LeaveEdit += new RowColEventHandler(this.flgdProg_LeaveEdit);
      flgdSubProg.MouseDown += new MouseEventHandler(this.flgdProg_MouseDown);

      this.TabControl.TabPages[this.TabControl.TabPages.Count - 1].Controls.Add(flgdSubProg);
      // The page's Tag takes numSrNo's current value at the moment of the call.
      this.TabControl.TabPages[this.TabControl.TabPages.Count - 1].Tag = this.numSrNo.Value;
      ((System.ComponentModel.ISupportInitialize)(flgdSubProg)).EndInit();

      // プログラムデータスワップ
      PrgDataSwap = true;
      // プログラム表示用グリッドの設定
      flgdSubProg.Rows[0].Height = 30;
      flgdSubProg.Cols[(int)Common.PrgColumn.No].Caption = Common.GetResourceStr(711);
      flgdSubProg.Cols[(int)Common.PrgColumn.Command].Caption = Common.GetResourceStr(726);
      flgdSubProg.Cols[(int)Common.PrgColumn.Operation1].Caption = Common.GetResourceStr(727);
      flgdSubProg.Cols[(int)Common.PrgColumn.Operation2].Caption = Common.GetResourceStr(728);
      flgdSubProg.Cols[(int)Common.PrgColumn.Condition].Caption = Common.GetResourceStr(729);
      flgdSubProg.Cols[(int)Common.PrgColumn.Result].Caption = Common.GetResourceStr(730);
      flgdSubProg.Cols[(int)Common.PrgColumn.Comment].Caption = Common.GetResourceStr(731);
      // The size is taken from the tab control's current size, and the anchors keep it following
      // later resizes.
      flgdSubProg.Height = TabControl.Height - 35;
      flgdSubProg.Width = TabControl.Width - 18;
      flgdSubProg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      // The grid is tied to its own ProgramInfo but left with only the header row. Callers fill it
      // with SetSubData.
      flgdSubProg.Tag = p_Info;
      //プログラムデータスワップ解除
      PrgDataSwap = false;
      return flgdSubProg;
    }
    /// <summary>
    /// Rebuilds m_ProgramInfo from p_Info: each SR…SRET block goes to a new tab, and all other
    /// steps stay in Main in order. [A, SR 2, B, SRET, C] gives Main [A, C] and a tab "SR2" holding
    /// [SR 2, B, SRET].
    /// </summary>
    public void DivideMethod(Common.ProgramInfo p_Info)
    {
      // The argument must not be m_ProgramInfo itself, because this line would empty the list
      // before it is read.
      this.m_ProgramInfo.arrCmdList.Clear();
      for (int i = 0; i < p_Info.arrCmdList.Count; i++)
      {
        Common.CommandData clsData = (Common.CommandData)p_Info.arrCmdList[i];
        if ("SR" == clsData.strCmd) //SR分離
        {
          Common.ProgramInfo Info = new Common.ProgramInfo();
          Info.arrCmdList.Add(clsData);
          // Skips the SR step already added, so the inner loop starts at the first step inside the
          // block.
          i++;
          // If no SRET follows an SR, the rest of the program is consumed into the block but no
          // tab is created, so those rows are kept in Main.
          for (; i < p_Info.arrCmdList.Count; i++)
          {
            Common.CommandData clsSubData = (Common.CommandData)p_Info.arrCmdList[i];
            Info.arrCmdList.Add(clsSubData);
            if ("SRET" == clsSubData.strCmd)
            {
              C1FlexGrid Grid = this.AddSubMethod(clsData.strOperation1, Info);
              SetSubData(Info, Grid);
              // After the break, i is on the SRET, and the outer loop's increment moves past it.
              break;
            }
          }
          // Only true when no SRET was found. An SRET as the very last step leaves i at Count−1,
          // so its block is not copied into Main.
          if (i >= p_Info.arrCmdList.Count)
          {
            m_ProgramInfo.arrCmdList.AddRange(Info.arrCmdList);
          }
        }
        else
        {
          m_ProgramInfo.arrCmdList.Add(clsData);
        }
      }
    }
    /// <summary>
    /// Concatenates the lists in tab order, Main first, so blocks end up after the main steps
    /// wherever they started. The example from DivideMethod comes back as [A, C, SR 2, B, SRET].
    /// </summary>
    public void UnionMethod()
    {
      Common.ProgramInfo Info = new Common.ProgramInfo();
      // The title is carried over so the replacement object keeps it.
      Info.strTitle = m_ProgramInfo.strTitle;

      int nTabCount = this.TabControl.TabCount;
      for (int i = 0; i < nTabCount; i++)
      {
        C1FlexGrid Grid = this.GetTabGrid(this.TabControl.TabPages[i]);
        if (null != Grid)
        {
          Common.ProgramInfo progInfo = (Common.ProgramInfo)Grid.Tag;
          for (int j = 0; j < progInfo.arrCmdList.Count; j++)
          {
            Info.arrCmdList.Add(progInfo.arrCmdList[j]);
          }
        }
      }
      // タブページは削除（i=1の時、TabPage[i]を削除するとエラーになるのでここでチェック）
      for (int i = 1; i < nTabCount; i++)
      {
        // Pages are always removed from the end, so the first page (Main) stays.
        this.TabControl.TabPages.RemoveAt(this.TabControl.TabCount - 1);
      }
      // m_ProgramInfo is replaced, not edited, so flgdProg's Tag still points at the old object
      // until SetPrgData is called again.
      m_ProgramInfo = Info.Clone();
    }
    #endregion

    #region ***** プロパティ-*****
    /// <summary>
    /// 表示用プログラムデータプロパティ
    /// </summary>
    public Common.ProgramInfo ProgramData { get { return this.m_ProgramInfo; } set { m_ProgramInfo = value; } }

    /// <summary>
    /// プログラムパスプロパティ
    /// </summary>
    public string FilePath
    {
      get { return m_strFilePath; }
      set
      {
        m_strFilePath = value;
        // The window title shows the file name without folder or extension. A path ending in
        // \abc.xyz gives abc.
        string strFile = value.Substring(value.LastIndexOf("\\") + 1, value.LastIndexOf(".") - value.LastIndexOf("\\") - 1);
        this.Text = Common.GetResourceStr(733) + "-" + strFile;
      }
    }

    /// <summary>
    /// プログラムデータ編集状態プロパティ
    /// </summary>
    public bool DataEdit { get { return this.m_bDataEdit; } set { m_bDataEdit = value; } }

    /// <summary>
    /// プログラムデータスワッププロパティ
    /// </summary>
    public bool PrgDataSwap
    {
      get { return this.m_bSwap; }
      set { this.m_bSwap = value; }
    }

    /// <summary>
    /// プログラム画面タイトル
    /// </summary>
    public string DlgTitle
    {
      // The value is appended straight after the resource text with no separator, unlike FilePath,
      // which inserts "-".
      set { this.Text = Common.GetResourceStr(733) + value; }
    }

    public int PrgNo { get { return this.m_nPrgNo; } set { m_nPrgNo = value; } }
    #endregion

    #region ***** フォームメンバ変数 *****
    /// <summary>
    /// 表示用プログラムデータ
    /// </summary>
    private Common.ProgramInfo m_ProgramInfo = new Common.ProgramInfo();
    /// <summary>
    /// プログラムファイルパス
    /// </summary>
    private string m_strFilePath = "";
    /// <summary>
    /// プログラム編集状態フラグ
    /// </summary>
    private bool m_bDataEdit = false;
    /// <summary>
    /// プログラムデータスワップフラグ
    /// </summary>
    private bool m_bSwap = false;
    /// <summary>
    /// フォーム使用元ポインタ
    /// </summary>
    private FrmMain m_pParent = null;
    /// <summary>
    /// Held only through the PrgNo property.
    /// </summary>
    private int m_nPrgNo = 0;
    /// <summary>
    /// プログラム列位置
    /// </summary>
    static public int D_PRG_DATA_ROW = 1;
    #endregion


  }
}
