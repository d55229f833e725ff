/*
 * Reads, writes and validates a comma-separated Shift_JIS parameter file for a multi-axis
 * controller, and checks keys and values typed on the parameter form. SaveParamData writes a
 * header row, a section count and five sections (HOME, AXIS, PG, ETC, SPECIAL), each a header row
 * followed by one row per setting with one column per axis. ReadParamFile walks the same rows in
 * the same order, skipping header and all-zero filler rows by position, so the two methods must
 * change together. Both work on a Common.Parameter whose arrDetail holds one Common.DetailParam
 * per axis and whose nAxis is stored in the file as a bit mask. CheckParamValue range-checks that
 * object, and DispDeviceList fills the actuator size, speed and stroke combo boxes from the device
 * list.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace SELNEFEN
{
	/// <summary>
	/// FrmParameter の概要の説明です。
	/// </summary>
	public partial class FrmParameter : System.Windows.Forms.Form
	{
		#region パラメータ管理

		/// <summary>
		/// パラメータファイルの内容を読み込みます
		/// </summary>
		/// <param name="p_strFileName">パラメータファイル名（フルパス）</param>
		/// <param name="p_Param">パラメータクラス</param>
		/// <returns>true : 成功、false : 失敗</returns>
		public bool ReadParamFile(string p_strFileName, Common.Parameter p_Param)
		{
			// Stays false until every row has been read, so each early return or caught exception
			// reports failure.
			bool bFlag = false;
			string strBuf = "";
			string[] strItem = new string[256];

			//軸数分のオブジェクトを格納
			p_Param.arrDetail.Clear();
			// Filled with D_MAX_AXIS_NUM default entries before anything is read, so every
			// per-axis loop below can index a column for each slot, and a missing file leaves all
			// axes at defaults.
			for (int ii = 0; ii < Common.D_MAX_AXIS_NUM; ii++)
			{
				p_Param.arrDetail.Add(new Common.DetailParam());
			}

			// ファイルの存在確認
			if (File.Exists(p_strFileName))
			{
				StreamReader oStream;

				// Opened before the try block, so an exception thrown while opening the file
				// reaches the caller instead of the catch below.
				oStream = new StreamReader(p_strFileName, System.Text.Encoding.GetEncoding("shift_jis"));

				try
				{
					int ii;

					//-------------------------------------------------------------
					// １行名目確認
					// ２行目データ種類
					//-------------------------------------------------------------
					// １行名目確認
					if (oStream.Peek() < 0)
					{
						// An empty file shows the read error message and returns false; the
						// finally block also closes the stream on this return.
						MessageBox.Show(Common.GetResourceStr(22) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);
						oStream.Close();
						return (bFlag);
					}
					// ReadLine returns null at end of file, so a file cut short anywhere below
					// raises a NullReferenceException that the catch turns into the error message
					// and a false result. Double quotes are stripped from each row so quoted
					// fields such as the header and actuator codes compare as plain text.
					strBuf = oStream.ReadLine().Replace("\"", "");

					// ２行目データ種類
					strItem = strBuf.Split(',');
					// Column 0 must be the current kind name or one of the two older ones, and
					// column 1 must be "PRM"; if column 0 matches but the row has no comma,
					// strItem[1] throws and the catch reports it.
					if ((strItem[0] != Common.D_KIND_NAME && strItem[0] != Common.D_OLD_KIND_NAME1 && strItem[0] != Common.D_OLD_KIND_NAME2) || strItem[1] != "PRM")
					{
						MessageBox.Show(Common.GetResourceStr(22) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);
						oStream.Close();
						return (bFlag);
					}

					//-------------------------------------------------------------
					// ３行目ホーム　オフセット
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					// In the layout SaveParamData writes, the first of these three reads gets the
					// section count row, the second the "HOME" header, and the third the home
					// offset row parsed below.
					strBuf = oStream.ReadLine().Replace("\"", "");
					strBuf = oStream.ReadLine().Replace("\"", "");
					// ３行目ホーム　オフセット
					strItem = strBuf.Split(',');
					// Column ii belongs to axis ii. A row with fewer columns than axes throws
					// IndexOutOfRangeException, which the catch reports; a field that is not a
					// whole number leaves the value at 0 because TryParse writes 0 on failure.
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nHomeOffset);
					}
					// ４行目ホーム　プッシング
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nHomePush);
					}
					// ５行目ホーム　VEL
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nHomeVel);
					}
					// ６行目ホーム　オフセットvel
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nHomeOfsVel);
					}
					// ７行目ホームのpushVel
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nHomePushVel);
					}
					// ８行目ホームのseq
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nHomeSeq);
					}
					//-------------------------------------------------------------
					// ９行目無条件に読み飛ばす
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					// １１行目軸　ストローク
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					// The unnumbered read just above skips the "AXIS" section header, so this row
					// holds the stroke of each axis.
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nAxisStroke);
					}
					//-------------------------------------------------------------
					// １２行目	軸　リード
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nAxisLead);
					}
					//-------------------------------------------------------------
					// １３行目	軸　パルス
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nAxisPulse);
					}
					//-------------------------------------------------------------
					// １４行目	軸　ＪＯＧ　ＶＥＬ
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nAxisJogVel);
					}
					//-------------------------------------------------------------
					// １５行目	軸　自動運転ドライブ
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						// CheckParamValue accepts only 0 or 1 for this per-axis value.
						long.TryParse(strItem[ii], out Detail.nAxisAutoDrv);
					}
					//-------------------------------------------------------------
					// ９行目	軸　ＭＡ　ＯＲ　ＸＡ
					// 10 -> 11行目 MODEL
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					// This is the row SaveParamData always writes as zeros.
					strItem = strBuf.Split(',');
					// MA or XA
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nAxisMaOrXa);
						// The parsed value is overwritten with 0 for every axis, so whatever the
						// file holds here nAxisMaOrXa ends up 0, which is also the only value
						// CheckParamValue accepts.
						Detail.nAxisMaOrXa = 0;					
					}
					//-------------------------------------------------------------
					// １６行目	軸　　アクチュエータ
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					// Each column is either an actuator code of exactly D_PARAM_DEVICE_STR_LEN
					// characters or the placeholder "0" that SaveParamData writes for unused axes.
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						string strSize;
						string strSpeed;
						int nStroke;
						string strBufTemp;
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						// アクチュエーター名
						if (strItem[ii].Length == Common.D_PARAM_DEVICE_STR_LEN)
						{
							Detail.strAxisActuator = strItem[ii];
							// The code is split by position: three characters of size, one of
							// speed, then three digits of stroke, matching strSize + strSpeed +
							// stroke formatted "000" in SaveParamData. A code ending in "050"
							// gives nStroke 50; non-digits there make Convert.ToInt32 throw, which
							// the catch reports.
							strSize = strItem[ii].Substring(0, 3);
							strSpeed = strItem[ii].Substring(3, 1);
							nStroke = Convert.ToInt32(strItem[ii].Substring(4, 3));
							strBufTemp = "";

							// Converted in this order because each lookup needs the one before:
							// the speed index is resolved within the size, and the stroke index
							// within both size and speed, through methods on m_pParent.
							Detail.nActuatorSize = m_pParent.SizeStrToSizeIdx(strSize);
							Detail.nActuatorSpeed = m_pParent.ReverseSpeedValue(Detail.nActuatorSize, strSpeed, out strBufTemp);
							Detail.nActuatorStroke = m_pParent.StrokeStrToStrokeIdx(Detail.nActuatorSize, Detail.nActuatorSpeed, nStroke);
						}
						else if (strItem[ii] != "0")
						{
							// Any other value ends the read with false and no message; the finally
							// block closes the stream, and axes already filled keep the values
							// read so far.
							return (bFlag);
						}
					}

					// 行飛ばし
					strBuf = oStream.ReadLine().Replace("\"", "");

					//-------------------------------------------------------------
					// 　１年９行目	軸パターン　：ＰＲＧ機能
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					// Read after the skipped "PG" header; CheckParamValue later accepts only 0 or
					// 1 here.
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nPgFunc);
					}
					//-------------------------------------------------------------
					// 　２０行目	軸パターン　：ＰＲＧ　ＡＬＭ
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nPgAlarm);
					}
					//-------------------------------------------------------------
					// 　　行目	軸パターン　：ＰＲＧ＞＞
					//-------------------------------------------------------------

					// *********************************************************
					// 9/17　ＰＲＧ＞＞パラメーター追加
					// *********************************************************
					strBuf = oStream.ReadLine().Replace("\"", "");


					//軸ごとの設定等		20110812
					strBuf = oStream.ReadLine();
					// With the two reads before it, this block skips the "ETC" header row and the
					// seven "0,0,0,0" rows that SaveParamData writes first in that section; the
					// quotes are left in since the content is discarded.
					strBuf = oStream.ReadLine();
					strBuf = oStream.ReadLine();
					strBuf = oStream.ReadLine();
					strBuf = oStream.ReadLine();
					strBuf = oStream.ReadLine();
					strBuf = oStream.ReadLine();


					//-------------------------------------------------------------
					// ２７行目	軸パターン　：ＩＮ－ＰＯＳ　ＷＩＤＴＨ
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					// The ETC rows that carry data come last in that section, after the filler
					// rows.
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nInpWid);
					}
					//-------------------------------------------------------------
					// ２８行目	軸パターン　：ＨＯＬＤ　ＴＩＭＥ
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nHoldTime);
					}
					//-------------------------------------------------------------
					// ２９行目無条件に見飛ばす
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					//-------------------------------------------------------------'
					//３２行目自動運転起動条件
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					// Read after the skipped "SPECIAL" header; SaveParamData repeats this global
					// value in every column, and only column 0 is used.
					strItem = strBuf.Split(',');
					long.TryParse(strItem[0], out p_Param.nAutoPrg);

					//-------------------------------------------------------------
					// ３３行目　軸数
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');

					// The axis count is stored as a bit mask with one bit per active axis, as
					// built by SaveParamData.
					long lAxes = 0;
					long.TryParse(strItem[0], out lAxes);


					// Starts from the maximum and, for each axis whose bit is 0, resets its detail
					// to defaults and lowers nAxis. With D_MAX_AXIS_NUM of 4 and a mask of 3, bits
					// 3 and 2 are clear, so nAxis becomes 2 and slots 2 and 3 hold defaults; nAxis
					// counts the set bits, so a mask of 5 also gives 2 while keeping slot 2.
					p_Param.nAxis = Common.D_MAX_AXIS_NUM;
					for (ii = Common.D_MAX_AXIS_NUM - 1; ii >= 0; ii--)
					{
						if ((lAxes & (1 << ii)) == 0)
						{
							p_Param.arrDetail[ii] = new Common.DetailParam();
							p_Param.nAxis--;
						}
					}

					// Skips the all-zero third row of SPECIAL.
					strBuf = oStream.ReadLine().Replace("\"", "");

					//-------------------------------------------------------------
					// 　　行目	タイマーＲＥＡＤ
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					// These per-axis rows fill every slot in arrDetail, including the ones the
					// mask loop just reset, so unused axes take the file's values for these
					// fields.
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nPgTimer);
					}
					//-------------------------------------------------------------
					// ３４行目	タイマーＬＳ
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nLsTimer);
					}
					//-------------------------------------------------------------
					// ３５行目	ソフトリミット
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');
					for (ii = 0; ii < p_Param.arrDetail.Count; ii++)
					{
						Common.DetailParam Detail = (Common.DetailParam)p_Param.arrDetail[ii];

						long.TryParse(strItem[ii], out Detail.nSoftLimit);
					}
					//-------------------------------------------------------------
					// ３６行目	緊急停止　接点入力ロジック
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');
					// Global value read from column 0 only, like the auto program number.
					long.TryParse(strItem[0], out p_Param.nEMGLogic);
					//-------------------------------------------------------------
					// ３７行目	外部入力アラームクリア機能
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');
					long.TryParse(strItem[0], out p_Param.nAlarmClear);
					//-------------------------------------------------------------
					//-------------------------------------------------------------
					// CC-LINK　ポジションテーブル書き込み制限機能
					//-------------------------------------------------------------
					strBuf = oStream.ReadLine().Replace("\"", "");
					// The read before this one skips the all-zero eighth SPECIAL row; this one
					// reads the last row of the file.
					strBuf = oStream.ReadLine().Replace("\"", "");
					strItem = strBuf.Split(',');
					long.TryParse(strItem[0], out p_Param.nPputWrite);

					//初期データ読み込み
					bFlag = true;
				}
				catch
				{
					// エラー
					MessageBox.Show(Common.GetResourceStr(22) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);
					// Any exception inside the try, such as a short row, a missing row or a bad
					// actuator stroke, lands here with one message.
					bFlag = false;
				}
				finally
				{
					//ファイルを閉じる
					oStream.Close();
				}
			}

			// A missing file returns false without a message, leaving arrDetail as D_MAX_AXIS_NUM
			// default entries.
			return bFlag;
		}


		/// <summary>
		/// パラメータデータをファイルに格納します
		/// </summary>
		/// <param name="p_Param">パラメータオブジェクト</param>
		/// <returns>true : 成功、false : 失敗</returns>
		public bool SaveParamData(Common.Parameter p_Param)
		{
			// Set true only after the last row is written.
			bool bFlag = false;
			string sFilePath = "";

			//保存ダイアログオブジェクトを取得
			SaveFileDialog oSaveFileDialog = new SaveFileDialog();

			//パラメータ設定
			oSaveFileDialog.Title = Common.GetResourceStr(11);
			// DefaultExt adds ".pmt" when the user types a name without an extension.
			oSaveFileDialog.Filter = Common.GetResourceStr(1827);   //"パラメータファイル(*.pmt)|*.pmt"	1827
			oSaveFileDialog.FileName = Common.GetResourceStr(12);
			oSaveFileDialog.InitialDirectory = "";
			oSaveFileDialog.DefaultExt = "pmt";

			// ダイアログ表示と結果の格納
			if (oSaveFileDialog.ShowDialog() == DialogResult.OK)
			{
				sFilePath = oSaveFileDialog.FileName;
			}
			else
			{
				// Cancelling the dialog returns false and touches no file.
				return bFlag;
			}

			//データ書き込み用ストリームを取得
			StreamWriter oStream = null;
			// The StreamWriter below opens with append set to false, so an existing file is
			// truncated as soon as it opens. An exception below leaves a partially written file,
			// and the method returns false.
			try
			{
				oStream = new StreamWriter(sFilePath, false, System.Text.Encoding.GetEncoding("Shift_jis"));
				// One buffer per output row; each collects one comma-terminated column per axis in
				// the loop below. The numeric suffixes do not follow the order in which rows are
				// written.
				string strBuf1 = "";
				string strBuf2 = "";
				string strBuf3 = "";
				string strBuf4 = "";
				string strBuf5 = "";
				string strBuf6 = "";
				string strBuf7 = "";
				string strBuf8 = "";
				string strBuf9 = "";
				string strBuf10 = "";
				string strBuf11 = "";
				string strBuf12 = "";
				string strBuf14 = "";
				string strBuf16 = "";
				string strBuf17 = "";
				string strBuf18 = "";
				string strBuf19 = "";
				string strBuf22 = "";
				string strBuf23 = "";
				string strBuf27 = "";
				string strBuf29 = "";
				string strBuf30 = "";
				string strBuf31 = "";
				string strBuf32 = "";
				string strBuf36 = "";

				// Always writes D_MAX_AXIS_NUM columns, whatever nAxis is.
				for (int ii = 0; ii < Common.D_MAX_AXIS_NUM; ii++)
				{
					Common.DetailParam Detail;

					// Axes at or beyond nAxis are written from a fresh default DetailParam, so
					// unused columns carry defaults rather than values left in arrDetail.
					if (ii < p_Param.nAxis && ii < p_Param.arrDetail.Count)
					{
						Detail = (Common.DetailParam)p_Param.arrDetail[ii];
					}
					else
					{
						Detail = new Common.DetailParam();
					}

					// Resolves the actuator entry through the size, speed and stroke indexes in
					// turn; an index outside any of these lists throws, and the catch shows its
					// message and returns false.
					Common.DeviceSize DevSize = (Common.DeviceSize)Common.g_arrDeviceList[Detail.nActuatorSize];
					Common.DeviceSpeed DevSpeed = (Common.DeviceSpeed)DevSize.arrSpeedList[Detail.nActuatorSpeed];
					Common.DeviceDetail DevDetail = (Common.DeviceDetail)DevSpeed.arrDetailList[Detail.nActuatorStroke];

					// $HOMEセクション
					// 0
					strBuf1 += Detail.nHomeOffset.ToString() + ",";
					// 1
					strBuf2 += Detail.nHomePush.ToString() + ",";
					// 2
					strBuf3 += Detail.nHomeVel.ToString() + ",";
					// 3
					strBuf4 += Detail.nHomeOfsVel.ToString() + ",";
					// 4
					strBuf5 += Detail.nHomePushVel.ToString() + ",";
					// 5
					strBuf6 += Detail.nHomeSeq.ToString() + ",";

					// $AXISセクション
					// 0
					strBuf7 += Detail.nAxisStroke.ToString() + ",";
					// 1
					strBuf8 += Detail.nAxisLead.ToString() + ",";
					// 2
					strBuf9 += Detail.nAxisPulse.ToString() + ",";
					// 3
					strBuf10 += Detail.nAxisJogVel.ToString() + ",";
					// 4
					strBuf11 += Detail.nAxisAutoDrv.ToString() + ",";
					// 5
					strBuf12 += "0,";	// 2011.08.20  0固定で出力
					// 6
					if (ii < p_Param.nAxis)
					{
						// Active axes get a quoted code of size, speed and a zero-padded
						// three-digit stroke, e.g. stroke 50 becomes "050"; ReadParamFile strips
						// the quotes and splits it back by position.
						strBuf14 += "\"" + DevSize.strSize + DevSpeed.strSpeed + DevDetail.nStroke.ToString("000") + "\",";
					}
					else
					{
						// Unused axes get "0", the one non-code value ReadParamFile accepts in
						// this row.
						strBuf14 += "0,";
					}

					// $PGセクション
					// 0
					strBuf16 += Detail.nPgFunc.ToString() + ",";
					// 1
					strBuf17 += Detail.nPgAlarm.ToString() + ",";

					// $ETCセクション
					// 0
					strBuf22 += Detail.nInpWid.ToString() + ",";
					// 1
					strBuf23 += Detail.nHoldTime.ToString() + ",";

					// $SPECIALセクション
					// 3
					strBuf29 += Detail.nPgTimer.ToString() + ",";
					// 4
					strBuf30 += Detail.nLsTimer.ToString() + ",";
					// 5
					strBuf31 += Detail.nSoftLimit.ToString() + ",";
					// Builds a mask with the low nAxis bits set, e.g. nAxis 3 gives 1|2|4 = 7,
					// which ReadParamFile turns back into an axis count. It is rebuilt for each
					// column but has the same value every time.
					int nAxisComp = 0;
					for (int jj = 0; jj < p_Param.nAxis; jj++)
					{
						nAxisComp = nAxisComp | (1 << jj);
					}
					// 0
					strBuf18 += p_Param.nAutoPrg.ToString() + ",";
					// 1
					strBuf19 += nAxisComp.ToString() + ",";
					// 6
					strBuf32 += p_Param.nEMGLogic.ToString() + ",";
					// 7
					strBuf27 += p_Param.nAlarmClear.ToString() + ",";
					// 9
					strBuf36 += p_Param.nPputWrite.ToString() + ",";

				}

				// ヘッダー
				oStream.Write("\"" + Common.D_KIND_NAME + "\",\"PRM\"\r\n");
				// 全セクション数
				oStream.Write("5\r\n");

				// $HOMEセクション
				oStream.Write("\"HOME\",6,4\r\n");
				// 0
				oStream.Write(Common.DeleteLastChar(strBuf1) + "\r\n");
				// 1
				oStream.Write(Common.DeleteLastChar(strBuf2) + "\r\n");
				// 2
				oStream.Write(Common.DeleteLastChar(strBuf3) + "\r\n");
				// 3
				oStream.Write(Common.DeleteLastChar(strBuf4) + "\r\n");
				// 4
				oStream.Write(Common.DeleteLastChar(strBuf5) + "\r\n");
				// 5
				oStream.Write(Common.DeleteLastChar(strBuf6) + "\r\n");

				// $AXISセクション
				oStream.Write("\"AXIS\",7,4\r\n");
				// 0
				oStream.Write(Common.DeleteLastChar(strBuf7) + "\r\n");
				// 1
				oStream.Write(Common.DeleteLastChar(strBuf8) + "\r\n");
				// 2
				oStream.Write(Common.DeleteLastChar(strBuf9) + "\r\n");
				// 3
				oStream.Write(Common.DeleteLastChar(strBuf10) + "\r\n");
				// 4
				oStream.Write(Common.DeleteLastChar(strBuf11) + "\r\n");
				// 5
				oStream.Write(Common.DeleteLastChar(strBuf12) + "\r\n");
				// 6
				oStream.Write(Common.DeleteLastChar(strBuf14) + "\r\n");

				// $PGセクション
				oStream.Write("\"PG\",2,4\r\n");
				// 0
				oStream.Write(Common.DeleteLastChar(strBuf16) + "\r\n");
				// 1
				oStream.Write(Common.DeleteLastChar(strBuf17) + "\r\n");

				// $ETCセクション
				oStream.Write("\"ETC\",9,4\r\n");
				// 2
				oStream.Write("0,0,0,0\r\n");
				// 3
				oStream.Write("0,0,0,0\r\n");
				// 4
				oStream.Write("0,0,0,0\r\n");
				// 5
				oStream.Write("0,0,0,0\r\n");
				// 6
				oStream.Write("0,0,0,0\r\n");
				// 7
				oStream.Write("0,0,0,0\r\n");
				// 8
				oStream.Write("0,0,0,0\r\n");
				// 0
				oStream.Write(Common.DeleteLastChar(strBuf22) + "\r\n");
				// 1
				oStream.Write(Common.DeleteLastChar(strBuf23) + "\r\n");

				// $SPECIALセクション
				oStream.Write("\"SPECIAL\",10,4\r\n");
				// 0
				oStream.Write(Common.DeleteLastChar(strBuf18) + "\r\n");
				// 1
				oStream.Write(Common.DeleteLastChar(strBuf19) + "\r\n");
				// 2
				oStream.Write("0,0,0,0\r\n");
				// 3
				oStream.Write(Common.DeleteLastChar(strBuf29) + "\r\n");
				// 4
				oStream.Write(Common.DeleteLastChar(strBuf30) + "\r\n");
				// 5
				oStream.Write(Common.DeleteLastChar(strBuf31) + "\r\n");
				// 6
				oStream.Write(Common.DeleteLastChar(strBuf32) + "\r\n");
				// 7
				oStream.Write(Common.DeleteLastChar(strBuf27) + "\r\n");
				// 8
				oStream.Write("0,0,0,0\r\n");
				// 9
				oStream.Write(Common.DeleteLastChar(strBuf36) + "\r\n");

				// Reached only when every row has been written; the header, section count and five
				// sections are in the order ReadParamFile expects, and each section header's first
				// number equals the rows written after it.
				bFlag = true;
			}
			catch (Exception e)
			{
				// Any exception from opening, the device lookups or writing shows its message, and
				// bFlag stays false.
				MessageBox.Show(e.Message, Application.ProductName);
			}
			finally
			{
				// oStream is still null when the constructor itself threw, so Close is called only
				// on an opened writer.
				if (oStream != null)
				{
					oStream.Close();
				}
			}

			return bFlag;
		}

		/// <summary>
		/// 入力値を確認します
		/// </summary>
		/// <param name="p_Param">パラメータオブジェクト</param>
		/// <param name="p_arrError">エラー情報</param>
		/// <returns>true : 正常、false : 異常</returns>
		public bool CheckParamValue(Common.Parameter p_Param, ArrayList p_arrError)
		{
			// Each failing field adds its own message to p_arrError and clears this flag; checking
			// continues, so one call collects every error.
			bool bFlag = true;

			// 範囲値の確認
			for (int ii = 0; ii < p_Param.nAxis; ii++)
			{
				// Only the first nAxis details are checked; the global fields are checked once
				// after the loop.
				Common.DetailParam DetailData = (Common.DetailParam)p_Param.arrDetail[ii];
				// The axis label is one-based, e.g. index 0 gives "1" followed by resource string
				// 593.
				string ax = (ii + 1).ToString() + Common.GetResourceStr(593);  //"軸";//9-3スキャンSW追加

				// $HOMEセクション

				// 0
				if (DetailData.nHomeOffset < 1 || 65535 < DetailData.nHomeOffset)
				{
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(592) + " : 1. OFFSET(" + ax + ")");
					//ホーム
				}
				// 1
				if (DetailData.nHomePush < 1 || 255 < DetailData.nHomePush)
				{
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(592) + " : 2. PUSH(" + ax + ")");
				}
				// 2
				if (DetailData.nHomeVel < 1 || 60 < DetailData.nHomeVel)
				{
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(592) + " : 3. VEL(" + ax + ")");
					//ホーム
				}
				// 3
				if (DetailData.nHomeOfsVel < 1 || 60 < DetailData.nHomeOfsVel)
				{
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(592) + " : 4. OFSVEL(" + ax + ")");
					//ホーム
				}
				// 4
				if (DetailData.nHomePushVel < 1 || 60 < DetailData.nHomePushVel)
				{
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(592) + " : 5. PUSHVEL(" + ax + ")");
					//ホーム
				}
				// 5
				if (DetailData.nHomeSeq < 1 || 4 < DetailData.nHomeSeq)
				{
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(592) + " : 6. SEQ(" + ax + ")");
				}

				// $AXISセクション

				// 0
				if (DetailData.nAxisStroke < 0 || 262143 < DetailData.nAxisStroke)
				{
					// Stroke is the only AXIS value allowed to be 0, up to 262143.
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(593) + " : 1. STROKE(" + ax + ")");	//軸word mod 9-3
				}
				// 1
				if (DetailData.nAxisLead < 1 || 255 < DetailData.nAxisLead)
				{
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(593) + " : 2. LEAD(" + ax + ")");
				}
				// 2
				if (DetailData.nAxisPulse < 1 || 65535 < DetailData.nAxisPulse)
				{
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(593) + " : 3. PULSE(" + ax + ")");
				}
				//JOGVEL変更
				if (DetailData.nAxisLead <= 2)
				{
					// 3
					if (DetailData.nAxisJogVel < 1 || 50 < DetailData.nAxisJogVel)
					{
						// The JOG VEL bound follows the lead: a lead up to 2 allows 1 to 50, 3 to
						// 6 allows 1 to 150, 7 to 8 allows 1 to 200, and with a lead above 8 JOG
						// VEL is not range-checked.
						bFlag = false;
						p_arrError.Add(Common.GetResourceStr(593) + " : 4. JOG VEL(" + ax + ")");			//軸
					}
				}
				else if (DetailData.nAxisLead <= 6)
				{
					// 3
					if (DetailData.nAxisJogVel < 1 || 150 < DetailData.nAxisJogVel)
					{
						bFlag = false;
						p_arrError.Add(Common.GetResourceStr(593) + " : 4. JOG VEL(" + ax + ")");			//軸
					}
				}
				else if (DetailData.nAxisLead <= 8)
				{
					// 3
					if (DetailData.nAxisJogVel < 1 || 200 < DetailData.nAxisJogVel)
					{
						bFlag = false;
						p_arrError.Add(Common.GetResourceStr(593) + " : 4. JOG VEL(" + ax + ")");			//軸
					}
				}

				// 4
				if (DetailData.nAxisAutoDrv < 0 || 1 < DetailData.nAxisAutoDrv)
				{
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(593) + " : 5. Auto Drive(" + ax + ")");		//軸
				}
				// 5
				if (DetailData.nAxisMaOrXa != 0)
				{
					// Only 0 passes, the value ReadParamFile always stores.
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(593) + " : 6. TYPE(" + ax + ")");			//軸
				}
				// 7
				Common.DeviceSize DevSize;
				Common.DeviceSpeed DevSpeed;
				// Checked level by level, so the speed index is tested only when the size index is
				// valid and the stroke index only when both are; an axis gets at most one ACTUATOR
				// message. A size index equal to g_arrDeviceList.Count fails the first test.
				if (DetailData.nActuatorSize < 0 || (Common.g_arrDeviceList.Count - 1) < DetailData.nActuatorSize)
				{
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(593) + " : 7. ACTUATOR(" + ax + ")");		//軸
				}
				else
				{
					DevSize = (Common.DeviceSize)Common.g_arrDeviceList[DetailData.nActuatorSize];
					if (DetailData.nActuatorSpeed < 0 || (DevSize.arrSpeedList.Count - 1) < DetailData.nActuatorSpeed)
					{
						bFlag = false;
						p_arrError.Add(Common.GetResourceStr(593) + " : 7. ACTUATOR(" + ax + ")");	//軸
					}
					else
					{
						DevSpeed = (Common.DeviceSpeed)DevSize.arrSpeedList[DetailData.nActuatorSpeed];
						if (DetailData.nActuatorStroke < 0 || (DevSpeed.arrDetailList.Count - 1) < DetailData.nActuatorStroke)
						{
							bFlag = false;
							p_arrError.Add(Common.GetResourceStr(593) + " : 7. ACTUATOR(" + ax + ")");	//軸
						}
					}
				}

				// $PGセクション
				// 0
				if (DetailData.nPgFunc < 0 || 1 < DetailData.nPgFunc)
				{
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(594) + " : 1. FUNCTION(" + ax + ")");	//軸
				}
				// 1
				if (DetailData.nPgAlarm < 5 || 65535 < DetailData.nPgAlarm)
				{
					// The PG alarm value must be at least 5.
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(594) + " : 2. ALM(" + ax + ")");	//軸
				}

				// $ETCセクション

				// 0
				if (DetailData.nInpWid < 0 || 255 < DetailData.nInpWid)
				{
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(595) + " : 1. IN-P WID(" + ax + ")");	//軸
				}
				// 1
				if (DetailData.nHoldTime < 0 || 255 < DetailData.nHoldTime)
				{
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(595) + " : 2. HOLD TIME(" + ax + ")");	//軸
				}

				// $SPECIALセクション

				// 0
				if (DetailData.nPgTimer < 0 || 255 < DetailData.nPgTimer)
				{
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(596) + " : 3. PG TIMER(" + ax + ")");	//軸
				}
				// 1
				if (DetailData.nLsTimer < 0 || 255 < DetailData.nLsTimer)
				{
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(596) + " : 4. LS TIMER(" + ax + ")");	//軸
				}
				// 2
				if (DetailData.nSoftLimit < 0 || 1 < DetailData.nSoftLimit)
				{
					bFlag = false;
					p_arrError.Add(Common.GetResourceStr(596) + " : 5. SOFT LIMIT(" + ax + ")");	//軸
				}
			}

			// The auto program number may range from 0 to 25.
			if (p_Param.nAutoPrg< 0 || 25 <p_Param.nAutoPrg)//9-2仕様
			{
				bFlag = false;
				p_arrError.Add(Common.GetResourceStr(596) + " : 1. Auto PRG");	//2011.08.21
			}

			// nAxis from 0 to 4 passes here; the loop above has already run for that many axes.
			if (p_Param.nAxis < 0 || 4 < p_Param.nAxis)
			{
				bFlag = false;
				p_arrError.Add(Common.GetResourceStr(596) + " : 2. AXIS");
			}

			if (p_Param.nEMGLogic < 0 || 1 < p_Param.nEMGLogic)
			{
				bFlag = false;
				p_arrError.Add(Common.GetResourceStr(596) + " : 6. EMG LOGIC");
			}
			if (p_Param.nAlarmClear < 0 || 1 < p_Param.nAlarmClear)
			{
				bFlag = false;
				p_arrError.Add(Common.GetResourceStr(596) + " : 7. ALM CLEAR");
			}
			if (p_Param.nPputWrite < 0 || 1 < p_Param.nPputWrite)
			{
				bFlag = false;
				p_arrError.Add(Common.GetResourceStr(596) + " : 8. PPUT Write");
			}

			return bFlag;
		}

		#endregion

		#region パラメータ画面入力データチェック

		/// <summary>
		/// int型のテキストボックスの入力値を確認します
		/// </summary>
		/// <param name="p_nInputCode">入力コード</param>
		/// <param name="p_TextBox">テキストボックスオブジェクト</param>
		/// <param name="p_nMinCode">最小値</param>
		/// <param name="p_nMaxCode">最大値</param>
		/// <param name="p_nMaxLength">最大超過数</param>
		/// <returns>true : 入力OK、false : 入力NG</returns>
		public bool CheckInputText(int p_nInputCode, TextBox p_TextBox, int p_nMinCode, int p_nMaxCode, int p_nMaxLength)
		{
			// Key code 8 (backspace) is always accepted. Other codes must lie within
			// p_nMinCode..p_nMaxCode, such as 48..57 for ASCII digits.
			bool bFlag = true;

			// BS以外
			if (p_nInputCode != 8)
			{
				// コードチェックのみ
				if (p_nInputCode < p_nMinCode || p_nMaxCode < p_nInputCode)
				{
					bFlag = false;
				}

				// With text selected the key replaces the selection, so the length limit is
				// skipped; with nothing selected a key is refused once the text has p_nMaxLength
				// characters, e.g. a limit of 5 rejects a sixth character.
				if (p_TextBox.SelectedText.Length == 0)
				{
					if (p_TextBox.Text.Length >= p_nMaxLength)
					{
						bFlag = false;
					}
				}
			}

			return bFlag;
		}

		/// <summary>
		/// double型のテキストボックスの入力値を確認します
		/// </summary>
		/// <param name="p_nInputCode">入力コード</param>
		/// <param name="p_TextBox">テキストボックスオブジェクト</param>
		/// <param name="p_nMinCode">.の最小値</param>
		/// <param name="p_nMaxCode">最大値</param>
		/// <param name="p_nMaxLength">最大超過数</param>
		/// <returns>true : 入力OK、false : 入力NG</returns>
		public bool CheckInputDoubleText(int p_nInputCode, TextBox p_TextBox, int p_nMinCode, int p_nMaxCode, int p_nMaxLength)
		{
			// Same as the integer version, except code 46 ('.') is also let through without any
			// range or length check.
			bool bFlag = true;

			// . と BS以外
			if (p_nInputCode != 46 && p_nInputCode != 8)
			{
				// コードチェックのみ
				if (p_nInputCode < p_nMinCode || p_nMaxCode < p_nInputCode)
				{
					bFlag = false;
				}

				if (p_TextBox.SelectedText.Length == 0)
				{
					if (p_TextBox.Text.Length >= p_nMaxLength)
					{
						bFlag = false;
					}
				}
			}

			return bFlag;
		}

		/// <summary>
		/// int型のテキストボックスの入力値を確認します
		/// </summary>
		/// <param name="p_strInput">入力データ</param>
		/// <param name="p_nMin">最小値</param>
		/// <param name="p_nMax">最大値</param>
		/// <returns>true : 入力OK、false : 入力NG</returns>
		public bool CheckInputText(string p_strInput, long p_nMin, long p_nMax)
		{
			bool bFlag = false;
			long nInput = 0;

			// Text that does not parse becomes 0, so empty or non-numeric input passes whenever
			// the range contains 0; e.g. "" returns true for 0..255 and false for 1..255.
			long.TryParse(p_strInput, out nInput);

			if (p_nMin <= nInput && nInput <= p_nMax)
			{
				bFlag = true;
			}
			return bFlag;
		}

		/// <summary>
		/// double型のテキストボックスの入力値を確認します
		/// </summary>
		/// <param name="p_strInput">入力データ</param>
		/// <param name="p_nMin">最小値</param>
		/// <param name="p_nMax">最大値</param>
		/// <returns>true : 入力OK、false : 入力NG</returns>
		public bool CheckInputDoubleText(string p_strInput, long p_nMin, long p_nMax)
		{
			bool bFlag = false;
			double nInput = 0;

			// Parsed as double and compared with the long bounds, so "12.5" passes a range of
			// 0..20; unparsable text counts as 0 in the same way.
			double.TryParse(p_strInput, out nInput);

			if (p_nMin <= nInput && nInput <= p_nMax)
			{
				bFlag = true;
			}
			return bFlag;
		}
		#endregion

		#region リード、パルスの入力確認
		/// <summary>
		/// リードパルスの未入力項目が存在するか確認します
		/// </summary>
		/// <param name="p_nAxis">軸数（PARAMETERの AXIS項目）</param>
		/// <returns>true : 入力OK、false : 入力NG</returns>
		public bool CheckLeadPulse(int p_nAxis)
		{
			bool bFlag = true;
			// Four text boxes each, indexed by axis from 0.
			TextBox[] arrTextLead = { txtLead1, txtLead2, txtLead3, txtLead4 };
			TextBox[] arrTextPulse = { txtPulse1, txtPulse2, txtPulse3, txtPulse4 };
			
			// Checks only the single axis at index p_nAxis, e.g. 1 checks txtLead2 and txtPulse2,
			// which must both be non-empty. An index at or beyond D_MAX_AXIS_NUM returns true
			// without checking.
			if (p_nAxis < Common.D_MAX_AXIS_NUM)
			{
				if (arrTextLead[p_nAxis].Text.Length > 0 && arrTextPulse[p_nAxis].Text.Length > 0)
				{
				}
				else
				{
					bFlag = false;
				}
			}
			
			return bFlag;
		}
		#endregion

		#region DevList

		/// <summary>
		/// 搬送デバイスリストを画面に表示します。
		/// </summary>
		/// <param name="p_arrList">デバイスリスト</param>
		public void DispDeviceList(ArrayList p_arrList)
		{
			int nIndex = 0;
			int nItemIndex = 0;

			// An empty list leaves every combo box as it is.
			if (p_arrList.Count > 0)
			{
				Common.DeviceSize DevSize = new Common.DeviceSize();
				Common.DeviceSpeed DevSpeed = new Common.DeviceSpeed();
				Common.DeviceDetail DevDetail = new Common.DeviceDetail();

				for (int ii = 0; ii < Common.D_MAX_AXIS_NUM; ii++)
				{
					// Controls.Find with true also searches nested containers, and [0] below takes
					// the first match, so each of these names must exist on the form for every
					// axis.
					Control[] arrSize = this.Controls.Find("cmbActSize" + (ii + 1).ToString(), true);
					Control[] arrSpeed = this.Controls.Find("cmbActSpeed" + (ii + 1).ToString(), true);
					Control[] arrStroke = this.Controls.Find("cmbActStroke" + (ii + 1).ToString(), true);
					Control[] arrPG = this.Controls.Find("cmbFunction" + (ii + 1).ToString(), true);
					Control[] arrWideSlider = this.Controls.Find("chkWideSlider" + (ii + 1).ToString(), true);

					nItemIndex = 0;
					for (; nItemIndex < p_arrList.Count; nItemIndex++)
					{
						DevSize = (Common.DeviceSize)p_arrList[nItemIndex];

						((ComboBox)arrSize[0]).Items.Add(DevSize.strSize);

						// The selected size is the list position equal to this axis's nDevSize in
						// Common.g_AxisDataList; with no match nIndex keeps the value it already
						// had.
						if (nItemIndex == ((Common.DeviceData)Common.g_AxisDataList[ii]).nDevSize)
						{
							nIndex = nItemIndex;
						}
					}
					((ComboBox)arrSize[0]).SelectedIndex = nIndex;

					// スピードの再設定
					DevSize = (Common.DeviceSize)p_arrList[nIndex];
					// The speed list is built from the chosen size and the stroke list from the
					// chosen speed, so they are cleared and refilled in that order.
					nIndex = 0;
					((ComboBox)arrSpeed[0]).Items.Clear();
					nItemIndex = 0;
					for (; nItemIndex < DevSize.arrSpeedList.Count; nItemIndex++)
					{
						DevSpeed = (Common.DeviceSpeed)DevSize.arrSpeedList[nItemIndex];

						((ComboBox)arrSpeed[0]).Items.Add(DevSpeed.strSpeed);

						if (nItemIndex == ((Common.DeviceData)Common.g_AxisDataList[ii]).nDevSpeed)
						{
							nIndex = nItemIndex;
						}
					}
					((ComboBox)arrSpeed[0]).SelectedIndex = nIndex;

					// ストロークの再設定
					DevSpeed = (Common.DeviceSpeed)DevSize.arrSpeedList[nIndex];

					((ComboBox)arrStroke[0]).Items.Clear();
					nItemIndex = 0;
					for (; nItemIndex < DevSpeed.arrDetailList.Count; nItemIndex++)
					{
						DevDetail = (Common.DeviceDetail)DevSpeed.arrDetailList[nItemIndex];

						((ComboBox)arrStroke[0]).Items.Add(DevDetail.nStroke.ToString());

						if (nItemIndex == ((Common.DeviceData)Common.g_AxisDataList[ii]).nDevStroke)
						{
							nIndex = nItemIndex;
						}
					}
					((ComboBox)arrStroke[0]).SelectedIndex = nIndex;

					// A stored nWithPG of 1 selects the second entry of the function combo; any
					// other value leaves its selection unchanged.
					if (((Common.DeviceData)Common.g_AxisDataList[ii]).nWithPG == 1)
					{
						((ComboBox)arrPG[0]).SelectedIndex = 1;
					}
				}

			}
		}
		#endregion
	}
}
