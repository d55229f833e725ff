/*=========================================================================*/
/*  System Name : PDT Soft                                                 */
/*=========================================================================*/
using System;
using System.IO;					// File I/O
using System.Text;					// Encode
using System.Threading;
using System.Net.NetworkInformation;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using C1.Win.C1FlexGrid;

namespace SELNEFEN
{
	/// <summary>
	/// Common ClassÅFFrmMain
	/// </summary>
	public partial class FrmMain : System.Windows.Forms.Form
	{
		/******************/
		/* File I/O class */
		/******************/

		#region OpenPosData : Open Position Data
		public bool OpenPosData(string p_strReadFile, out int p_nStartIdx, out int p_nPositionNum, Common.PositionInfo p_PosInfo)
		{
			// The result stays false unless every stage below succeeds, and both out values start
			// at zero, so callers get a start index and count of 0 on every failure path.
			bool	bRtn = false;
			string	strRead = "";
			string[] arrData = new string[256];
			p_nStartIdx		= 0;
			p_nPositionNum	= 0;

			// When the file does not exist, the method returns false without showing a message.
			// ReadPrgData, by contrast, reports a missing file.
			if(File.Exists(p_strReadFile))
			{
				// The file is read as Shift_JIS. The finally block closes the reader, and each
				// early return also closes it before leaving.
				StreamReader srFile = new StreamReader(p_strReadFile, System.Text.Encoding.GetEncoding("shift_jis"));
				try
				{
					//ÅyIuŻĖXΜŠǿžÝΊ`FbNz
					if(srFile.Peek() < 0)
					{
						MessageBox.Show(Common.GetResourceStr(21) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);
						srFile.Close();
						return bRtn;
					}
					// The first line, with all double quotes removed, must start with the current
					// kind name or one of the two older kind names. Any other value rejects the
					// file.
					strRead = srFile.ReadLine().Replace("\"", "");
					arrData = strRead.Split(',');
					if((arrData[0] != Common.D_KIND_NAME) && (arrData[0] != Common.D_OLD_KIND_NAME1) && (arrData[0] != Common.D_OLD_KIND_NAME2)) {
						MessageBox.Show(Common.GetResourceStr(21) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);		// a@‡Øb
						srFile.Close();
						return bRtn;
					}

					// The second line is read and discarded. The third line holds the device names
					// of the first four axes, in the same order that SavePosData writes them.
					strRead = srFile.ReadLine().Replace("\"", "");		// Skip
					strRead = srFile.ReadLine().Replace("\"", "");
					arrData = strRead.Split(',');
					// Each of the four names must be found in the device catalogue through
					// IsExistDevice, and an empty name passes. A line with fewer than four fields
					// throws here, and the catch below turns that into a message and a false
					// result.
					if (!IsExistDevice(arrData[0]) || !IsExistDevice(arrData[1]) || !IsExistDevice(arrData[2]) || !IsExistDevice(arrData[3])) {
						MessageBox.Show(Common.GetResourceStr(367) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);	// f[^Φ´ix
						srFile.Close();
						return bRtn;
					}

					// f[^Φ´Μ`FbN
					FrmPosition	frmEntry = new FrmPosition(this);
					// A device mismatch is only detected when a position form is already open as
					// an MDI child. In that case the file's names are compared with the current
					// axis list. The new FrmPosition is used here only for its Name.
					bool		bExist	 = IsExistForm(frmEntry.Name);
					bool		bDvErr	 = false;
					if (bExist) {
						if (!CompareDeviceData(arrData)) {
							bDvErr = true;
						} else {
						}
					} else {
					}

					// DeviceāÃĶđ
					Common.DeviceSetMethod	SetMethod = Common.DeviceSetMethod.NowSetting;
					// On a mismatch the user chooses one of three sources: the current settings,
					// the names in the file, or a parameter file. When there is no mismatch, the
					// axis data is always rebuilt from the file's names.
					if (bDvErr) {
						FrmAxisSettingSel frmDvSetting = new FrmAxisSettingSel();
						frmDvSetting.ShowDialog();
						if (frmDvSetting.NowSetting) {				// ŧÝΜ@ÝčÚĖ@ŧÝΜČÉĖļ°ŋÝgpµÄĮüŦ·
							SetMethod = Common.DeviceSetMethod.NowSetting;
						} else if (frmDvSetting.FileSetting) {		// ļ°ŋÛĖ@ÝčÚĖ@ļ°ŋĮĢÝžêéf[^Ým
							SetMethod = Common.DeviceSetMethod.FileSetting;
						} else {
							SetMethod = Common.DeviceSetMethod.ReadParam;	// Reeół«ļÝ
						}
					} else {
						SetMethod = Common.DeviceSetMethod.FileSetting;
					}

					bool	bSetYuko = true;
					switch (SetMethod) {
						case Common.DeviceSetMethod.NowSetting:
							bSetYuko = true;
							break;

						case Common.DeviceSetMethod.FileSetting:
							// The axis count is rebuilt from scratch. Each of the D_MAX_AXIS_NUM
							// entries is cleared and named from arrData[j], so the device line
							// needs that many fields. The first name that SetDeviceData cannot
							// resolve stops the loop and marks the settings invalid, and later
							// axes are left untouched.
							Common.g_SystemInfo.nAxisNum = 0;
							for (int j=0; j<Common.D_MAX_AXIS_NUM; j++) {
								((Common.DeviceData)Common.g_AxisDataList[j]).Clear();
								((Common.DeviceData)Common.g_AxisDataList[j]).strDeviceName = arrData[j];
								if (arrData[j].Length > 0) {
									if (SetDeviceData(((Common.DeviceData)Common.g_AxisDataList[j]).strDeviceName, (Common.DeviceData)Common.g_AxisDataList[j])) {
										Common.g_SystemInfo.nAxisNum++;
									} else {
										bSetYuko = false;
										break;
									}
								} else {
								}
							}
							// If every device name in the file was empty, the axis count falls
							// back to 4 rather than 0.
							if (Common.g_SystemInfo.nAxisNum == 0) {
								Common.g_SystemInfo.nAxisNum = 4;
							}
							break;

						case Common.DeviceSetMethod.ReadParam:
							// The parameter file fills the shared axis list and writes the axis
							// count straight into g_SystemInfo through the out argument. A failed
							// read or a failed conversion both block the position load.
							FrmParameter frmParam = new FrmParameter(this);
							Common.Parameter	 Param	  = new Common.Parameter();
							if (frmParam.ReadParamFile(Param)) {
								if (!frmParam.SetParamToDeviceData(Param, Common.g_AxisDataList, out Common.g_SystemInfo.nAxisNum)) {	// Setting -> DeviceData
									bSetYuko = false;
								} else {
									// Setting OK
								}
							} else {
								bSetYuko = false;
							}
							break;
					}

					if (bSetYuko) {
						// A fourth header line, the one SavePosData fills with "NEW" per axis, is
						// read and discarded before the position rows start.
						strRead = srFile.ReadLine().Replace("\"", "");
						int	i = 0;
						int	nIdx = 0;
						// At most D_POS_MAX rows are read. Peek returns -1 at end of file, so the
						// loop ends early on a short file. It also stops if the next character has
						// code 0.
						for (i=0; i<Common.D_POS_MAX; i++) {
							// Be careful!
							if (srFile.Peek() <= 0) {
								break;
							} else {
							}
							// ----
							// Read Data --> Append
							strRead = srFile.ReadLine().Replace("\"", "");
							arrData = strRead.Split(',');
							// Row numbers in the file are 1-based and become 0-based indexes here.
							// Text that does not parse yields -1, so that row is skipped, but it
							// still counts toward i.
							int.TryParse(arrData[0], out nIdx);
							nIdx--;
							if ((0 <= nIdx) && (nIdx < Common.D_POS_MAX)) {
								// Each row needs at least 6 fields per axis plus 5 more. Example
								// with 4 axes: 29 fields, where axis 2 keeps Way at index 15 and
								// Pulse at 16, and the comment starts at index 28. This matches
								// the column order SavePosData writes.
								if (arrData.Length >= ((Common.D_MAX_AXIS_NUM * 6) + 5)) {
									// Read OK
									for (int nAxis=0; nAxis<Common.D_MAX_AXIS_NUM; nAxis++) {
										Common.PositionData[]	PosLine = (Common.PositionData[])p_PosInfo.arrPosData[nAxis];
										// SavePosData writes each value as a quote, a space and
										// the number. The quotes are stripped on reading, and
										// int.TryParse and long.TryParse accept the leading space.
										// Text that does not parse leaves 0.
										int.TryParse(arrData[3+(nAxis*6)], out PosLine[nIdx].nWay);
										long.TryParse(arrData[4+(nAxis*6)], out PosLine[nIdx].nPulse);
										// The millimetre value is derived from the pulse count
										// using that axis's device data, so the axis list must
										// already be set up by the switch above.
										PosLine[nIdx].dPosition = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[nAxis], PosLine[nIdx].nPulse);
									}
								} else {
									MessageBox.Show(Common.GetResourceStr(21) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);		// a@‡Øb
									srFile.Close();
									return bRtn;
								}
								// Comment Append
								p_PosInfo.strComment[nIdx] = string.Join(",", arrData, (Common.D_MAX_AXIS_NUM * 6) + 4, arrData.Length - ((Common.D_MAX_AXIS_NUM * 6) + 4));
							} else {
							}
						}
						// The start index assumes the rows are consecutive and end at the last
						// parsed number. Example: rows 5, 6 and 7 leave nIdx at 6 and i at 3, so
						// the start is 6+1-3=4 and the count is 3.
						p_nStartIdx			= nIdx + 1 - i;
						p_nPositionNum		= i;
						bRtn				= true;
					} else {
						// The axis settings could not be applied, so no position rows are read and
						// the result stays false.
						MessageBox.Show(Common.GetResourceStr(367) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);		// f[^Φ´ix
					}
				}
				catch (Exception e)
				{
					// Any exception, including a short or missing line, is shown together with its
					// message and the method name, and the result stays false.
					MessageBox.Show(Common.GetResourceStr(367) + "\r\n" + e.Message + "\r\nOpenPosData( string p_strReadFile )", Application.ProductName);		// f[^Φ´ix
				}
				finally
				{
					srFile.Close();
				}
			}

			return bRtn;
		}
		#endregion ----------

		#region SavePosData : Save Position Data
		/// <summary>
		/// Asks for a target path with a save dialog, offering the resource default name and the
		/// "xad" extension, then delegates to the path overload. On cancel the file name stays
		/// empty and the result is false.
		/// </summary>
		public bool SavePosData(int p_nStartIdx, int p_nPositionNum, out string p_strFileName, Common.PositionInfo p_PosInfo)
		{
			bool	bRtn			= false;
			p_strFileName = "";
			System.Windows.Forms.SaveFileDialog	dlgSave			= new System.Windows.Forms.SaveFileDialog();

			// Set up the dialog box.
			dlgSave.Title			= Common.GetResourceStr(423);
			dlgSave.Filter			= Common.GetResourceStr(351);
			dlgSave.FileName		= Common.GetResourceStr(407);
			dlgSave.InitialDirectory = "";
			dlgSave.DefaultExt		= "xad";
			if(dlgSave.ShowDialog() == DialogResult.OK) {
				p_strFileName = dlgSave.FileName;
				bRtn = SavePosData(p_nStartIdx, p_nPositionNum, p_strFileName, p_PosInfo);
			} else {
				return bRtn;
			}

			return bRtn;
		}
		#endregion ----------	

		#region SavePosData : Save Position Data
		public bool SavePosData(int p_nStartIdx, int p_nPositionNum, string p_strFileName, Common.PositionInfo p_PosInfo)
		{
			bool	bRtn			= false;

			// Is Position OK?
			ArrayList	arrErr = new ArrayList();
			// The range is checked against the current axis count first. On failure the collected
			// errors are shown in a result dialog and no file is created or touched.
			if (CheckPos(p_nStartIdx, p_nPositionNum, p_PosInfo, Common.g_SystemInfo.nAxisNum, arrErr)) {
			} else {
				FrmCollationRst	frmErr = new FrmCollationRst();
				frmErr.EnableAxisNum	= Common.g_SystemInfo.nAxisNum;
				frmErr.ArrRslt			= arrErr;
				frmErr.CollationFlg		= false;
				frmErr.ShowDialog();
				return bRtn;
			}
			// ----


			StreamWriter srFile = null;
			try
			{
				// The file is written as Shift_JIS and any existing file is overwritten, because
				// the second argument turns off appending.
				srFile = new StreamWriter(p_strFileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
				string	strWrite = "";
				// The four header lines follow the layout OpenPosData expects: the kind name, a
				// mode line that the loader skips, one quoted device name per axis, and one "NEW"
				// per axis that the loader also skips.
				srFile.Write(@"""" + Common.D_KIND_NAME + @"""" + "\r\n");			// Kind
				srFile.Write(@"""PRG MODE""" + "\r\n");							// PRG MODE

				strWrite = "";
				for (int i=0; i<Common.g_AxisDataList.Count; i++) {
					// The loop leaves a trailing comma after the last name. DeleteLastChar is
					// applied to the joined line before the line break is added.
					strWrite += @"""" + ((Common.DeviceData)Common.g_AxisDataList[i]).strDeviceName + @""",";	// Device Name
				}
				strWrite	 = Common.DeleteLastChar(strWrite);
				strWrite	+= "\r\n";
				srFile.Write(strWrite);

				strWrite = "";
				for (int i=0; i<Common.g_AxisDataList.Count; i++) {
					strWrite += @"""" + "NEW" + @""",";	// "NEW" Chg.
				}
				strWrite	 = Common.DeleteLastChar(strWrite);
				strWrite	+= "\r\n";
				srFile.Write(strWrite);

				// PTP Data
				for (int nposition=p_nStartIdx; nposition<(p_nStartIdx + p_nPositionNum); nposition++) {
					strWrite = "";
					strWrite += (nposition + 1).ToString() + ",";									// No.
					for (int nAxis=0; nAxis<p_PosInfo.arrPosData.Count; nAxis++) {
						Common.PositionData[] PosLine = (Common.PositionData[])p_PosInfo.arrPosData[nAxis];
						// Velocity, acceleration, push force, push position, interpolation, output
						// and the CLR column are always written from the Common default constants.
						// Only Way, Pulse and the comment come from the position data.
						strWrite += @""" " + Common.D_INIT_VEL.ToString() + @""",";						// Vel
						strWrite += @""" " + Common.D_INIT_ACC.ToString() + @""",";						// Acc
						strWrite += @""" " + PosLine[nposition].nWay.ToString() + @""",";		// Way
						strWrite += @""" " + PosLine[nposition].nPulse.ToString() + @""",";	// Pulse
						strWrite += @""" " + Common.D_INIT_PUSH_FORCE.ToString() + @""",";				// Force
						strWrite += @""" " + Common.D_INIT_PUSH_POS.ToString() + @""",";				// Pos
					}
					strWrite += @""" " + Common.D_INIT_ITPL.ToString() + @""",";						// Itpl
					strWrite += @""" " + Common.D_INIT_OUT.ToString() + @""",";						// Out
					strWrite += @""" " + Common.D_INIT_SM.ToString() + @""",";							// CLR
					// The comment is written inside quotes as it is, so any commas it contains
					// become extra fields. OpenPosData reassembles them by joining everything from
					// the comment column to the end of the row.
					strWrite += @"""" + p_PosInfo.strComment[nposition] + @"""" + "\r\n";		// Comment
					srFile.Write(strWrite);
				}

				bRtn		= true;
			}
			catch
			{
				// On any exception a message is shown and the result is false. The finally block
				// still closes whatever part of the file was written.
				Common.DispMessage(422);		// ļ°ŋÌÛĐsµÜĩŊÉk
				bRtn		= false;
			}
			finally
			{
				if (srFile != null) {
					srFile.Close();
				}
			}
			return bRtn;
		}
		#endregion ----------	

		#region ReadPrgData : Read Program Data
		/// <summary>
		/// The title is cleared before the dialog opens, so a cancelled dialog returns false with
		/// an empty title but leaves the command list as it was.
		/// </summary>
		public bool ReadPrgData(out string p_strReadFile, Common.ProgramInfo p_PrgData)
		{
			bool	bRtn = false;
			string	strReadFile = "";
			p_strReadFile = "";

			p_PrgData.strTitle = "";

			System.Windows.Forms.OpenFileDialog dlgOpen = new System.Windows.Forms.OpenFileDialog();

			// Set up the dialog box.
			dlgOpen.Title = Common.GetResourceStr(130);
			dlgOpen.Filter = Common.GetResourceStr(131);
			dlgOpen.InitialDirectory = "";
			dlgOpen.DefaultExt = "prg";
			if(dlgOpen.ShowDialog() == DialogResult.OK) {
				strReadFile = dlgOpen.FileName;
			} else {
				return bRtn;
			}

			bRtn = ReadPrgData(strReadFile, p_PrgData);
			p_strReadFile = strReadFile;

			return bRtn;
		}
		#endregion ----------

		#region ReadPrgData : Read Program Data
		public bool ReadPrgData(string p_strReadFile, Common.ProgramInfo p_PrgData)
		{
			bool	bRtn = false;
			string	strRead = "";
			string[] arrData = new string[256];

			int		nCmdNum = 0;

			// The title and the command list are cleared before the file is checked, so every
			// failure path leaves an empty program behind.
			p_PrgData.strTitle = "";
			p_PrgData.arrCmdList.Clear();

			if(File.Exists(p_strReadFile))
			{
				StreamReader srFile = new StreamReader(p_strReadFile, System.Text.Encoding.GetEncoding("shift_jis"));
				try
				{
					//ÅyIuŻĖXΜŠǿžÝΊ`FbNz
					if(srFile.Peek() < 0)
					{
						MessageBox.Show(Common.GetResourceStr(21) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);
						srFile.Close();
						return bRtn;
					}
					string	strKind = srFile.ReadLine().Replace("\"", "");
					strRead = srFile.ReadLine().Replace("\"", "");
					if(((strKind != Common.D_KIND_NAME) && (strKind != Common.D_OLD_KIND_NAME1) && (strKind != Common.D_OLD_KIND_NAME2)) || (strRead != "Program")) {
						MessageBox.Show(Common.GetResourceStr(132) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);		// vOČĖtH[}bgĖf[^ĆCu
						srFile.Close();
						return bRtn;
					}
					// Only the current kind and the first older kind have a title line. For the
					// second older kind, the next line read is already the command count.
					if ((strKind == Common.D_KIND_NAME) || (strKind == Common.D_OLD_KIND_NAME1)) {
						// Title
						strRead = srFile.ReadLine().Replace("\"", "");
						p_PrgData.strTitle = strRead;
					} else {
					}

					// Command Line Num.
					strRead = srFile.ReadLine().Replace("\"", "");
					// A count that does not parse becomes 0. No commands are then read, yet the
					// load still succeeds with an empty list.
					int.TryParse(strRead, out nCmdNum);

					for (int i=0; i<nCmdNum; i++) {
						// If the file ends before the declared count is reached, the loop stops
						// and the commands read so far are kept, with a true result.
						if (0 < srFile.Peek()) {
							// ----
							// Read Data --> Append
							strRead = srFile.ReadLine().Replace("@", "~~~");		// ²@«āÆφŦ»
							strRead = strRead.Replace("\",\"", "@");
							strRead = strRead.Replace("\"", "");
							arrData = strRead.Split('@');
							// Every line must split into exactly six fields. Otherwise the whole
							// load fails, and the list keeps the lines that were already added.
							if (arrData.Length == 6) {
							   // Read OK
								Common.CommandData		CmdLine = new Common.CommandData();
								// A new FrmProgram is created for each line only to look up the
								// command's index with IsCommandExist.
								FrmProgram		frmPrg	= new FrmProgram(this);
								CmdLine.strCmd			= arrData[0];
								CmdLine.nCmdIdx			= frmPrg.IsCommandExist(CmdLine.strCmd);
								CmdLine.strOperation1	= arrData[1];
								CmdLine.strOperation2	= arrData[2];
								CmdLine.strCondition	= arrData[3];
								CmdLine.strResult		= arrData[4];
								// Only the comment has "~~~" turned back into '@'. The other five
								// fields keep "~~~" wherever the line had an '@'.
								CmdLine.strComment		= arrData[5].Replace("~~~", "@");
								p_PrgData.arrCmdList.Add(CmdLine);
							} else {
								MessageBox.Show(Common.GetResourceStr(132) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);		// vOČĖtH[}bgĖf[^ĆCu
								srFile.Close();
								return bRtn;
							}
							// ----
						} else {
							break;
						}
					}
				bRtn	= true;
				}
				catch (Exception e)
				{
					MessageBox.Show(Common.GetResourceStr(367) + "\r\n" + e.Message + "\r\nReadPrgData( string p_strReadFile, out string p_strPrgTitle, ArrayList p_arrPrgList )", Application.ProductName);		// f[^Φ´ix
				}
				finally
				{
					srFile.Close();
				}
			} else {
				// Unlike OpenPosData, a missing file is reported to the user here.
				MessageBox.Show(Common.GetResourceStr(367) + "\r\n" + Common.GetResourceStr(20), Application.ProductName);		// f[^Φ´ix
			}

			return bRtn;
		}
		#endregion ----------

		#region SavePrgData : Save Program Data
		/// <summary>
		/// Asks for a target path with a save dialog using the "prg" extension, then delegates to
		/// the path overload. On cancel the file name stays empty and the result is false.
		/// </summary>
		public bool SavePrgData(out string p_strFileName, Common.ProgramInfo p_PrgInfo)
		{
			bool	bRtn			= false;
			p_strFileName = "";
			System.Windows.Forms.SaveFileDialog	dlgSave			= new System.Windows.Forms.SaveFileDialog();

			// Set up the dialog box.
			dlgSave.Title			= Common.GetResourceStr(436);
			dlgSave.Filter			= Common.GetResourceStr(437);
			dlgSave.FileName		= Common.GetResourceStr(438);
			dlgSave.InitialDirectory = "";
			dlgSave.DefaultExt		= "prg";
			if(dlgSave.ShowDialog() == DialogResult.OK) {
				p_strFileName = dlgSave.FileName;
				bRtn = SavePrgData(p_strFileName, p_PrgInfo);
			} else {
				return bRtn;
			}

			return bRtn;
		}
		#endregion ----------	

		#region SavePrgData : Save Program Data
		public bool SavePrgData(string p_strFileName, Common.ProgramInfo p_PrgInfo)
		{
			bool	bRtn			= false;

			StreamWriter srFile = null;
			try
			{
				// Writes the layout ReadPrgData reads back: the kind name, "Program", the title,
				// the command count, and then six quoted fields per command joined by commas.
				srFile = new StreamWriter(p_strFileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
				string	strWrite = "";
				srFile.Write(@"""" + Common.D_KIND_NAME + @"""" + "\r\n");			// Kind
				srFile.Write(@"""Program""" + "\r\n");							// Program Data
				srFile.Write(@"""" + p_PrgInfo.strTitle + @"""" + "\r\n");		// Title
				srFile.Write(p_PrgInfo.arrCmdList.Count.ToString() + "\r\n");	// Command Num.
				for (int i=0; i<p_PrgInfo.arrCmdList.Count; i++) {
					strWrite = "";
					Common.CommandData		CmdLine = (Common.CommandData)p_PrgInfo.arrCmdList[i];
					strWrite += @"""" + CmdLine.strCmd + @""",";
					strWrite += @"""" + CmdLine.strOperation1 + @""",";
					strWrite += @"""" + CmdLine.strOperation2 + @""",";
					strWrite += @"""" + CmdLine.strCondition + @""",";
					strWrite += @"""" + CmdLine.strResult + @""",";
					strWrite += @"""" + CmdLine.strComment + @"""" + "\r\n";
					srFile.Write(strWrite);
				}
				bRtn		= true;
			}
			catch
			{
				// Write errors produce no message here, unlike SavePosData. The caller only sees
				// the false result.
				bRtn		= false;
			}
			finally
			{
				if (srFile != null) {
					srFile.Close();
				}
			}
			return bRtn;
		}
		#endregion ----------	


		#region IsExistDevice
		/// <summary>
		/// Parses the device name by fixed positions: characters 3 to 5 are the size key, character
		/// 6 is the speed key, and from index 8 come the stroke digits. An empty name counts as
		/// existing, so that an unused axis passes.
		/// </summary>
		public bool IsExistDevice(string p_strDeviceName)
		{
			bool		bRtn = false;

			try
			{
				if (p_strDeviceName.Length > 0) {
					for (int s=0; s<Common.g_arrDeviceList.Count; s++) {
						Common.DeviceSize	OneSize = (Common.DeviceSize)Common.g_arrDeviceList[s];
						// A name too short for these Substring calls throws, and the catch below
						// turns that into false.
						if (OneSize.strSize.CompareTo(p_strDeviceName.Substring(3,3)) == 0) {
							for (int sp=0; sp<OneSize.arrSpeedList.Count; sp++) {
								Common.DeviceSpeed	OneSpeed = (Common.DeviceSpeed)OneSize.arrSpeedList[sp];
								if (OneSpeed.strSpeed.CompareTo(p_strDeviceName.Substring(6,1)) == 0) {
									int		k		= 0;
									int		pp		= 0;
									string	strStr	= "";
									int		nStroke = 0;
									// §äüŦ("N-0"Bęāŧ±ŨŧŨ¾Ýœ±ŊļŽāūĀŅĶŋÆXgVĖÂ«X-E"ĖĖŨE)
									while (int.TryParse(p_strDeviceName.Substring(8+k,1), out pp) || p_strDeviceName.Substring(8+k,1).CompareTo(" ") == 0) {
										if (p_strDeviceName.Substring(8+k,1).CompareTo(" ") != 0) {
											strStr += p_strDeviceName.Substring(8+k,1);
										} else {
										}
										k++;
									}
									// An empty or non-numeric stroke parses to 0, so the lookup
									// then succeeds only if the catalogue has a stroke of 0 for
									// that size and speed.
									int.TryParse(strStr, out nStroke);
									for (int st=0; st<OneSpeed.arrDetailList.Count; st++) {
										Common.DeviceDetail Detail = (Common.DeviceDetail)OneSpeed.arrDetailList[st];
										if (Detail.nStroke == nStroke) {
											bRtn	= true;
											break;
										} else {
										}
									}
								} else {
								}
								if (bRtn) {
									break;
								} else {
								}
							}
						} else {
						}
						if (bRtn) {
							break;
						} else {
						}
					}
				} else {	// ""Üŋís
					bRtn = true;
				}
			}
			catch
			{
				bRtn		= false;
			}

			return bRtn;
		}
		#endregion ----------

		#region ComparePcWithCtrl
		/// <summary>
		/// Returns false only when the controller's axis count or device info cannot be read.
		/// p_bRslt is true only if the PC and the controller have the same axis count and every
		/// axis passes DeviceData.Compare.
		/// </summary>
		public bool ComparePcWithCtrl(out bool p_bRslt, ArrayList p_arrCtrlDevice, out int p_nCtrlAxisNum)
		{
			bool		bRtn	= true;

			// Initial
			p_arrCtrlDevice.Clear();
			p_nCtrlAxisNum = 1;
			p_bRslt	= false;

			if (GetEnableAxisNum(out p_nCtrlAxisNum)) {
				if (GetDeviceInfo(p_arrCtrlDevice, p_nCtrlAxisNum)) {
					// PCA ŧæŌÝÂĖčū
					if (Common.g_SystemInfo.nAxisNum == p_nCtrlAxisNum) {
						// OK
						p_bRslt	= true;
						// Each Axis Info. Compare
						for (int i=0; i<Common.g_SystemInfo.nAxisNum; i++) {
							// Axes are compared in order, and the first mismatch ends the loop
							// with p_bRslt false.
							Common.DeviceData	DevGet	= (Common.DeviceData)Common.g_AxisDataList[i];
							Common.DeviceData	DevCtrl	= (Common.DeviceData)p_arrCtrlDevice[i];
							if (DevGet.Compare(DevCtrl)) {
							} else {
								p_bRslt	= false;
								break;
							}
						}
					} else {
					}
				} else {
					// ī®ĖIŊs
					bRtn = false;
				}
			} else {
				bRtn = false;
			}

			return bRtn;
		}
		#endregion ----------

		#region ConvertIniData
		public void ConvertIniData(Common.DeviceData p_DeviceData)
		{
			// A two-character size gets a leading space so that it can match the three-character
			// size keys in the catalogue.
			string strSize = p_DeviceData.strDevSize.ToString();
			string strAfterSp = "";
			if(p_DeviceData.strDevSize.Length == 2)
				strSize = " " + strSize ;
			p_DeviceData.nDevSize		= SizeStrToSizeIdx(strSize);
			// The speed letter is mapped through ReverseSpeedValue. A size index of -1 from the
			// previous line makes the speed index -1 as well.
			p_DeviceData.nDevSpeed		= ReverseSpeedValue(p_DeviceData.nDevSize, p_DeviceData.strDevSpeed.ToString(), out strAfterSp);
			// On entry nDevStroke holds a stroke value, and here it is replaced by that stroke's
			// index in the catalogue. It becomes -1 when the size, speed or stroke is not found.
			p_DeviceData.nDevStroke		= StrokeStrToStrokeIdx(p_DeviceData.nDevSize, p_DeviceData.nDevSpeed, p_DeviceData.nDevStroke);
		}
		#endregion

		#region SetDeviceData
		// @\č­AśČÉth¬·éRľ/
		public bool SetDeviceData(string p_strDeviceName, Common.DeviceData p_DeviceData)
		{
			// The name is parsed exactly as in IsExistDevice. Unlike that method, an empty name
			// throws, which ends in false. p_DeviceData is changed only when a catalogue entry
			// matches.
			bool		bRtn = false;
			try
			{
				for (int s=0; s<Common.g_arrDeviceList.Count; s++) {
					Common.DeviceSize	OneSize = (Common.DeviceSize)Common.g_arrDeviceList[s];
					if (OneSize.strSize.CompareTo(p_strDeviceName.Substring(3,3)) == 0) {
						for (int sp=0; sp<OneSize.arrSpeedList.Count; sp++) {
							Common.DeviceSpeed	OneSpeed = (Common.DeviceSpeed)OneSize.arrSpeedList[sp];
							if (OneSpeed.strSpeed.CompareTo(p_strDeviceName.Substring(6,1)) == 0) {
								int		k		= 0;
								int		pp		= 0;
								string	strStr	= "";
								int		nStroke	= 0;
								// §äüŦ("N-0"Bęāŧ±ŨŧŨ¾Ýœ±ŊļŽāūĀŅĶŋÆXgVĖÂ«X-E"ĖĖŨE)
								while (int.TryParse(p_strDeviceName.Substring(8+k,1), out pp) || p_strDeviceName.Substring(8+k,1).CompareTo(" ") == 0) {
									if (p_strDeviceName.Substring(8+k,1).CompareTo(" ") != 0) {
										strStr += p_strDeviceName.Substring(8+k,1);
									} else {
									}
									k++;
								}
								int.TryParse(strStr, out nStroke);
								for (int st=0; st<OneSpeed.arrDetailList.Count; st++) {
									Common.DeviceDetail Detail = (Common.DeviceDetail)OneSpeed.arrDetailList[st];
									if (Detail.nStroke == nStroke) {
										// The stored values are the catalogue positions s, sp and
										// st, not the size, speed and stroke text. The other
										// index-to-entry lookups in this file depend on this.
										p_DeviceData.nDevSize		= s;
										p_DeviceData.nDevSpeed		= sp;
										p_DeviceData.nDevStroke		= st;
										// kĖČĢÉPGtubĪ
										// XgRibĖÅęšäĪÍÂ"E"ŠĶĘ
										if (0 <= p_strDeviceName.IndexOf("E")) {
											p_DeviceData.nWithPG		= 1;
										} else {
											p_DeviceData.nWithPG		= 0;
										}
										p_DeviceData.nDevLead		= Detail.nLead;
										p_DeviceData.nDevPPR		= Detail.nPPR;
										p_DeviceData.nDevMaxPulse	= Detail.nMaxPulse;
										p_DeviceData.bInitFlg		= true;
										// This must come after the lead, PPR and max pulse are
										// copied, because the maximum stroke is derived from them.
										SetMaxStrokeCt(p_DeviceData);
										bRtn = true;
										break;
									} else {
									}
								}
							} else {
							}
							if (bRtn) {
								break;
							} else {
							}
						}
					} else {
					}
					if (bRtn) {
						break;
					} else {
					}
				}
			}
			catch
			{
				bRtn		= false;
			}

			return bRtn;
		}
		#endregion ----------

		#region SetMaxStrokeCt : Set Stroke Max Count
		public void SetMaxStrokeCt(Common.DeviceData p_DeviceData)
		{
			double strokemax = 0;
			// Maximum stroke = max pulse / PPR * lead. It is floored to three decimals and then
			// truncated to an int. Example: 10001/400*6 = 150.015, which stays 150.015 after
			// flooring and gives 150.
			strokemax		= (double)p_DeviceData.nDevMaxPulse / (double)p_DeviceData.nDevPPR * p_DeviceData.nDevLead;
			strokemax		= Math.Floor(strokemax * 1000);		// ÉÅŽl̾ļÄĖ ➰╩鶥ÉÝèėĖÅōŽģ¢éĘ
			strokemax		/= 1000;
			p_DeviceData.nDevMaxStroke = (int)strokemax;
		}
		#endregion ----------

		#region SizeStrToSizeIdx : Size String --> Size Index
		public int SizeStrToSizeIdx(string p_strSize)
		{
			// Linear search by exact text. Returns -1 when no size key matches; the callers above
			// check for -1 before using the index.
			int	nRtn = -1;

			for (int i=0; i<Common.g_arrDeviceList.Count; i++) {
				Common.DeviceSize OneSize = (Common.DeviceSize)Common.g_arrDeviceList[i];
				if (OneSize.strSize.CompareTo(p_strSize) == 0) {
					nRtn = i;
					break;
				} else {
				}
			}

			return nRtn;
		}
		#endregion ----------

		#region ReverseSpeedValue : jTCYpĖŽėķ}v·é
		public int ReverseSpeedValue(int p_nSize, string p_strSpeed, out string p_strAfterSpeed)
		{
			int	nRtn = -1;
			p_strAfterSpeed = "";

			// A size index of -1 short-circuits to -1 and leaves the mapped speed empty.
			if (p_nSize == -1) return	nRtn;

			// XČėKÉŲFC·é
			if (p_strSpeed == "E") {		// RŽîē ->@L @@//@ńĪėČśŅĆĪŽµĪģ¯ĐÄ
				p_strAfterSpeed = "L";
			} else if (p_strSpeed == "M") {	// [Ņs_ŪÅLš ->@L //@ńĪėČśŅĆĪŽµĪģ¯ĐÄ
				p_strAfterSpeed = "L";
			} else if (p_strSpeed == "N") {	// ŅļŊ¶Ū¯  ->@H @//@ńĪėČśŅĆĪŽµĪģ¯ĐÄ
				p_strAfterSpeed = "H";
			} else {
				p_strAfterSpeed = p_strSpeed;
			}

			Common.DeviceSize OneSize = (Common.DeviceSize)Common.g_arrDeviceList[p_nSize];
			for (int i=0; i<OneSize.arrSpeedList.Count; i++) {
				Common.DeviceSpeed OneSpeed = (Common.DeviceSpeed)OneSize.arrSpeedList[i];
				if (OneSpeed.strSpeed.CompareTo(p_strAfterSpeed) == 0) {
					nRtn = i;
					break;
				} else {
				}
			}

			return nRtn;
		}
		#endregion ----------

		#region StrokeStrToStrokeIdx : Stroke String --> Stroke Index
		public int StrokeStrToStrokeIdx(int p_nSize, int p_nSpeed, int p_nStroke)
		{
			int	nRtn = -1;

			// An unknown size or speed gives -1 at once, without indexing the catalogue lists.
			if ((p_nSize == -1) || (p_nSpeed == -1)) return nRtn;

			Common.DeviceSize Size = (Common.DeviceSize)Common.g_arrDeviceList[p_nSize];
			Common.DeviceSpeed Speed = (Common.DeviceSpeed)Size.arrSpeedList[p_nSpeed];
			for (int i=0; i<Speed.arrDetailList.Count; i++) {
				Common.DeviceDetail Detail = (Common.DeviceDetail)Speed.arrDetailList[i];
				if (Detail.nStroke == p_nStroke) {
					nRtn = i;
					break;
				} else {
				}
			}
			return nRtn;
		}
		#endregion ----------


		/**************/
		/* PublicŠÖ  */
		/**************/
		#region IsExistForm : Œ»Ý, Open ĩÄoéÓĆŠŧØtH[Ģ¼
		public bool IsExistForm(string p_strName)
		{
			bool			bRtn = false;

			// Only MDI children are searched, and the match is on the form's Name, not its type or
			// caption.
			foreach (Form frmChild in this.MdiChildren)
			{
				if (frmChild.Name == p_strName)
				{
					bRtn = true;
					break;
				}
			}

			return bRtn;
		}
		#endregion ----------

		#region CompareDeviceData
		public bool CompareDeviceData(string[] p_strDevice)
		{
			bool	bRtn	= true;
			// Compares the first D_MAX_AXIS_NUM names with the current axis list. A null entry
			// ends the check as a match, while an empty string is compared like any other name.
			for (int i=0; i<Common.D_MAX_AXIS_NUM; i++) {
				if (p_strDevice[i] != null ) {		// Exit Device Name
					Common.DeviceData		Device = (Common.DeviceData)Common.g_AxisDataList[i];
					if (Device.strDeviceName != p_strDevice[i]) {
						bRtn = false;
						break;
					} else {
					}
				} else {
					break;
				}
			}
			return bRtn;
		}
		#endregion ----------

		#region DispMenu : Display of Main Menu
		public void DispMenu(bool p_bDisp)
		{
			// Enables or disables the main menu and both toolbars together.
			ctrlMainMenu.Enabled				= p_bDisp;
			ctrlMainToolBar.Enabled				= p_bDisp;
			ctrlSubToolBar.Enabled				= p_bDisp;
		}
		#endregion ----------

		#region DispProgress : Display of ProgressBar
		public void DispProgress(bool p_bFlg)
		{
			DispProgress(p_bFlg, ProgressBarStyle.Blocks);
		}

		public void DispProgress(bool p_bFlg, ProgressBarStyle p_Style)
		{
			MainProgress.Visible	= p_bFlg;
			lblProgress.Visible		= p_bFlg;
			MainProgress.Style		= p_Style;
			// DoEvents lets the bar and label repaint before the caller goes on with long work on
			// the UI thread.
			Application.DoEvents();
		}
		#endregion ----------

		#region ProgressSetting
		public void ProgressSetting(string p_strDisp, int p_nMin, int p_nMax)
		{
			lblProgress.Text		= p_strDisp;
			MainProgress.Minimum	= p_nMin;
			MainProgress.Maximum	= p_nMax;
			// The value is reset to the new minimum so that each run starts from an empty bar.
			MainProgress.Value		= p_nMin;
		}
		#endregion ----------

		// --------------------------------------------------------------------	
		#region GetErrList
		public bool GetErrList(Common.ErrorInfo p_ErrorInfo)
		{
			bool		bRtn = false;
			string		strErr = "";
			string[]	arrData = new string[3];
			// The error list file is read from the application's startup folder, under a name
			// taken from the resources.
			string		strErrPath = Application.StartupPath + @"\" + Common.GetResourceStr(120);		// Err[LXg¼
			if (File.Exists(strErrPath)) {
				StreamReader srFile = new StreamReader(strErrPath, System.Text.Encoding.GetEncoding("shift_jis"));
				try
				{
					// The file has two sections, main and RCPU. Each starts with a count line,
					// followed by that many "No,Contents" lines. Entries are appended without
					// clearing either list first.
					int	nNum = 0;
					// Main (Motion)
					strErr = srFile.ReadLine();
					if (int.TryParse(strErr, out nNum)) {
						for (int i=0; i<nNum; i++) {
							strErr = srFile.ReadLine().Replace("\"", "");
							arrData = strErr.Split(',');
							Common.ErrorData Err = new Common.ErrorData();
							Err.strNo		= arrData[0];
							Err.strContents	= arrData[1];
							p_ErrorInfo.arrMain.Add(Err);
						}
						// The result is true if either section's count parsed. A missing line or
						// an entry without a comma throws, and the catch then reports it.
						bRtn = true;
					}
					// RCPU
					strErr = srFile.ReadLine();
					if (int.TryParse(strErr, out nNum)) {
						for (int i=0; i<nNum; i++) {
							strErr = srFile.ReadLine().Replace("\"", "");
							arrData = strErr.Split(',');
							Common.ErrorData Err = new Common.ErrorData();
							Err.strNo		= arrData[0];
							Err.strContents	= arrData[1];
							p_ErrorInfo.arrRcpu.Add(Err);
						}
						bRtn = true;
					}
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message + "\r\nGetErrList( Common.ErrorInfo p_ErrorInfo )", Application.ProductName);
				}
				finally
				{
					srFile.Close();
				}

				// ------
			} else {
			}
			return bRtn;
		}
		#endregion ----------

		#region DispErrContents : Display of Error Contents (Communications Thread)
		private delegate void DispErrContentsDelegate(string p_strErrData);
		private delegate void ClearErrContentsDelegate();

		public void DispErrContents(string p_strErrData)
		{
			if (!m_bMainExit) {			// I¹ܰREvg ÅØöÝ½èņF
				// Calls from another thread are marshalled to the UI thread with a blocking
				// Invoke. Once m_bMainExit is set, nothing is shown.
				if (InvokeRequired) {
					Invoke(new DispErrContentsDelegate(DispErrContentsDetail), new object[]{p_strErrData});
				} else {
					DispErrContentsDetail(p_strErrData);
				}
			} else {
				// I¹ܰREvgžŨųņÍ\¦ĩČž
			}

		}
		#endregion ----------

		#region DispErrContents : Display of Error Contents
		public void DispErrContentsDetail(string p_strErrData)
		{
			m_strNowErr = p_strErrData;
			try {
				int		nTmp = 0;
				ArrayList		arrLists = new ArrayList();
				string	strResouce;
				string	strErrContents;

				// The error string holds the kind at index 3, the severity at 4 and the error code
				// at 5. Strings shorter than 6 characters throw and land in the catch.
				string	strKind		= p_strErrData.Substring(3, 1);
				int.TryParse(strKind, out nTmp);
				string	strSeverity	= p_strErrData.Substring(4, 1);
				string	strErrCode	= p_strErrData.Substring(5, 1);
				if (nTmp == 0) {
					strResouce	= Common.GetResourceStr(1036);
					// Kind 0 searches a copy of the main list. Kinds 1 to 4 search the RCPU list
					// and use resources 220 to 223. Any other kind leaves the list empty, so the
					// code is reported as not found.
					arrLists	= (ArrayList)Common.g_ErrorList.arrMain.Clone();
				} else if ((1 <= nTmp) && (nTmp <= 4)) {
					strResouce	= Common.GetResourceStr(220 + (nTmp - 1));
					arrLists	= (ArrayList)Common.g_ErrorList.arrRcpu.Clone();
				} else {
					strResouce	= "***";
				}

				// Display of Alram
				imgAlarmLed.Visible = true;

				// Check the Err Contents
				bool	bFind	= false;
				strErrContents	= "";
				for (int i=0;i<arrLists.Count;i++) {
					Common.ErrorData		Err = (Common.ErrorData)arrLists[i];
					// The code is one character and is compared with each entry's number as text,
					// so only single-character numbers can match.
					if (Err.strNo.CompareTo(strErrCode) == 0) {
						strErrContents = Err.strContents;
						bFind = true;
						break;
					}
				}

				// Display of Error Message
				string	strDispErr = "";

				if (!bFind) {
					strDispErr += Common.GetResourceStr(104) + "\r\n\r\n";
					strDispErr += Common.GetResourceStr(32);
					MessageBox.Show(strDispErr, Application.ProductName);
				} else {
					strDispErr += Common.GetResourceStr(104) + "\r\n\r\n";
					strDispErr += "Error No." + strErrCode + "\r\n";
					strDispErr += "[" + strErrContents + "]";
					MessageBox.Show(strDispErr, Application.ProductName);
				}
			} catch (Exception e) {
				// On failure the alarm LED is still shown, and the raw error string is included in
				// the message.
				imgAlarmLed.Visible = true;
				MessageBox.Show(e.Message + "\r\n" + p_strErrData + "\r\nDispErrContentsDetail( string p_strErrData )", Application.ProductName);
			}
		}
		#endregion ----------

		#region DispErrMsg
		public void DispErrMsg(string p_strErrData)
		{
			// Records the error and lights the alarm LED without showing a message box.
			m_strNowErr = p_strErrData;
			imgAlarmLed.Visible = true;
		}
		#endregion ----------

		#region ClearErrContents : Display Delete Of Error Contents
		public void ClearErrContents()
		{
			try {
				if (!m_bMainExit) {			// I¹ܰREvg ÅØöÝ½èņF
					if (InvokeRequired) {
						// Clearing is marshalled to the UI thread the same way as the display. Any
						// exception here is ignored.
						Invoke(new ClearErrContentsDelegate(ClearErrContentsDetail));
					} else {
						ClearErrContentsDetail();
					}
				} else {
					// I¹ܰREvgžŨųņÍŊ²Ä¦ĩČž
				}
			} catch{}
		}
		#endregion ----------

		#region ClearErrContentsDetail : Display Delete Of Error Contents
		public void ClearErrContentsDetail()
		{
			if (!m_bMainExit) {			// I¹ܰREvg ÅØöÝ½èņF
				// The reset runs only while the LED is lit. It clears the stored error, the
				// communication error text and the status label together.
				if (imgAlarmLed.Visible == true) {
					imgAlarmLed.Visible = false;
					m_strNowErr = "";
					Common.g_Comm.ErrData = "";
					lblStatus.Text = "";
				}
			}
		}
		#endregion ----------

		#region DispCommErrMsg
		public void DispCommErrMsg()
		{
			string	strMsg = "";
			// The message joins four resource strings separated by blank lines.
			strMsg = strMsg + Common.GetResourceStr(100) + "\r\n\r\n";
			strMsg = strMsg + Common.GetResourceStr(101) + "\r\n\r\n";
			strMsg = strMsg + Common.GetResourceStr(102) + "\r\n\r\n";
			strMsg = strMsg + Common.GetResourceStr(103);
			MessageBox.Show(strMsg, Application.ProductName);
		}
		#endregion ----------
	}
}
