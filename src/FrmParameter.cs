/*
 * Drives the parameter settings window for up to four axes. On load it fills the per-axis combo
 * boxes, shows the shared device list, and greys the axes beyond the configured count. It then
 * starts in controller mode and reads the settings at once when the shared port is open, or starts
 * in file mode when it is not. Each numeric text box has two handlers: a KeyPress handler that
 * lets a key through only when CheckInputText or CheckInputDoubleText accepts it, and a Validated
 * handler that empties the box when its range check fails. Each field's digit-length argument and
 * its range bounds are written separately in those two handlers, so changing a field's range means
 * editing both.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SELNEFEN
{
    /// <summary>
    /// パラメータ設定画面
    /// </summary>
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// メインフォーム
        /// </summary>
        public FrmMain frmMain
        {
            // Reads and writes go straight to m_pParent, so the property and the field are one
            // value; the constructor sets it through this property.
            get { return m_pParent; }
            set { m_pParent = value; }
        }

        private IContainer components = null;
        /// <summary>
        /// The main form handed to the constructor; this class only stores it and hands it back
        /// through frmMain.
        /// </summary>
        private FrmMain m_pParent;

        /// <summary>
        /// パラメータクラス
        /// </summary>
        public Common.Parameter m_Parameter = new Common.Parameter();


        /// <summary>
        /// Axis count in use. It stays 0 until FrmParameter_Load copies it from
        /// Common.g_SystemInfo.nAxisNum and passes it to ChangeEnableAxis.
        /// </summary>
        private int m_nAxisNum = 0;
        private bool m_bSetData = false;
        /// <summary>
        /// The EMG logic of the parameters last shown. The screen has no field for it, so it is
        /// kept here and handed on with the screen's values.
        /// </summary>
        private long m_nEMGLogic = 0;

        private Common.PrintInfo m_PrintInfo = new Common.PrintInfo();


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="p_Main">メインフォーム</param>
        public FrmParameter(FrmMain p_Main)
        {
            // Creates the controls first, because every handler in this class reads or writes
            // controls that this call builds.
            InitializeComponent();

            // Stores the caller's main form through the frmMain property, which writes m_pParent.
            frmMain = p_Main;     // メインフォーム
        }     


        /// <summary>
        /// フォームロード
        /// </summary>        
        /// <remarks>
        /// フォームが表示された時の処理をここに書く
        /// </remarks> 
        private void FrmParameter_Load(object sender, EventArgs e)
        {
            // オーナードロー
            Common.InitFormDisp(this);

            // 軸数設定
            m_nAxisNum = Common.g_SystemInfo.nAxisNum;

            // コンボボックスリスト
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                // 送り方式
                Control[] conDrive = this.Controls.Find("cmbAutoDrive" + (i + 1).ToString(), true);
                // Find searches nested containers too, because its second argument is true, and
                // the name uses i+1, so the pass with i=2 looks for cmbAutoDrive3. When nothing
                // matches, the array is empty and this axis is skipped without error. A match must
                // be a ComboBox or the cast throws. The drive combo gets resource strings 641 and
                // 642, and no selection is set here.
                if (conDrive.Length > 0)
                {
                    ((ComboBox)conDrive[0]).Items.Add(Common.GetResourceStr(641));
                    ((ComboBox)conDrive[0]).Items.Add(Common.GetResourceStr(642));
                }
                // タイプ
                Control[] conType = this.Controls.Find("cmbType" + (i + 1).ToString(), true);
                // The type combo gets a single item and is selected at index 0 at once. It is the
                // only one of the four combos that has a selection after load.
                if (conType.Length > 0)
                {
                    ((ComboBox)conType[0]).Items.Add(Common.GetResourceStr(643));
                    ((ComboBox)conType[0]).SelectedIndex = 0;
                } 
                // 動作設定
                Control[] conFunction = this.Controls.Find("cmbFunction" + (i + 1).ToString(), true);
                // The function combo gets items 652 and 653 and is left without a selection, like
                // the drive combo.
                if (conFunction.Length > 0)
                {
                    ((ComboBox)conFunction[0]).Items.Add(Common.GetResourceStr(652));
                    ((ComboBox)conFunction[0]).Items.Add(Common.GetResourceStr(653));
                }
                // ソフトリミット
                Control[] conSoftLimit = this.Controls.Find("cmbSoftLimit" + (i + 1).ToString(), true);
                // The soft limit combo gets items 655 and 656 by the same pattern. cmbAxis, just
                // below, gains one entry on every pass whether or not any combo was found, using
                // resource 220+i, so the third pass adds resource 222.
                if (conSoftLimit.Length > 0)
                {
                    ((ComboBox)conSoftLimit[0]).Items.Add(Common.GetResourceStr(655));
                    ((ComboBox)conSoftLimit[0]).Items.Add(Common.GetResourceStr(656));
                }
                // 軸設定
                cmbAxis.Items.Add(Common.GetResourceStr(220 + i));
            }

            // Shows the shared Common.g_arrDeviceList before the start mode is chosen below.
            DispDeviceList(Common.g_arrDeviceList);

            // 軸データをグレー
            ChangeEnableAxis(m_nAxisNum);

            // The shared port state picks the start mode: open means controller, closed means
            // file.
            if (Common.g_Comm.IsOpen)
            {
                // In controller mode the buttons are set up first, then the radio button is
                // checked, and last the read button's click handler is called with the load
                // event's own sender and args. That read runs only after the combo lists are
                // filled and the axes are enabled or greyed.
                SetButtonDisp(Common.ParamOpeObject.Controller);
                // Marks the controller option as the current source before the read below starts.
                rdoController.Checked = true;

                // 自動的にコントローラから設定値を読み込み
                btnReadOpen_Click(sender, e);
            }
            else
            {
                // With no open port the buttons are set for file work, and nothing is read during
                // load.
                SetButtonDisp(Common.ParamOpeObject.File);
                // Marks the file option so the radio buttons match the button state just set.
                rdoFile.Checked = true;
            }
        }


        #region テキスト入力

        /// <summary>
        /// 原点オフセット値 キー入力 軸1
        /// </summary>
        private void txtOffset1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The key is marked handled first, so by default it never reaches the box; only an
            // accepting check clears the flag below. The check gets the key code, this box, the
            // range 0x30 to 0x39 (ASCII '0' to '9') and 5, which equals the digit count of 65535,
            // the upper bound txtOffset1_Validated passes. Whether Backspace or other control keys
            // get through depends wholly on CheckInputText.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtOffset1, 0x30, 0x39, 5))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 原点オフセット値 キー入力 軸2
        /// </summary>
        private void txtOffset2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as axis 1 with length 5. The check is given the box as well as the key,
            // so each handler must pass its own box.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtOffset2, 0x30, 0x39, 5))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 原点オフセット値 キー入力 軸3
        /// </summary>
        private void txtOffset3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 3 copy of the offset filter; keep the 5 in step with the other offset boxes and
            // their Validated bound of 65535.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtOffset3, 0x30, 0x39, 5))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 原点オフセット値 キー入力 軸4
        /// </summary>
        private void txtOffset4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 4 copy of the offset filter, with the same arguments.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtOffset4, 0x30, 0x39, 5))
            {
                e.Handled = false;
            }
        }


        /// <summary>
        /// 製品押え力 キー入力 軸1
        /// </summary>
        private void txtPush1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Length 3 equals the digit count of 255, the upper bound the push-force Validated
            // handlers pass. A typed 999 gets past the key filter, so only txtPush1_Validated can
            // reject it.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtPush1, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 製品押え力 キー入力 軸2
        /// </summary>
        private void txtPush2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same push-force filter for axis 2, length 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtPush2, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 製品押え力 キー入力 軸3
        /// </summary>
        private void txtPush3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same push-force filter for axis 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtPush3, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 製品押え力 キー入力 軸4
        /// </summary>
        private void txtPush4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same push-force filter for axis 4.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtPush4, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }


        /// <summary>
        /// 搬送速度 キー入力 軸1
        /// </summary>
        private void txtVel1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Speed fields use 2, the digit count of 60, their Validated upper bound. A typed 99
            // still gets past the keys and is left to txtVel1_Validated.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtVel1, 0x30, 0x39, 2))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 搬送速度 キー入力 軸2
        /// </summary>
        private void txtVel2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 2 speed filter, length 2.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtVel2, 0x30, 0x39, 2))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 搬送速度 キー入力 軸3
        /// </summary>
        private void txtVel3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 3 speed filter, length 2.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtVel3, 0x30, 0x39, 2))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 搬送速度 キー入力 軸4
        /// </summary>
        private void txtVel4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 4 speed filter, length 2.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtVel4, 0x30, 0x39, 2))
            {
                e.Handled = false;
            }
        }


        /// <summary>
        /// 原点復帰速度 キー入力 軸1
        /// </summary>
        private void txtOfsVel1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The origin-return speed uses the same length 2 and, later, the same 1 to 60 bounds
            // as the conveying speed.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtOfsVel1, 0x30, 0x39, 2))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 原点復帰速度 キー入力 軸2
        /// </summary>
        private void txtOfsVel2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 2 origin-return speed, same arguments as axis 1.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtOfsVel2, 0x30, 0x39, 2))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 原点復帰速度 キー入力 軸3
        /// </summary>
        private void txtOfsVel3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 3 origin-return speed, same arguments.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtOfsVel3, 0x30, 0x39, 2))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 原点復帰速度 キー入力 軸4
        /// </summary>
        private void txtOfsVel4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 4 origin-return speed, same arguments.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtOfsVel4, 0x30, 0x39, 2))
            {
                e.Handled = false;
            }
        }


        /// <summary>
        /// 製品押付速度 キー入力 軸1
        /// </summary>
        private void txtPushVel1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The press speed also uses length 2, paired with Validated bounds of 1 and 60.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtPushVel1, 0x30, 0x39, 2))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 製品押付速度 キー入力 軸2
        /// </summary>
        private void txtPushVel2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 2 press speed, same arguments.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtPushVel2, 0x30, 0x39, 2))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 製品押付速度 キー入力 軸3
        /// </summary>
        private void txtPushVel3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 3 press speed, same arguments.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtPushVel3, 0x30, 0x39, 2))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 製品押付速度 キー入力 軸4
        /// </summary>
        private void txtPushVel4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 4 press speed, same arguments.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtPushVel4, 0x30, 0x39, 2))
            {
                e.Handled = false;
            }
        }


        /// <summary>
        /// 動作ｼｰｹﾝｽ番号 キー入力 軸1
        /// </summary>
        private void txtSeq1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The sequence number gets length 1, so the key filter lets through any single digit,
            // including 0 and 5 through 9. The bounds 1 and 4 are applied only in
            // txtSeq1_Validated.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtSeq1, 0x30, 0x39, 1))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 動作ｼｰｹﾝｽ番号 キー入力 軸2
        /// </summary>
        private void txtSeq2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 2 sequence number, length 1.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtSeq2, 0x30, 0x39, 1))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 動作ｼｰｹﾝｽ番号 キー入力 軸3
        /// </summary>
        private void txtSeq3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 3 sequence number, length 1.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtSeq3, 0x30, 0x39, 1))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 動作ｼｰｹﾝｽ番号 キー入力 軸4
        /// </summary>
        private void txtSeq4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 4 sequence number, length 1.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtSeq4, 0x30, 0x39, 1))
            {
                e.Handled = false;
            }
        }


        /// <summary>
        /// ストローク設定 キー入力 軸1
        /// </summary>
        private void txtStroke1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Stroke is the only field group sent to CheckInputDoubleText instead of
            // CheckInputText, with 7 as the last argument. Its Validated handler then turns the
            // text into a double through StrokeValidate and rewrites it with three decimals.
            e.Handled = true;
            if (CheckInputDoubleText((int)e.KeyChar, txtStroke1, 0x30, 0x39, 7))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// ストローク設定 キー入力 軸2
        /// </summary>
        private void txtStroke2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 2 stroke, same CheckInputDoubleText arguments.
            e.Handled = true;
            if (CheckInputDoubleText((int)e.KeyChar, txtStroke2, 0x30, 0x39, 7))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// ストローク設定 キー入力 軸3
        /// </summary>
        private void txtStroke3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 3 stroke, same arguments.
            e.Handled = true;
            if (CheckInputDoubleText((int)e.KeyChar, txtStroke3, 0x30, 0x39, 7))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// ストローク設定 キー入力 軸4
        /// </summary>
        private void txtStroke4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 4 stroke, same arguments.
            e.Handled = true;
            if (CheckInputDoubleText((int)e.KeyChar, txtStroke4, 0x30, 0x39, 7))
            {
                e.Handled = false;
            }
        }


        /// <summary>
        /// リード設定 キー入力 軸1
        /// </summary>
        private void txtLead1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lead uses length 3 against a Validated upper bound of 255, so 256 to 999 get past
            // the keys and are left to the range check.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtLead1, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// リード設定 キー入力 軸2
        /// </summary>
        private void txtLead2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 2 lead, length 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtLead2, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// リード設定 キー入力 軸3
        /// </summary>
        private void txtLead3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 3 lead, length 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtLead3, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// リード設定 キー入力 軸4
        /// </summary>
        private void txtLead4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 4 lead, length 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtLead4, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }


        /// <summary>
        /// パルス数設定 キー入力 軸1
        /// </summary>
        private void txtPulse1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pulse count uses length 5, while its Validated upper bound is 32767, so typed values
            // from 32768 to 99999 get past the key filter and fall to txtPulse1_Validated.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtPulse1, 0x30, 0x39, 5))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// パルス数設定 キー入力 軸2
        /// </summary>
        private void txtPulse2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 2 pulse count, length 5.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtPulse2, 0x30, 0x39, 5))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// パルス数設定 キー入力 軸3
        /// </summary>
        private void txtPulse3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 3 pulse count, length 5.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtPulse3, 0x30, 0x39, 5))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// パルス数設定 キー入力 軸4
        /// </summary>
        private void txtPulse4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 4 pulse count, length 5.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtPulse4, 0x30, 0x39, 5))
            {
                e.Handled = false;
            }
        }


        /// <summary>
        /// JOG速度 キー入力 軸1
        /// </summary>
        private void txtJogVel1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Jog speed uses length 2. Its Validated upper bound is 50, lower than the 60 used for
            // the other speeds, so 51 to 99 get past here.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtJogVel1, 0x30, 0x39, 2))
            {
                e.Handled = false;
            }
            
        }

        /// <summary>
        /// JOG速度 キー入力 軸2
        /// </summary>
        private void txtJogVel2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 2 jog speed, length 2.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtJogVel2, 0x30, 0x39, 2))
            {
                e.Handled = false;
            }
            
        }

        /// <summary>
        /// JOG速度 キー入力 軸3
        /// </summary>
        private void txtJogVel3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 3 jog speed, length 2.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtJogVel3, 0x30, 0x39, 2))
            {
                e.Handled = false;
            }
            
        }

        /// <summary>
        /// JOG速度 キー入力 軸4
        /// </summary>
        private void txtJogVel4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 4 jog speed, length 2.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtJogVel4, 0x30, 0x39, 2))
            {
                e.Handled = false;
            }
            
        }


        /// <summary>
        /// ｱﾗｰﾑﾀｲﾏｰ キー入力 軸1
        /// </summary>
        private void txtAlarm1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The alarm timer uses length 5 to match 65535. Its Validated handler passes a lower
            // bound of 5 instead of the usual 1, so a single digit such as 3 passes this filter
            // and is judged only there.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtAlarm1, 0x30, 0x39, 5))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// ｱﾗｰﾑﾀｲﾏｰ キー入力 軸2
        /// </summary>
        private void txtAlarm2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 2 alarm timer, length 5.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtAlarm2, 0x30, 0x39, 5))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// ｱﾗｰﾑﾀｲﾏｰ キー入力 軸3
        /// </summary>
        private void txtAlarm3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 3 alarm timer, length 5.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtAlarm3, 0x30, 0x39, 5))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// ｱﾗｰﾑﾀｲﾏｰ キー入力 軸4
        /// </summary>
        private void txtAlarm4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 4 alarm timer, length 5.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtAlarm4, 0x30, 0x39, 5))
            {
                e.Handled = false;
            }
        }


        /// <summary>
        /// 位置決め許容値 キー入力 軸1
        /// </summary>
        private void txtInpWID1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Positioning tolerance uses length 3. Its Validated lower bound is 0, not 1, so a
            // typed 0 is handed to a check that starts at zero.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtInpWID1, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 位置決め許容値 キー入力 軸2
        /// </summary>
        private void txtInpWID2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 2 positioning tolerance, length 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtInpWID2, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 位置決め許容値 キー入力 軸3
        /// </summary>
        private void txtInpWID3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 3 positioning tolerance, length 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtInpWID3, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 位置決め許容値 キー入力 軸4
        /// </summary>
        private void txtInpWID4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 4 positioning tolerance, length 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtInpWID4, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }


        /// <summary>
        /// ﾎｰﾙﾄﾞﾀｲﾏｰ キー入力 軸1
        /// </summary>
        private void txtHoldTime1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The hold timer follows the tolerance pattern: length 3 here, bounds 0 and 255 in
            // Validated.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtHoldTime1, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// ﾎｰﾙﾄﾞﾀｲﾏｰ キー入力 軸2
        /// </summary>
        private void txtHoldTime2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 2 hold timer, length 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtHoldTime2, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// ﾎｰﾙﾄﾞﾀｲﾏｰ キー入力 軸3
        /// </summary>
        private void txtHoldTime3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 3 hold timer, length 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtHoldTime3, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// ﾎｰﾙﾄﾞﾀｲﾏｰ キー入力 軸4
        /// </summary>
        private void txtHoldTime4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 4 hold timer, length 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtHoldTime4, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }


        /// <summary>
        /// 品種自動設定ﾌﾟﾛｸﾞﾗﾑ キー入力
        /// </summary>
        private void txtAutoPrg_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The only box in this region with no axis number, so it has one handler rather than
            // four. Length 3 matches 255, the upper bound in txtAutoPrg_Validated.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtAutoPrg, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }


        /// <summary>
        /// 動作後期段取ﾀｲﾏｰ キー入力 軸1
        /// </summary>
        private void txtPgTimer1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The later setup timer uses length 3 with Validated bounds 0 and 255.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtPgTimer1, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 動作後期段取ﾀｲﾏｰ キー入力 軸2
        /// </summary>
        private void txtPgTimer2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 2 later setup timer, length 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtPgTimer2, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 動作後期段取ﾀｲﾏｰ キー入力 軸3
        /// </summary>
        private void txtPgTimer3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 3 later setup timer, length 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtPgTimer3, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 動作後期段取ﾀｲﾏｰ キー入力 軸4
        /// </summary>
        private void txtPgTimer4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 4 later setup timer, length 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtPgTimer4, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }   
           

        /// <summary>
        /// 動作前期段取ﾀｲﾏｰ キー入力 軸1
        /// </summary>
        private void txtLsTimer1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The earlier setup timer uses the same length 3 and the same 0 to 255 bounds as the
            // later one.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtLsTimer1, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 動作前期段取ﾀｲﾏｰ キー入力 軸2
        /// </summary>
        private void txtLsTimer2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 2 earlier setup timer, length 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtLsTimer2, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 動作前期段取ﾀｲﾏｰ キー入力 軸3
        /// </summary>
        private void txtLsTimer3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 3 earlier setup timer, length 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtLsTimer3, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 動作前期段取ﾀｲﾏｰ キー入力 軸4
        /// </summary>
        private void txtLsTimer4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Axis 4 earlier setup timer, length 3.
            e.Handled = true;
            if (CheckInputText((int)e.KeyChar, txtLsTimer4, 0x30, 0x39, 3))
            {
                e.Handled = false;
            }
        }

        #endregion


        #region テキストバリデーション

        /// <summary>
        /// 原点オフセット値 バリデーション 軸1
        /// </summary>
        private void txtOffset1_Validated(object sender, EventArgs e)
        {
            // Validated runs after focus has already moved on, so it cannot hold the user in the
            // box. When CheckInputText rejects the text against bounds 1 and 65535, the box is
            // simply emptied, not restored to an earlier value.
            if (!CheckInputText(txtOffset1.Text, 1L, 65535L))
            {
                // An empty string replaces the rejected text; this overload of CheckInputText
                // takes the text and two long bounds, unlike the key-code overload used in
                // KeyPress.
                txtOffset1.Text = "";
            }
        }

        /// <summary>
        /// 原点オフセット値 バリデーション 軸2
        /// </summary>
        private void txtOffset2_Validated(object sender, EventArgs e)
        {
            // Axis 2 offset, bounds 1 and 65535; failure empties the box.
            if (!CheckInputText(txtOffset2.Text, 1L, 65535L))
            {
                txtOffset2.Text = "";
            }
        }

        /// <summary>
        /// 原点オフセット値 バリデーション 軸3
        /// </summary>
        private void txtOffset3_Validated(object sender, EventArgs e)
        {
            // Axis 3 offset, same bounds.
            if (!CheckInputText(txtOffset3.Text, 1L, 65535L))
            {
                txtOffset3.Text = "";
            }
        }

        /// <summary>
        /// 原点オフセット値 バリデーション 軸4
        /// </summary>
        private void txtOffset4_Validated(object sender, EventArgs e)
        {
            // Axis 4 offset, same bounds.
            if (!CheckInputText(txtOffset4.Text, 1L, 65535L))
            {
                txtOffset4.Text = "";
            }
        }


        /// <summary>
        /// 製品押え力 バリデーション 軸1
        /// </summary>
        private void txtPush1_Validated(object sender, EventArgs e)
        {
            // Push-force bounds are 1 and 255, matching the length 3 used in its KeyPress filter.
            if (!CheckInputText(txtPush1.Text, 1L, 255L))
            {
                txtPush1.Text = "";
            }
        }

        /// <summary>
        /// 製品押え力 バリデーション 軸2
        /// </summary>
        private void txtPush2_Validated(object sender, EventArgs e)
        {
            // Axis 2 push force, bounds 1 and 255.
            if (!CheckInputText(txtPush2.Text, 1L, 255L))
            {
                txtPush2.Text = "";
            }
        }

        /// <summary>
        /// 製品押え力 バリデーション 軸3
        /// </summary>
        private void txtPush3_Validated(object sender, EventArgs e)
        {
            // Axis 3 push force, bounds 1 and 255.
            if (!CheckInputText(txtPush3.Text, 1L, 255L))
            {
                txtPush3.Text = "";
            }
        }

        /// <summary>
        /// 製品押え力 バリデーション 軸4
        /// </summary>
        private void txtPush4_Validated(object sender, EventArgs e)
        {
            // Axis 4 push force, bounds 1 and 255.
            if (!CheckInputText(txtPush4.Text, 1L, 255L))
            {
                txtPush4.Text = "";
            }
        }


        /// <summary>
        /// 搬送速度 バリデーション 軸1
        /// </summary>
        private void txtVel1_Validated(object sender, EventArgs e)
        {
            // Conveying speed bounds are 1 and 60; a typed 75 got past the two-digit key filter
            // and is judged here.
            if (!CheckInputText(txtVel1.Text, 1L, 60L))
            {
                txtVel1.Text = "";
            }
        }

        /// <summary>
        /// 搬送速度 バリデーション 軸2
        /// </summary>
        private void txtVel2_Validated(object sender, EventArgs e)
        {
            // Axis 2 conveying speed, bounds 1 and 60.
            if (!CheckInputText(txtVel2.Text, 1L, 60L))
            {
                txtVel2.Text = "";
            }
        }

        /// <summary>
        /// 搬送速度 バリデーション 軸3
        /// </summary>
        private void txtVel3_Validated(object sender, EventArgs e)
        {
            // Axis 3 conveying speed, bounds 1 and 60.
            if (!CheckInputText(txtVel3.Text, 1L, 60L))
            {
                txtVel3.Text = "";
            }
        }

        /// <summary>
        /// 搬送速度 バリデーション 軸4
        /// </summary>
        private void txtVel4_Validated(object sender, EventArgs e)
        {
            // Axis 4 conveying speed, bounds 1 and 60.
            if (!CheckInputText(txtVel4.Text, 1L, 60L))
            {
                txtVel4.Text = "";
            }
        }


        /// <summary>
        /// 原点復帰速度 バリデーション 軸1
        /// </summary>
        private void txtOfsVel1_Validated(object sender, EventArgs e)
        {
            // Origin-return speed shares the 1 and 60 bounds of the conveying speed.
            if (!CheckInputText(txtOfsVel1.Text, 1L, 60L))
            {
                txtOfsVel1.Text = "";
            }
        }

        /// <summary>
        /// 原点復帰速度 バリデーション 軸2
        /// </summary>
        private void txtOfsVel2_Validated(object sender, EventArgs e)
        {
            // Axis 2 origin-return speed, bounds 1 and 60.
            if (!CheckInputText(txtOfsVel2.Text, 1L, 60L))
            {
                txtOfsVel2.Text = "";
            }
        }

        /// <summary>
        /// 原点復帰速度 バリデーション 軸3
        /// </summary>
        private void txtOfsVel3_Validated(object sender, EventArgs e)
        {
            // Axis 3 origin-return speed, bounds 1 and 60.
            if (!CheckInputText(txtOfsVel3.Text, 1L, 60L))
            {
                txtOfsVel3.Text = "";
            }
        }

        /// <summary>
        /// 原点復帰速度 バリデーション 軸4
        /// </summary>
        private void txtOfsVel4_Validated(object sender, EventArgs e)
        {
            // Axis 4 origin-return speed, bounds 1 and 60.
            if (!CheckInputText(txtOfsVel4.Text, 1L, 60L))
            {
                txtOfsVel4.Text = "";
            }
        }


        /// <summary>
        /// 製品押え込み速度 バリデーション 軸1
        /// </summary>
        private void txtPushVel1_Validated(object sender, EventArgs e)
        {
            // Press speed also uses bounds 1 and 60.
            if (!CheckInputText(txtPushVel1.Text, 1L, 60L))
            {
                txtPushVel1.Text = "";
            }
        }

        /// <summary>
        /// 製品押え込み速度 バリデーション 軸2
        /// </summary>
        private void txtPushVel2_Validated(object sender, EventArgs e)
        {
            // Axis 2 press speed, bounds 1 and 60.
            if (!CheckInputText(txtPushVel2.Text, 1L, 60L))
            {
                txtPushVel2.Text = "";
            }
        }

        /// <summary>
        /// 製品押え込み速度 バリデーション 軸3
        /// </summary>
        private void txtPushVel3_Validated(object sender, EventArgs e)
        {
            // Axis 3 press speed, bounds 1 and 60.
            if (!CheckInputText(txtPushVel3.Text, 1L, 60L))
            {
                txtPushVel3.Text = "";
            }
        }

        /// <summary>
        /// 製品押え込み速度 バリデーション 軸4
        /// </summary>
        private void txtPushVel4_Validated(object sender, EventArgs e)
        {
            // Axis 4 press speed, bounds 1 and 60.
            if (!CheckInputText(txtPushVel4.Text, 1L, 60L))
            {
                txtPushVel4.Text = "";
            }
        }


        /// <summary>
        /// 動作ｼｰｹﾝｽ番号 バリデーション 軸1
        /// </summary>
        private void txtSeq1_Validated(object sender, EventArgs e)
        {
            // Sequence bounds are 1 and 4; this is the only range check for a single digit that
            // the KeyPress filter let through.
            if (!CheckInputText(txtSeq1.Text, 1L, 4L))
            {
                txtSeq1.Text = "";
            }
        }

        /// <summary>
        /// 動作ｼｰｹﾝｽ番号 バリデーション 軸2
        /// </summary>
        private void txtSeq2_Validated(object sender, EventArgs e)
        {
            // Axis 2 sequence number, bounds 1 and 4.
            if (!CheckInputText(txtSeq2.Text, 1L, 4L))
            {
                txtSeq2.Text = "";
            }
        }

        /// <summary>
        /// 動作ｼｰｹﾝｽ番号 バリデーション 軸3
        /// </summary>
        private void txtSeq3_Validated(object sender, EventArgs e)
        {
            // Axis 3 sequence number, bounds 1 and 4.
            if (!CheckInputText(txtSeq3.Text, 1L, 4L))
            {
                txtSeq3.Text = "";
            }
        }

        /// <summary>
        /// 動作ｼｰｹﾝｽ番号 バリデーション 軸4
        /// </summary>
        private void txtSeq4_Validated(object sender, EventArgs e)
        {
            // Axis 4 sequence number, bounds 1 and 4.
            if (!CheckInputText(txtSeq4.Text, 1L, 4L))
            {
                txtSeq4.Text = "";
            }
        }


        /// <summary>
        /// ストローク設定 バリデーション 軸1
        /// </summary>
        private void txtStroke1_Validated(object sender, EventArgs e)
        {
            // StrokeValidate gets the 0-based axis index, 0 for txtStroke1, and returns the value
            // through dStroke. The 0 set here is only an initial value that the out call
            // overwrites.
            double dStroke = 0;

            // Stroke goes through StrokeValidate instead of CheckInputText, so the range for this
            // field is not written in this handler.
            if (!StrokeValidate(0, out dStroke))
            {
                // On failure the box is emptied, as for the integer fields.
                txtStroke1.Text = "";
            }
            else
            {
                // On success the text is rewritten with format f3, so 12.5 becomes 12.500 and 3
                // becomes 3.000, using the current culture's decimal separator.
                txtStroke1.Text = dStroke.ToString("f3");
            }
        }

        /// <summary>
        /// ストローク設定 バリデーション 軸2
        /// </summary>
        private void txtStroke2_Validated(object sender, EventArgs e)
        {
            double dStroke = 0;

            // Axis index 1 goes with txtStroke2; the index passed and the box cleared or rewritten
            // below must stay paired.
            if (!StrokeValidate(1, out dStroke))
            {
                txtStroke2.Text = "";
            }
            else
            {
                txtStroke2.Text = dStroke.ToString("f3");
            }
        }

        /// <summary>
        /// ストローク設定 バリデーション 軸3
        /// </summary>
        private void txtStroke3_Validated(object sender, EventArgs e)
        {
            double dStroke = 0;

            // Axis index 2 goes with txtStroke3.
            if (!StrokeValidate(2, out dStroke))
            {
                txtStroke3.Text = "";
            }
            else
            {
                txtStroke3.Text = dStroke.ToString("f3");
            }
        }

        /// <summary>
        /// ストローク設定 バリデーション 軸4
        /// </summary>
        private void txtStroke4_Validated(object sender, EventArgs e)
        {
            double dStroke = 0;

            // Axis index 3 goes with txtStroke4.
            if (!StrokeValidate(3, out dStroke))
            {
                txtStroke4.Text = "";
            }
            else
            {
                // Same three-decimal rewrite as axis 1.
                txtStroke4.Text = dStroke.ToString("f3");
            }
        }


        /// <summary>
        /// リード設定 バリデーション 軸1
        /// </summary>
        private void txtLead1_Validated(object sender, EventArgs e)
        {
            // Lead bounds are 1 and 255; failure empties the box.
            if (!CheckInputText(txtLead1.Text, 1L, 255L))
            {
                txtLead1.Text = "";
            }
        }

        /// <summary>
        /// リード設定 バリデーション 軸2
        /// </summary>
        private void txtLead2_Validated(object sender, EventArgs e)
        {
            // Axis 2 lead, bounds 1 and 255.
            if (!CheckInputText(txtLead2.Text, 1L, 255L))
            {
                txtLead2.Text = "";
            }
        }

        /// <summary>
        /// リード設定 バリデーション 軸3
        /// </summary>
        private void txtLead3_Validated(object sender, EventArgs e)
        {
            // Axis 3 lead, bounds 1 and 255.
            if (!CheckInputText(txtLead3.Text, 1L, 255L))
            {
                txtLead3.Text = "";
            }
        }

        /// <summary>
        /// リード設定 バリデーション 軸4
        /// </summary>
        private void txtLead4_Validated(object sender, EventArgs e)
        {
            // Axis 4 lead, bounds 1 and 255.
            if (!CheckInputText(txtLead4.Text, 1L, 255L))
            {
                txtLead4.Text = "";
            }
        }


        /// <summary>
        /// パルス数設定 バリデーション 軸1
        /// </summary>
        private void txtPulse1_Validated(object sender, EventArgs e)
        {
            // Pulse-count bounds are 1 and 32767, tighter than the five digits the key filter
            // allows.
            if (!CheckInputText(txtPulse1.Text, 1L, 32767L))
            {
                txtPulse1.Text = "";
            }
        }

        /// <summary>
        /// パルス数設定 バリデーション 軸2
        /// </summary>
        private void txtPulse2_Validated(object sender, EventArgs e)
        {
            // Axis 2 pulse count, bounds 1 and 32767.
            if (!CheckInputText(txtPulse2.Text, 1L, 32767L))
            {
                txtPulse2.Text = "";
            }
        }

        /// <summary>
        /// パルス数設定 バリデーション 軸3
        /// </summary>
        private void txtPulse3_Validated(object sender, EventArgs e)
        {
            // Axis 3 pulse count, bounds 1 and 32767.
            if (!CheckInputText(txtPulse3.Text, 1L, 32767L))
            {
                txtPulse3.Text = "";
            }
        }

        /// <summary>
        /// パルス数設定 軸4
        /// </summary>
        private void txtPulse4_Validated(object sender, EventArgs e)
        {
            // Axis 4 pulse count, bounds 1 and 32767.
            if (!CheckInputText(txtPulse4.Text, 1L, 32767L))
            {
                txtPulse4.Text = "";
            }
        }


        /// <summary>
        /// JOG速度 バリデーション 軸1
        /// </summary>
        private void txtJogVel1_Validated(object sender, EventArgs e)
        {
            // Jog speed bounds are 1 and 50.
            if (!CheckInputText(txtJogVel1.Text, 1L, 50L))
            {
                txtJogVel1.Text = "";
            }
        }

        /// <summary>
        /// JOG速度 バリデーション 軸2
        /// </summary>
        private void txtJogVel2_Validated(object sender, EventArgs e)
        {
            // Axis 2 jog speed, bounds 1 and 50.
            if (!CheckInputText(txtJogVel2.Text, 1L, 50L))
            {
                txtJogVel2.Text = "";
            }
        }

        /// <summary>
        /// JOG速度 バリデーション 軸3
        /// </summary>
        private void txtJogVel3_Validated(object sender, EventArgs e)
        {
            // Axis 3 jog speed, bounds 1 and 50.
            if (!CheckInputText(txtJogVel3.Text, 1L, 50L))
            {
                txtJogVel3.Text = "";
            }
        }

        /// <summary>
        /// JOG速度 バリデーション 軸4
        /// </summary>
        private void txtJogVel4_Validated(object sender, EventArgs e)
        {
            // Axis 4 jog speed, bounds 1 and 50.
            if (!CheckInputText(txtJogVel4.Text, 1L, 50L))
            {
                txtJogVel4.Text = "";
            }
        }


        /// <summary>
        /// ｱﾗｰﾑﾀｲﾏｰ バリデーション 軸1
        /// </summary>
        private void txtAlarm1_Validated(object sender, EventArgs e)
        {
            // Alarm timer bounds are 5 and 65535; the lower bound of 5 is unique on this screen.
            if (!CheckInputText(txtAlarm1.Text, 5L, 65535L))
            {
                txtAlarm1.Text = "";
            }
        }

        /// <summary>
        /// ｱﾗｰﾑﾀｲﾏｰ バリデーション 軸2
        /// </summary>
        private void txtAlarm2_Validated(object sender, EventArgs e)
        {
            // Axis 2 alarm timer, bounds 5 and 65535.
            if (!CheckInputText(txtAlarm2.Text, 5L, 65535L))
            {
                txtAlarm2.Text = "";
            }
        }

        /// <summary>
        /// ｱﾗｰﾑﾀｲﾏｰ バリデーション 軸3
        /// </summary>
        private void txtAlarm3_Validated(object sender, EventArgs e)
        {
            // Axis 3 alarm timer, bounds 5 and 65535.
            if (!CheckInputText(txtAlarm3.Text, 5L, 65535L))
            {
                txtAlarm3.Text = "";
            }
        }

        /// <summary>
        /// ｱﾗｰﾑﾀｲﾏｰ  バリデーション軸4
        /// </summary>
        private void txtAlarm4_Validated(object sender, EventArgs e)
        {
            // Axis 4 alarm timer, bounds 5 and 65535.
            if (!CheckInputText(txtAlarm4.Text, 5L, 65535L))
            {
                txtAlarm4.Text = "";
            }
        }


        /// <summary>
        /// 位置決め許容値 バリデーション 軸1
        /// </summary>
        private void txtInpWID1_Validated(object sender, EventArgs e)
        {
            // Positioning tolerance bounds are 0 and 255, starting at 0 where the speed and force
            // fields start at 1.
            if (!CheckInputText(txtInpWID1.Text, 0L, 255L))
            {
                txtInpWID1.Text = "";
            }
        }

        /// <summary>
        /// 位置決め許容値 バリデーション 軸2
        /// </summary>
        private void txtInpWID2_Validated(object sender, EventArgs e)
        {
            // Axis 2 positioning tolerance, bounds 0 and 255.
            if (!CheckInputText(txtInpWID2.Text, 0L, 255L))
            {
                txtInpWID2.Text = "";
            }
        }

        /// <summary>
        /// 位置決め許容値 バリデーション 軸3
        /// </summary>
        private void txtInpWID3_Validated(object sender, EventArgs e)
        {
            // Axis 3 positioning tolerance, bounds 0 and 255.
            if (!CheckInputText(txtInpWID3.Text, 0L, 255L))
            {
                txtInpWID3.Text = "";
            }
        }

        /// <summary>
        /// 位置決め許容値 バリデーション 軸4
        /// </summary>
        private void txtInpWID4_Validated(object sender, EventArgs e)
        {
            // Axis 4 positioning tolerance, bounds 0 and 255.
            if (!CheckInputText(txtInpWID4.Text, 0L, 255L))
            {
                txtInpWID4.Text = "";
            }
        }


        /// <summary>
        /// ﾎｰﾙﾄﾞﾀｲﾏｰ バリデーション 軸1
        /// </summary>
        private void txtHoldTime1_Validated(object sender, EventArgs e)
        {
            // Hold timer bounds are 0 and 255, as for the positioning tolerance.
            if (!CheckInputText(txtHoldTime1.Text, 0L, 255L))
            {
                txtHoldTime1.Text = "";
            }
        }

        /// <summary>
        /// ﾎｰﾙﾄﾞﾀｲﾏｰ バリデーション 軸2
        /// </summary>
        private void txtHoldTime2_Validated(object sender, EventArgs e)
        {
            // Axis 2 hold timer, bounds 0 and 255.
            if (!CheckInputText(txtHoldTime2.Text, 0L, 255L))
            {
                txtHoldTime2.Text = "";
            }
        }

        /// <summary>
        /// ﾎｰﾙﾄﾞﾀｲﾏｰ バリデーション 軸3
        /// </summary>
        private void txtHoldTime3_Validated(object sender, EventArgs e)
        {
            // Axis 3 hold timer, bounds 0 and 255.
            if (!CheckInputText(txtHoldTime3.Text, 0L, 255L))
            {
                txtHoldTime3.Text = "";
            }
        }

        /// <summary>
        /// ﾎｰﾙﾄﾞﾀｲﾏｰ バリデーション 軸4
        /// </summary>
        private void txtHoldTime4_Validated(object sender, EventArgs e)
        {
            // Axis 4 hold timer, bounds 0 and 255.
            if (!CheckInputText(txtHoldTime4.Text, 0L, 255L))
            {
                txtHoldTime4.Text = "";
            }
        }


        /// <summary>
        /// 品種自動設定ﾌﾟﾛｸﾞﾗﾑ バリデーション
        /// </summary>
        private void txtAutoPrg_Validated(object sender, EventArgs e)
        {
            // The single auto-program box uses bounds 0 and 255 and is emptied on failure like the
            // per-axis boxes.
            if (!CheckInputText(txtAutoPrg.Text, 0L, 255L))
            {
                txtAutoPrg.Text = "";
            }
        }


        /// <summary>
        /// 段取ﾀｲﾏｰ バリデーション 軸1
        /// </summary>
        private void txtPgTimer1_Validated(object sender, EventArgs e)
        {
            // Later setup timer bounds are 0 and 255.
            if (!CheckInputText(txtPgTimer1.Text, 0L, 255L))
            {
                txtPgTimer1.Text = "";
            }
        }

        /// <summary>
        /// 段取ﾀｲﾏｰ バリデーション 軸2
        /// </summary>
        private void txtPgTimer2_Validated(object sender, EventArgs e)
        {
            // Axis 2 later setup timer, bounds 0 and 255.
            if (!CheckInputText(txtPgTimer2.Text, 0L, 255L))
            {
                txtPgTimer2.Text = "";
            }
        }

        /// <summary>
        /// 段取ﾀｲﾏｰ バリデーション 軸3
        /// </summary>
        private void txtPgTimer3_Validated(object sender, EventArgs e)
        {
            // Axis 3 later setup timer, bounds 0 and 255.
            if (!CheckInputText(txtPgTimer3.Text, 0L, 255L))
            {
                txtPgTimer3.Text = "";
            }
        }

        /// <summary>
        /// 段取ﾀｲﾏｰ バリデーション 軸4
        /// </summary>
        private void txtPgTimer4_Validated(object sender, EventArgs e)
        {
            // Axis 4 later setup timer, bounds 0 and 255.
            if (!CheckInputText(txtPgTimer4.Text, 0L, 255L))
            {
                txtPgTimer4.Text = "";
            }
        }
      

        /// <summary>
        /// 動作前期段取ﾀｲﾏｰ バリデーション 軸1
        /// </summary>
        private void txtLsTimer1_Validated(object sender, EventArgs e)
        {
            // Earlier setup timer bounds are 0 and 255, the same as the later setup timer.
            if (!CheckInputText(txtLsTimer1.Text, 0L, 255L))
            {
                txtLsTimer1.Text = "";
            }
        }

        /// <summary>
        /// 動作前期段取ﾀｲﾏｰ バリデーション 軸2
        /// </summary>
        private void txtLsTimer2_Validated(object sender, EventArgs e)
        {
            // Axis 2 earlier setup timer, bounds 0 and 255.
            if (!CheckInputText(txtLsTimer2.Text, 0L, 255L))
            {
                txtLsTimer2.Text = "";
            }
        }

        /// <summary>
        /// 動作前期段取ﾀｲﾏｰ バリデーション 軸3
        /// </summary>
        private void txtLsTimer3_Validated(object sender, EventArgs e)
        {
            // Axis 3 earlier setup timer, bounds 0 and 255.
            if (!CheckInputText(txtLsTimer3.Text, 0L, 255L))
            {
                txtLsTimer3.Text = "";
            }
        }

        /// <summary>
        /// 動作前期段取ﾀｲﾏｰ バリデーション 軸4
        /// </summary>
        private void txtLsTimer4_Validated(object sender, EventArgs e)
        {
            // Axis 4 earlier setup timer, bounds 0 and 255; failure empties the box.
            if (!CheckInputText(txtLsTimer4.Text, 0L, 255L))
            {
                txtLsTimer4.Text = "";
            }
        }

        #endregion



        #region コンボボックス選択

        /// <summary>
        /// 製品サイズ選択
        /// </summary>
        private void cmbActSize1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // サイズ設定画面に表示
            ChangeActSize(0);  
        }

        /// <summary>
        /// 製品サイズ選択
        /// </summary>
        private void cmbActSize2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // サイズ設定画面に表示
            ChangeActSize(1);  
        }

        /// <summary>
        /// 製品サイズ選択
        /// </summary>
        private void cmbActSize3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // サイズ設定画面に表示
            ChangeActSize(2);  
        }

        #endregion
    }
}
