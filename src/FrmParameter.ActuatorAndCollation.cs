/*
 * Validates and converts per-axis actuator stroke input, refills the linked actuator size, speed
 * and stroke combo boxes from the shared device catalogue, checks the form for blank fields,
 * compares two parameter sets field by field, and prints the page header. Each axis's controls are
 * found at run time by name: a fixed prefix followed by the one-based axis number, so axis 0 uses
 * names ending in 1. The combo handlers read Common.g_arrDeviceList, a list of DeviceSize entries
 * that hold DeviceSpeed entries, which in turn hold DeviceDetail entries, and they index each
 * level by a combo's SelectedIndex. IsExistEmpty and CollationParam append readable labels to an
 * ArrayList supplied by the caller and never clear it, so entries build up across calls. The print
 * handler computes a rectangle inset by the margins, draws the header, then passes the returned Y
 * position on to PrintData.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Printing;

using C1.Win.C1FlexGrid;

namespace SELNEFEN
{
	public partial class FrmParameter : System.Windows.Forms.Form
	{
		/// <summary>
		/// Parses the stroke text for the zero-based axis p_nAxis and converts it with that axis's
		/// lead and pulse through Common.GetMmToUseMm. It returns true only when the stroke, lead
		/// and pulse all parse and CheckLeadPulse passes. Axes inside D_MAX_AXIS_NUM but not below
		/// m_nAxisNum return false with no message. A failed lead/pulse check shows a message box
		/// before returning false.
		/// </summary>
		public bool StrokeValidate(int p_nAxis, out double p_dValue)
		{
			bool bFlag = false;
			double dStroke = 0;
			// Find searches child controls recursively, so these text boxes may sit inside panels
			// or tabs; for example, axis 0 looks up txtStroke1, txtLead1 and txtPulse1.
			Control[] controls_stroke	= this.Controls.Find("txtStroke"	+ (p_nAxis+1).ToString(), true);
			Control[] controls_lead		= this.Controls.Find("txtLead"		+ (p_nAxis+1).ToString(), true);
			Control[] controls_pulse	= this.Controls.Find("txtPulse"		+ (p_nAxis+1).ToString(), true);

			// An out parameter must be assigned before any return, so setting it here means every
			// false return leaves p_dValue at 0.0.
			p_dValue = 0.0;	// 変換後の値

			// Axes outside 0..D_MAX_AXIS_NUM-1 skip every check and fall through to return false.
			if(0 <= p_nAxis && p_nAxis < Common.D_MAX_AXIS_NUM)
			{
				// ストロークキー入力値の数値化
				if(double.TryParse(controls_stroke[0].Text, out dStroke) == false)
				{
					// 変換に失敗
					return bFlag;
				}
				// ストローク数値範囲チェック
				if(m_nAxisNum > p_nAxis)
				{
					// 表示されている場合のみ
					if(!CheckLeadPulse(p_nAxis))
					{
						// The two resource strings are joined with CRLF so the message box shows
						// them on two lines.
						string strMsg = "";
						strMsg += Common.GetResourceStr(694) + "\r\n";
						strMsg += Common.GetResourceStr(695);
						MessageBox.Show(strMsg, Application.ProductName);
						return bFlag;
					}
					int nLead = 0;
					
					int nPulse = 0;
					
					// Lead and pulse are parsed again as integers. If either fails, bFlag stays
					// false and p_dValue stays 0.0, and no message is shown.
					if(int.TryParse(controls_lead[0].Text, out nLead)
						&& int.TryParse(controls_pulse[0].Text, out nPulse))
					{
						// The parsed stroke goes to Common.GetMmToUseMm together with the integer
						// lead and pulse, and its result is what the caller receives through
						// p_dValue.
						p_dValue = Common.GetMmToUseMm(nLead, nPulse, dStroke);

						bFlag = true;
					}
				}
			}

			return bFlag;
		}

		/// <summary>
		/// アクチュエータサイズ選択変更処理
		/// </summary>
		/// <param name="p_nAxis">軸</param>
		public void ChangeActSize(int p_nAxis)
		{
			// If either combo box for this axis is not found, the method does nothing.
			Control[] controls_actSize	= this.Controls.Find("cmbActSize"+ (p_nAxis+1).ToString(), true);
			Control[] controls_actSpeed	= this.Controls.Find("cmbActSpeed"+ (p_nAxis+1).ToString(), true);

			if(controls_actSize.Length > 0
				&& controls_actSpeed.Length > 0 )
			{
				int nIdx = 0;

				// SelectedIndex is -1 when nothing is selected, and the range check below then
				// skips the refill, so the speed list keeps its old items.
				int nActIdx = ((ComboBox)controls_actSize[0]).SelectedIndex;
				if(0 <= nActIdx
					&& nActIdx < Common.g_arrDeviceList.Count)
				{
					Common.DeviceSize devSize		= new Common.DeviceSize();
					Common.DeviceSpeed devSpeed		= new Common.DeviceSpeed();
			
					// The selected index is used directly as the catalogue index, so the size
					// combo's items must be in the same order as g_arrDeviceList.
					devSize	= (Common.DeviceSize)Common.g_arrDeviceList[nActIdx];

					((ComboBox)controls_actSpeed[0]).Items.Clear();
				
					// Speeds are added in arrSpeedList order, so a speed combo index equals the
					// arrSpeedList index that ChangeActSpeed and ChangeActStroke read later. The
					// first speed is then selected, which assumes the size has at least one speed.
					for(nIdx=0; nIdx<devSize.arrSpeedList.Count; nIdx++)
					{
						devSpeed= (Common.DeviceSpeed)devSize.arrSpeedList[nIdx];
						((ComboBox)controls_actSpeed[0]).Items.Add(devSpeed.strSpeed);
					}

					((ComboBox)controls_actSpeed[0]).SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// アクチュエータスピード選択変更処理
		/// </summary>
		/// <param name="p_nAxis">軸</param>
		public void ChangeActSpeed(int p_nAxis)
		{
			// All three combo boxes (size, speed and stroke) must be found for this axis;
			// otherwise nothing changes.
			Control[] controls_actSize	= this.Controls.Find("cmbActSize"+ (p_nAxis+1).ToString(), true);
			Control[] controls_actSpeed	= this.Controls.Find("cmbActSpeed"+ (p_nAxis+1).ToString(), true);
			Control[] controls_actStroke= this.Controls.Find("cmbActStroke"+ (p_nAxis+1).ToString(), true);

			if(controls_actSize.Length > 0
				&& controls_actSpeed.Length > 0 
				&& controls_actStroke.Length > 0 )
			{
				int nIdx = 0;

				int nActSizeIdx		= ((ComboBox)controls_actSize[0]).SelectedIndex;
				// The speed index is used without a range check, which relies on the speed combo
				// having been filled by ChangeActSize from the same size entry.
				int nActSpeedIdx	= ((ComboBox)controls_actSpeed[0]).SelectedIndex;
				
				if(0 <= nActSizeIdx
					&& nActSizeIdx < Common.g_arrDeviceList.Count)
				{
					Common.DeviceSize devSize		= new Common.DeviceSize();
					Common.DeviceSpeed devSpeed		= new Common.DeviceSpeed();
					Common.DeviceDetail devDetail	= new Common.DeviceDetail();

					((ComboBox)controls_actStroke[0]).Items.Clear();
			
					devSize	= (Common.DeviceSize)Common.g_arrDeviceList[nActSizeIdx];
					devSpeed= (Common.DeviceSpeed)devSize.arrSpeedList[nActSpeedIdx];

					// Each DeviceDetail adds its integer nStroke as text, so the stroke combo
					// index lines up with arrDetailList. The first stroke is then selected, which
					// assumes at least one detail exists.
					for(nIdx=0; nIdx<devSpeed.arrDetailList.Count; nIdx++)
					{
						devDetail = (Common.DeviceDetail)devSpeed.arrDetailList[nIdx];
						((ComboBox)controls_actStroke[0]).Items.Add(devDetail.nStroke.ToString());
					}

					((ComboBox)controls_actStroke[0]).SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// アクチュエータストローク選択変更処理
		/// </summary>
		/// <param name="p_nAxis">軸</param>
		public void ChangeActStroke(int p_nAxis)
		{
			// The wide-slider check box is only required to exist here; its checked state is not
			// read.
			Control[] controls_actSize	= this.Controls.Find("cmbActSize"+ (p_nAxis+1).ToString(), true);
			Control[] controls_actSpeed	= this.Controls.Find("cmbActSpeed"+ (p_nAxis+1).ToString(), true);
			Control[] controls_actStroke= this.Controls.Find("cmbActStroke"+ (p_nAxis+1).ToString(), true);
			Control[] controls_wSlider	= this.Controls.Find("chkWideSlider"+(p_nAxis+1).ToString(), true);
			
			if(controls_actSize.Length		> 0
				&& controls_actSpeed.Length	> 0 
				&& controls_actStroke.Length> 0
				&& controls_wSlider.Length	> 0)
			{
				// All three selected indexes go straight into their catalogue levels, so each
				// combo must still match the lists that ChangeActSize and ChangeActSpeed built it
				// from.
				int nActSizeIdx		= ((ComboBox)controls_actSize[0]).SelectedIndex;
				int nActSpeedIdx	= ((ComboBox)controls_actSpeed[0]).SelectedIndex;
				int nActStrokeIdx	= ((ComboBox)controls_actStroke[0]).SelectedIndex;
				
				// アクチュエータサイズの範囲内
				if(0 <= nActSizeIdx
					&& nActSizeIdx < Common.g_arrDeviceList.Count)
				{
					Common.DeviceSize devSize		= new Common.DeviceSize();
					Common.DeviceSpeed devSpeed		= new Common.DeviceSpeed();
					Common.DeviceDetail devDetail	= new Common.DeviceDetail();
			
					devSize	= (Common.DeviceSize)Common.g_arrDeviceList[nActSizeIdx];
					devSpeed= (Common.DeviceSpeed)devSize.arrSpeedList[nActSpeedIdx];
					devDetail=(Common.DeviceDetail)devSpeed.arrDetailList[nActStrokeIdx];
				}
			}
		}

		/// <summary>
		/// 入力されていないものがあるかを返します。
		/// </summary>
		/// <param name="p_arrEmpty">入力されていない項目のリスト</param>
		/// <returns>true:存在 false:未存在</returns>
        public bool IsExistEmpty(ArrayList p_arrEmpty)
		{
			// Stays false unless at least one check below finds a blank field.
			bool bFlag = false;

			// Only axes below m_nAxisNum are checked, so controls of higher axes are ignored even
			// when blank.
			for(int i = 0; i < m_nAxisNum; i++ )
			{
				// Each lookup is read at element [0], so every named control must exist for each
				// checked axis.
				Control[] control_offset		= this.Controls.Find("txtOffset"	+ (i + 1).ToString(), true);
				Control[] control_push			= this.Controls.Find("txtPush"		+ (i + 1).ToString(), true);
				Control[] control_vel			= this.Controls.Find("txtVel"		+ (i + 1).ToString(), true);
				Control[] control_ofsVel		= this.Controls.Find("txtOfsVel"	+ (i + 1).ToString(), true);
				Control[] control_pushVel		= this.Controls.Find("txtPushVel"	+ (i + 1).ToString(), true);
				Control[] control_seq			= this.Controls.Find("txtSeq"		+ (i + 1).ToString(), true);
				Control[] control_stroke        = this.Controls.Find("txtStroke"	+ (i + 1).ToString(), true);
				Control[] control_lead			= this.Controls.Find("txtLead"		+ (i + 1).ToString(), true);
				Control[] control_pulse			= this.Controls.Find("txtPulse"		+ (i + 1).ToString(), true);
				Control[] control_jogVel		= this.Controls.Find("txtJogVel"	+ (i + 1).ToString(), true);
				Control[] control_autoDrive		= this.Controls.Find("cmbAutoDrive"	+ (i + 1).ToString(), true);
				Control[] control_type			= this.Controls.Find("cmbType"		+ (i + 1).ToString(), true);
				Control[] control_actSize		= this.Controls.Find("cmbActSize"	+ (i + 1).ToString(), true);
				Control[] control_actSpeed		= this.Controls.Find("cmbActSpeed"	+ (i + 1).ToString(), true);
				Control[] control_actStroke		= this.Controls.Find("cmbActStroke"	+ (i + 1).ToString(), true);
				Control[] control_function		= this.Controls.Find("cmbFunction"	+ (i + 1).ToString(), true);
				Control[] control_alarm			= this.Controls.Find("txtAlarm"		+ (i + 1).ToString(), true);
				Control[] control_inpWid		= this.Controls.Find("txtInpWID"	+ (i + 1).ToString(), true);
				Control[] control_holdTime		= this.Controls.Find("txtHoldTime"	+ (i + 1).ToString(), true);
				Control[] control_pgTimer		= this.Controls.Find("txtPgTimer"	+ (i + 1).ToString(), true);
				Control[] control_lsTimer		= this.Controls.Find("txtLsTimer"	+ (i + 1).ToString(), true);
				Control[] control_softLimit		= this.Controls.Find("cmbSoftLimit"	+ (i + 1).ToString(), true);

				// For example, axis index 0 gives "1" followed by resource string 593, and that
				// text appears in brackets in each label for this axis.
				string strAxis = (i + 1).ToString() + Common.GetResourceStr(593);

				// Each blank adds one entry: a section resource string, the field's number within
				// that section, and its name with the axis. Every blank is collected, not just the
				// first one.
				if(control_offset[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(592)
						+ " : 1. OFFSET(" + strAxis + ")");
				}
				if(control_push[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(592)
						+ " : 2. PUSH(" + strAxis + ")");
				}
				if(control_vel[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(592)
						+ " : 3. VEL(" + strAxis + ")");
				}
				if(control_ofsVel[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(592)
						+ " : 4. OFSVEL(" + strAxis + ")");
				}
				if(control_pushVel[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(592)
						+ " : 5. PUSHVEL(" + strAxis + ")");
				}
				if(control_seq[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(592)
						+ " : 6. SEQ(" + strAxis + ")");
				}
                if (control_stroke[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(593)
						+ " : 1. STROKE(" + strAxis + ")");
				}
				if(control_lead[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(593)
						+ " : 2. LEAD(" + strAxis + ")");
				}
				if(control_pulse[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(593)
						+ " : 3. PULSE(" + strAxis + ")");
				}
				if(control_jogVel[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(593)
						+ " : 4. JOG VEL(" + strAxis + ")");
				}
				if(control_autoDrive[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(593)
						+ " : 5. Auto Drive(" + strAxis + ")");
				}
				if(control_type[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(593)
						+ " : 6. TYPE(" + strAxis + ")");
				}
				// Size, speed and stroke each add the same "7. ACTUATOR" label, so one axis can
				// add it up to three times.
				if(control_actSize[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(593) 
						+ " : 7. ACTUATOR(" + strAxis + ")");
				}
				if(control_actSpeed[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(593) 
						+ " : 7. ACTUATOR(" + strAxis + ")");
				}
				if(control_actStroke[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(593) 
						+ " : 7. ACTUATOR(" + strAxis + ")");
				}
				if(control_function[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(594) 
						+ " : 1. FUNCTION(" + strAxis + ")");
				}
				if(control_alarm[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(594) 
						+ " : 2. ALM(" + strAxis + ")");
				}
				if(control_inpWid[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(595) 
						+ " : 1. IN-P WID(" + strAxis + ")");
				}
				if(control_holdTime[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(595) 
						+ " : 2. HOLD TIME(" + strAxis + ")");
				}
				if(control_pgTimer[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(596) 
						+ " : 3. PG TIMER(" + strAxis + ")");
				}
				if(control_lsTimer[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(596) 
						+ " : 4. LS TIMER(" + strAxis + ")");
				}
				if(control_softLimit[0].Text == "")
				{
					bFlag = true;
					p_arrEmpty.Add(	Common.GetResourceStr(596) 
						+ " : 5. SOFT LIMIT(" + strAxis + ")");
				}
			}

			// Form-wide fields are checked once after the axis loop, and their labels carry no
			// axis.
			if(txtAutoPrg.Text == "")
			{
				bFlag = true;
				p_arrEmpty.Add(Common.GetResourceStr(596)
					+ " : 1. Auto PRG");
			}
			if(cmbAxis.Text == "")
			{
				bFlag = true;
				p_arrEmpty.Add(Common.GetResourceStr(596)
					+ " : 2. AXIS");
			}
			// For a radio pair, blank means neither option is checked.
			if(!rdoAlarmClearOff.Checked && !rdoAlarmClearOn.Checked)
			{
				bFlag = true;
				p_arrEmpty.Add(Common.GetResourceStr(596)
					+ " : 6. ALM CLEAR");
			}
			if(!rdoPputWriteOff.Checked && !rdoPputWriteOn.Checked)
			{
				bFlag = true;
				p_arrEmpty.Add(Common.GetResourceStr(596)
					+ " : 7. PPUT Write");
			}
			

			return bFlag;
		}

		/// <summary>
		/// 属性照合
		/// </summary>
		/// <param name="p_Param1">取得パラメータ</param>
		/// <param name="p_Param2">読込パラメータ</param>
		/// <param name="p_arrResult">結果リスト</param>
		/// <returns>true:一致 false:不一致</returns>
		public bool CollationParam(Common.Parameter p_Param1, Common.Parameter p_Param2, ArrayList p_arrResult)
		{
			// Starts true and turns false on any difference. Apart from the nAxis case, every
			// difference is recorded, so the list can receive many entries in one call.
			bool bAllHit = true;
	
			// 軸
			if(p_Param1.nAxis != p_Param2.nAxis)
			{
				// A different nAxis ends the comparison at once with only the AXIS entry; no
				// detail or form-wide value is compared.
				bAllHit = false;
				p_arrResult.Add(Common.GetResourceStr(596)
					+ " : 2. AXIS");
				return bAllHit;
			}

			// Details are paired by index and compared only up to the shorter arrDetail list. For
			// example, counts 3 and 2 compare indexes 0 and 1 only, and index 2 is not reported.
			for(int i = 0; i < p_Param1.arrDetail.Count && i < p_Param2.arrDetail.Count; i ++)
			{
				Common.DetailParam detail1 = (Common.DetailParam)p_Param1.arrDetail[i];
				Common.DetailParam detail2 = (Common.DetailParam)p_Param2.arrDetail[i];

				string strAxis = (i + 1).ToString() + Common.GetResourceStr(593);

				if(detail1.nHomeOffset != detail2.nHomeOffset)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(592) 
						+ " : 1. OFFSET(" + strAxis + ")");
				}
				if(detail1.nHomePush != detail2.nHomePush)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(592) 
						+ " : 2. PUSH(" + strAxis + ")");
				}
				if(detail1.nHomeVel != detail2.nHomeVel)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(592) 
						+ " : 3. VEL(" + strAxis + ")");
				}
				if(detail1.nHomeOfsVel != detail2.nHomeOfsVel)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(592) 
						+ " : 4. OFSVEL(" + strAxis + ")");
				}
				if(detail1.nHomePushVel != detail2.nHomePushVel)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(592) 
						+ " : 5. PUSHVEL(" + strAxis + ")");
				}
				if(detail1.nHomeSeq != detail2.nHomeSeq)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(592) 
						+ " : 6. SEQ(" + strAxis + ")");
				}
                if (detail1.nAxisStroke != detail2.nAxisStroke)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(593) 
						+ " : 1. STROKE(" + strAxis + ")");
				}
				if(detail1.nAxisLead != detail2.nAxisLead)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(593) 
						+ " : 2. LEAD(" + strAxis + ")");
				}
				if(detail1.nAxisPulse != detail2.nAxisPulse)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(593) 
						+ " : 3. PULSE(" + strAxis + ")");
				}
				if(detail1.nAxisJogVel != detail2.nAxisJogVel)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(593) 
						+ " : 4. JOG VEL(" + strAxis + ")");
				}
				if(detail1.nAxisAutoDrv != detail2.nAxisAutoDrv)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(593) 
						+ " : 5. Auto Drive(" + strAxis + ")");
				}
				if(detail1.nAxisMaOrXa != detail2.nAxisMaOrXa)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(593) 
						+ " : 6. TYPE(" + strAxis + ")");
				}
				// Size, speed and stroke share one ACTUATOR entry, so a mismatch in any or all of
				// them adds it exactly once per axis.
				if( detail1.nActuatorSize != detail2.nActuatorSize
					|| detail1.nActuatorSpeed != detail2.nActuatorSpeed
					|| detail1.nActuatorStroke != detail2.nActuatorStroke)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(593) 
						+ " : 7. ACTUATOR(" + strAxis + ")");
				}
				if(detail1.nPgFunc != detail2.nPgFunc)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(594) 
						+ " : 1. FUNCTION(" + strAxis + ")");
				}
				if(detail1.nPgAlarm != detail2.nPgAlarm)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(594) 
						+ " : 2. ALM(" + strAxis + ")");
				}
				if(detail1.nInpWid != detail2.nInpWid)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(595) 
						+ " : 1. IN-P WID(" + strAxis + ")");
				}
				if(detail1.nHoldTime != detail2.nHoldTime)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(595) 
						+ " : 2. HOLD TIME(" + strAxis + ")");
				}
				if(detail1.nPgTimer != detail2.nPgTimer)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(596) 
						+ " : 3. PG TIMER(" + strAxis + ")");
				}
				if(detail1.nLsTimer != detail2.nLsTimer)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(596) 
						+ " : 4. LS TIMER(" + strAxis + ")");
				}
				if(detail1.nSoftLimit != detail2.nSoftLimit)
				{
					bAllHit = false;
					p_arrResult.Add(	Common.GetResourceStr(596) 
						+ " : 5. SOFT LIMIT(" + strAxis + ")");
				}
			}

			// Header-level values are compared once, after all axes, and their labels carry no
			// axis.
			if(p_Param1.nAutoPrg != p_Param2.nAutoPrg)
			{
				bAllHit = false;
				p_arrResult.Add(Common.GetResourceStr(596) 
					+ " : 1. Auto PRG");
			}
			if(p_Param1.nEMGLogic != p_Param2.nEMGLogic)
			{
				bAllHit = false;
				p_arrResult.Add(Common.GetResourceStr(596) 
					+ " : 6. EMG LOGIC");
			}
			if(p_Param1.nAlarmClear != p_Param2.nAlarmClear)
			{
				bAllHit = false;
				p_arrResult.Add(Common.GetResourceStr(596) 
					+ " : 7. ALM CLEAR");
			}
			if(p_Param1.nPputWrite != p_Param2.nPputWrite)
			{
				bAllHit = false;
				p_arrResult.Add(Common.GetResourceStr(596) 
					+ " : 8. PPUT Write");
			}

			return bAllHit;
		}

		/// <summary>
		/// Runs for each page of the print job. It builds the print rectangle, prints the header,
		/// prints the data from the Y position the header returns, and stores PrintData's result in
		/// m_PrintInfo.nCurrentNo.
		/// </summary>
		private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			long nY = 0;
			RectangleF rcClip = e.Graphics.VisibleClipBounds;
			// Mono's printer Graphics has an empty clip and draws in points: it is scaled to
			// 1/100 inch and the page stands in for the clip.
			if (rcClip.IsEmpty)
			{
				// A scale of 0.72 maps 100 page units onto 72 points, because a point is 1/72
				// inch.
				e.Graphics.Transform = new System.Drawing.Drawing2D.Matrix(0.72f, 0, 0, 0.72f, 0, 0);
				rcClip = e.PageBounds;
			}
			// D_SZ_PRINT_SPACE is applied as a margin on every side. For example, a margin width
			// of 50 on a clip 850 wide gives left = clip left + 50 and width 750.
			Rectangle rectPrint = new Rectangle((int)rcClip.Left + Common.D_SZ_PRINT_SPACE.Width
												, (int)rcClip.Top + Common.D_SZ_PRINT_SPACE.Height
												, (int)rcClip.Width - (Common.D_SZ_PRINT_SPACE.Width * 2)
												, (int)rcClip.Height - (Common.D_SZ_PRINT_SPACE.Height * 2));
			//ヘッダー部印刷
			nY = PrintHeader(e.Graphics, rectPrint, m_PrintInfo.strFile);
			//巡回ヘッダー部、編集数値印刷
			m_PrintInfo.nCurrentNo = PrintData(e.Graphics, rectPrint, nY, m_PrintInfo.Parameter);
		}

		/// <summary>
		/// Draws the title, an optional file-name line and a rule across the print rectangle. A
		/// running Y advances by each measured text height, and the method returns the Y where the
		/// following content should start.
		/// </summary>
		public long PrintHeader(Graphics p_Graphics, Rectangle p_rtPrint, string p_strFileName)
		{
			long nReturn = 0;	//戻り値
			string strWork;
			long nY = p_rtPrint.Top;
			Font ftTitleFont = new Font("MS UI Gothic", 14, FontStyle.Bold | FontStyle.Italic);
			Font ftHeadFont = new Font("MS UI Gothic", 10);
			
			strWork = Common.GetResourceStr(201) + " " + Common.GetResourceStr(35);
			p_Graphics.DrawString(strWork, ftTitleFont, Brushes.Black, p_rtPrint.Left, nY);
			// Y advances by the measured title height so the next element starts directly below
			// it.
			nY += (long)(p_Graphics.MeasureString(strWork, ftTitleFont).Height);
			// The file line is drawn only when the name is non-empty; an empty name leaves just
			// the title and the rule.
			if(p_strFileName.Length > 0)
			{
				nY += 5;
				strWork = "( " + Common.GetResourceStr(212) + p_strFileName + " )";
				p_Graphics.DrawString(strWork, ftHeadFont, Brushes.Black, p_rtPrint.Left, nY);
				nY += (long)(p_Graphics.MeasureString(strWork, ftHeadFont).Height);
			}
			// A gap of 5 goes above the rule and 25 below it. For example, a title 22 high with no
			// file name puts the rule at top + 27 and returns top + 52.
			nY += 5;
			p_Graphics.DrawLine(Pens.Black, new Point(p_rtPrint.Left, (int)nY), new Point(p_rtPrint.Right, (int)nY));
			nY += 25;
			nReturn = nY;


			return nReturn;
		}
	}
}
