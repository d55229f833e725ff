/*
 * Gathers the constants, process-wide state, data classes, enums and static helpers shared across
 * the program. SystemInfo and DeviceData load and save their fields in an ini file beside the
 * executable through the profile read and write calls. SystemInfo.ReadIni also refills the three
 * global monitor lists and sets LangResBase. GetResourceStr uses LangResBase to pick localized
 * strings, and the form, control and menu helpers and DispMessage all go through it to turn
 * numeric Tag values into display text. The unit helpers convert between millimetres and motor
 * pulses using a device's lead and PPR.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using SELNEFEN.Properties;

namespace SELNEFEN
{
	/// <summary>
	/// Every member is static or a nested type, so the globals below form one shared state for the
	/// whole process, set up by their initializers before Common is first used.
	/// </summary>
	public class Common
	{
		#region 定数定義
		// ダイアログ定数
		public static bool D_SHOW_PRG_SEL_DLG = false;
		/// <summary>
		/// Equals 4, the number of AxisNo members before Num. D_AXIS_NUM reads this field in its
		/// initializer, and static initializers run in source order, so this line must stay above
		/// it or D_AXIS_NUM would start at 0.
		/// </summary>
		public static int D_MAX_AXIS_NUM = ( int )AxisNo.Num; // 最大軸数
		public static int D_AXIS_NUM = D_MAX_AXIS_NUM; // 全軸数
		public static string D_HELP_FILE = "xapdthlp.chm";
		/// <summary>
		/// Also sizes PositionInfo.strComment, giving one comment slot per position index 0 to
		/// 1499.
		/// </summary>
		public static int D_POS_MAX = 1500;
		public static int D_PRG_MAX = 25;
		public static int D_PARAM_DEVICE_STR_LEN = 7;
		public static int D_GROUP_NUM = 7; // 多重化数
		public static int D_INIT_VEL = 30; // 速度初期値
		public static int D_INIT_ACC = 10; // 加減速度初期値
		public static int D_INIT_WAY = 0; // 方式初期値
		public static int D_INIT_POS = 0; // 位置初期値
		public static int D_INIT_OUT = 0; // OUT条件初期値
		public static int D_INIT_PUSH_FORCE = 0; // 押当て力率初期値
		public static int D_INIT_PUSH_POS = 0; // 押当て位置偏差幅初期値
		public static int D_INIT_ITPL = 0; // 補間対象初期値
		public static int D_INIT_SM = 0; // ｼｽﾃﾑ設定初期値
		public static string D_DEVICE_LIST_FILE = "nxadevice.lst";
		public static string D_DEFAULT_PARAM_FILE = "pdtnxastpr.lst";
		public static string D_COMMON_PARAM_FILE = "pdtcmstpr.lst";
		public static string D_COMMAND_LIST_FILE = "command.lst";
		/// <summary>
		/// Both ReadIni and WriteIni methods join this name to Application.StartupPath, so the ini
		/// is always looked up in the executable's folder.
		/// </summary>
		public static string D_INI_FILE = "SELNEFEN.ini";
		public static string D_ACT_NAME = "XA";
		public static string D_KIND_NAME = "XA-DT";
		public static string D_OLD_KIND_NAME1 = "XA-A4";
		public static string D_OLD_KIND_NAME2 = "XA-S4";
		// コミュニケーション設定
		public static int D_COMM_TIME_OUT = 5000; // タイムアウト時間
		public static int D_COMM_TIME_OUT_SHORT = 3000; // タイムアウト時間
		public static int D_COMM_RTY_TIME_OUT = 300; // リトライタイムアウト時間
		public static int D_COMM_SPEED = 38400; // 通信速度
		public static Parity D_COMM_PARITY = Parity.None; // パリティ
		public static int D_COMM_DATA_BITS = 8; // データビット
		public static StopBits D_COMM_STOP_BITS = StopBits.One; // ストップビット
		public static int D_COMM_BUFF_SIZE = 32768; // コミュニケーションバッファサイズ
		// その他
		public static int D_LANGUAGE_OFFSET = 10000; // 英語リソースのオフセット
		// 印刷情報関連
		public static Size D_SZ_PRINT_SPACE = new Size( 30, 30 ); // 印刷時の上下左右スペース
		public static int D_PRINT_LINE_HEIGHT = 22; // 印刷1行高さ
		// プログラム実行セット個数
		public static int D_MAX_PRG_EXEC = 10; // 最大プログラム実行セット個数
		public static int D_MAX_PRG_STEP_1 = 500; // プログラムの最大ステップ数
		public static int D_MAX_PRG_STEP_2 = 200; // プログラムの最大ステップ数
		public static int D_MAX_PRG_STEP_3 = 30; // プログラムの最大ステップ数
		public static int D_PRG_STEP_CHG_IDX_1 = 6; // ステップ数の変更インデックス
		public static int D_PRG_STEP_CHG_IDX_2 = 15; // ステップ数の変更インデックス
		public static string D_POS_EXTENSION = ".xad";
		public static string D_PRG_EXTENSION = ".prg";

        // 回数リトライ時の条件
        public static int D_CMD_SEND_RPTCNT = 4;        // 回数リトライ時の回数
        public static int D_MAX_PULSE = 80000;          // 最大パルス数

		// システムパラメータのフレーム番号(0RKn/0WKn)
		public const int D_FRM_RK_FRM0 = 0;
		/// <summary>
		/// Only these frame numbers are const; every other D_ value is a static field and can be
		/// reassigned at run time.
		/// </summary>
		public const int D_FRM_RK_FRM1 = 1;
		public const int D_FRM_RK_FRM2 = 2;
		public const int D_FRM_RK_FRM3 = 3;
		public const int D_FRM_RK_FRM4 = 4;
		public const int D_FRM_RK_FRM5 = 5;
		public const int D_FRM_RK_FRM6 = 6;
		public static int D_CMD_RCV_SIZE_6 = 6; // 書込み応答の受信サイズ(CRLF込み)
		#endregion
		/*=================================================*/
		#region メンバ定義
		/// <summary> 使用OS種類 </summary> 
		public static int g_OsType = 0;
		/// <summary>
		/// Offset added to every resource number by GetResourceStr. SystemInfo.ReadIni sets it to 0
		/// or D_LANGUAGE_OFFSET, so it stays 0 until ReadIni runs.
		/// </summary>
		public static int LangResBase = 0;

		/// <summary>ポジション情報 </summary>
		public static PositionInfo g_PosInfo = new PositionInfo();
		/// <summary>デバイスデータ </summary>
		public static ArrayList g_AxisDataList = new ArrayList();
		/// <summary> デバイスデータリスト </summary>
		public static ArrayList g_arrDeviceList = new ArrayList();
		/// <summary> エラーデータ情報 </summary>
		public static ErrorInfo g_ErrorList = new ErrorInfo();
		/// <summary> COM通信制御クラス </summary>
        public static CommProc g_Comm = new CommProc();
		/// <summary> システム情報 </summary>
		public static SystemInfo g_SystemInfo = new SystemInfo();
		/// <summary> コマンドデータ </summary>
		public static System.Collections.ArrayList g_CommandList = new ArrayList();
		/// <summary> システムパラメータ </summary>
		public static SystemParameter g_SystemParam = new SystemParameter();
        public static string ComName = "";
		/// <summary>フラグモニタ情報</summary>
		public static ArrayList g_arrFlgList = new ArrayList();
		/// <summary>変数モニタ情報</summary>
		public static ArrayList g_arrVariList = new ArrayList();
		/// <summary>位置変数モニタ情報</summary>
		public static ArrayList g_arrPosVariList = new ArrayList();
		#endregion
		/*=================================================*/
		#region 構造体
		/// <summary>
		/// システム情報
		/// </summary>
		public class SystemInfo
		{
			/// <summary>
			/// The fields from here to nPortOccupy, plus nCalcMethod, are loaded by ReadIni and
			/// saved by WriteIni; nAxisNum defaults to 4 when the key is missing.
			/// </summary>
			public int nAxisNum; // 軸数
			public int nDispMmUnit; // 表示単位
			public int nCalcMethod; // 算出方法
			public int nLanguage; // 表示言語
			public int nPort; // ポート番号
			public int nPortOccupy; // ポート使用状況
			/// <summary>
			/// nJogAcc, nMoveVel, nMoveAcc and nZWaitPos are never read from or written to the ini;
			/// ReadIni resets them to fixed values on each call.
			/// </summary>
			public int nJogAcc; // JOG加速度
			public int nMoveVel; // 移動テスト速度
			public int nMoveAcc; // 移動テスト加減速度
			public long nZWaitPos; // Z軸退避位置
			/// <summary>
			/// Working buffers for the comma-separated monitor entries. ReadIni grows them for the
			/// profile read, and WriteIni replaces them with new builders holding the joined text.
			/// </summary>
			public StringBuilder strFlg = new StringBuilder( 200 );
			public StringBuilder strVari = new StringBuilder( 200 );
            public StringBuilder strPosVari = new StringBuilder(200);

			// iniファイルから読み込み
			public void ReadIni()
			{
				string strFile = Application.StartupPath + @"\" + D_INI_FILE;
				int i;
				// 初期化
				Common.g_arrFlgList.Clear();
				Common.g_arrVariList.Clear();
				Common.g_arrPosVariList.Clear();
				// データ取得
				nAxisNum = Win32Api.GetPrivateProfileInt( "Axis", "AxisNum", 4, strFile );
				nLanguage = Win32Api.GetPrivateProfileInt( "Display", "Language", 0, strFile );
				nDispMmUnit = Win32Api.GetPrivateProfileInt( "Display", "DispMmUnit", 0, strFile );
				nPort = Win32Api.GetPrivateProfileInt( "Com", "PortNo", 0, strFile );
				nPortOccupy = Win32Api.GetPrivateProfileInt( "Com", "PortOccupy", 0, strFile );
				// The profile reads below are told the buffer holds 256 characters, so the
				// capacity must be at least that before each call.
				strFlg.EnsureCapacity( 256 );
				strVari.EnsureCapacity( 256 );
				strPosVari.EnsureCapacity( 256 );
				Win32Api.GetPrivateProfileString(
					"Monitor",
					"Flg",
					"",
					strFlg,
					256u,
					strFile );
				Win32Api.GetPrivateProfileString(
					"Monitor",
					"Vari",
					"",
					strVari,
					256u,
					strFile );
				Win32Api.GetPrivateProfileString(
					"Monitor",
					"PosVari",
					"",
					strPosVari,
					256u,
					strFile );
				// An absent key leaves the buffer empty, and Split on an empty string yields one
				// empty element. That element splits on '-' into a single piece, fails the length
				// check and is skipped, so the list stays empty.
				string[] strFlgList = strFlg.ToString().Split( ',' );
				string[] strVariList = strVari.ToString().Split( ',' );
				string[] strPosVariList = strPosVari.ToString().Split( ',' );
				// One pass walks all three arrays up to the longest, guarding each index on its
				// own, so the lists may differ in length. Example: Flg="3-5,2-7" adds
				// FlgVariableData(3,5) and then (2,7).
				for( i = 0; ( i < strFlgList.Length ) || ( i < strVariList.Length ) || ( i < strPosVariList.Length ); i++ ) {
					if( i < strFlgList.Length ) {
						string[] strFlgAry = strFlgList[i].Split( '-' );
						// Entries with fewer than two '-' pieces are dropped and extra pieces are
						// ignored, so "1-2-3" yields (1,2). Non-numeric parts become 0 through the
						// string constructor.
						if( 2 <= strFlgAry.Length ) {
							Common.g_arrFlgList.Add( new Common.FlgVariableData( strFlgAry[0], strFlgAry[1] ) );
						}
					}
					if( i < strVariList.Length ) {
						string[] strVariAry = strVariList[i].Split( '-' );
						if( 2 <= strVariAry.Length ) {
							Common.g_arrVariList.Add( new Common.FlgVariableData( strVariAry[0], strVariAry[1] ) );
						}
					}
					if( i < strPosVariList.Length ) {
						string[] strPosVariAry = strPosVariList[i].Split( '-' );
						if( 2 <= strPosVariAry.Length ) {
							Common.g_arrPosVariList.Add( new Common.FlgVariableData( strPosVariAry[0], strPosVariAry[1] ) );
						}
					}
				}
				nCalcMethod = Win32Api.GetPrivateProfileInt( "Other", "CalcMethod", 0, strFile );
				nJogAcc = 1;
				nMoveVel = 50;
				nMoveAcc = 200;
				nZWaitPos = 0;
				// On a Japanese OS with Language 0, resource numbers are used as they are. Any
				// other combination adds D_LANGUAGE_OFFSET, so message 123 becomes key RES0010123.
				// g_OsType must be set before this call.
				if( Common.g_OsType == ( int )OS_Type.Japanese ) {
					if( nLanguage == ( int )OS_Type.Japanese ) {
						Common.LangResBase = 0;
					} else {
						Common.LangResBase = D_LANGUAGE_OFFSET;
					}
				} else {
					Common.LangResBase = D_LANGUAGE_OFFSET;
				}
			}

			// iniへ書き込み
			public void WriteIni()
			{
				// Writes back every key that ReadIni reads, so ReadIni after WriteIni restores the
				// axis count, display settings, port, monitor lists and nCalcMethod; the nValue of
				// monitor entries is not saved.
				string strFile = Application.StartupPath + @"\" + D_INI_FILE;
				// 軸数
				Win32Api.WritePrivateProfileString(
					"Axis",
					"AxisNum",
					nAxisNum.ToString(),
					strFile );
				// 表示言語
				Win32Api.WritePrivateProfileString(
					"Display",
					"Language",
					nLanguage.ToString(),
					strFile );
				// 表示単位
				Win32Api.WritePrivateProfileString(
					"Display",
					"DispMmUnit",
					nDispMmUnit.ToString(),
					strFile );
				// ポート番号
				Win32Api.WritePrivateProfileString(
					"Com",
					"PortNo",
					nPort.ToString(),
					strFile );
				// ポート使用状況
				Win32Api.WritePrivateProfileString(
					"Com",
					"PortOccupy",
					nPortOccupy.ToString(),
					strFile );
				// その他
				strFlg.Remove( 0, strFlg.Length );
				strVari.Remove( 0, strVari.Length );
				strPosVari.Remove( 0, strPosVari.Length );
				// Each entry becomes prgNo-itemNo followed by a comma, so entries (3,5) and (2,7)
				// build "3-5,2-7,"; the trailing comma is removed next.
				for( int i = 0; ( i < Common.g_arrFlgList.Count ) || ( i < Common.g_arrVariList.Count ) || ( i < Common.g_arrPosVariList.Count ); i++ ) {
					if( i < Common.g_arrFlgList.Count ) {
						Common.FlgVariableData data = ( Common.FlgVariableData )Common.g_arrFlgList[i];
						strFlg.Append( data.nPrgNo.ToString() + @"-" + data.nItemNo.ToString() + @"," );
					}
					if( i < Common.g_arrVariList.Count ) {
						Common.FlgVariableData data = ( Common.FlgVariableData )Common.g_arrVariList[i];
						strVari.Append( data.nPrgNo.ToString() + @"-" + data.nItemNo.ToString() + @"," );
					}
					if( i < Common.g_arrPosVariList.Count ) {
						Common.FlgVariableData data = ( Common.FlgVariableData )Common.g_arrPosVariList[i];
						strPosVari.Append( data.nPrgNo.ToString() + @"-" + data.nItemNo.ToString() + @"," );
					}
				}
				// DeleteLastChar drops that comma. An empty list gives an empty string, which is
				// written as an empty value and read back as an empty list.
				strFlg = new StringBuilder( DeleteLastChar( strFlg.ToString() ) );
				strVari = new StringBuilder( DeleteLastChar( strVari.ToString() ) );
				strPosVari = new StringBuilder( DeleteLastChar( strPosVari.ToString() ) );
				Win32Api.WritePrivateProfileString(
					"Monitor",
					"Flg",
					strFlg.ToString(),
					strFile );
				Win32Api.WritePrivateProfileString(
					"Monitor",
					"Vari",
					strVari.ToString(),
					strFile );
				Win32Api.WritePrivateProfileString(
					"Monitor",
					"PosVari",
					strPosVari.ToString(),
					strFile );

				// 算出方法
				Win32Api.WritePrivateProfileString(
					"Other",
					"CalcMethod",
					nCalcMethod.ToString(),
					strFile );
			   
			}
		}

		/// <summary>
		/// エラーデータ情報
		/// </summary>
		public class ErrorInfo
		{
			public ArrayList arrMain = new ArrayList(); // メインコントローラエラー情報
			public ArrayList arrRcpu = new ArrayList(); // Rcpuエラー情報
		}

		/// <summary>
		/// デバイスデータ
		/// </summary>
		public class DeviceData
		{
			/// <summary>
			/// Zero-based. ReadIni and WriteIni add 1 when forming key names, so index 0 uses
			/// Lead1, PPR1, Size1, Speed1, Stroke1 and WithPG1.
			/// </summary>
			public int nAxisIdx; // 軸番号
			public bool bInitFlg; // パラメータ取得・割付状態 true:パラメータ取得後、又はデバイス割付け設定後 false:未割付、または、サイズ・速度・ストローク未更新
			public int nDevSize = 0; // アクチュエータサイズ
			public int nDevSpeed = 0; // 速度
			public int nDevStroke = 0; // ストローク
			public int nDevLead = 0; // リード
			public int nDevPPR = 0; // PPR
			public long nDevMaxPulse = 0; // 最大パルス数
			public int nDevMaxStroke = 0; // ストローク上限
			public StringBuilder strDevSize = new StringBuilder(); // アクチュエータサイズ文字列
			public StringBuilder strDevSpeed = new StringBuilder(); // アクチュエータ
			public string strDeviceName = "";
			public string strVersion = "";
			public int nKind; // 機種(0:MA-02,1:XA-02)
			public int nWithPG;
			public bool bXaDeviceFlg; // XAデバイス
			public string strCtNo = "";//コントロールNo
			public long nOfsPulse; // オフセットパルス


			/// <summary> コンストラクタ </summary>
			public DeviceData()
			{
			}

			/// <summary> コンストラクタ </summary>
			/// <param name="p_nAxisIdx">軸のインデックス番号(0～3)</param>
			public DeviceData( int p_nAxisIdx )
			{
				nAxisIdx = p_nAxisIdx;
			}

			// iniから読み込み
			public void ReadIni()
			{
				// Stores lead, PPR, stroke and driver flag as numbers, and size and speed as text
				// in strDevSize and strDevSpeed; nDevSize and nDevSpeed keep whatever values they
				// had.
				string strFile = Application.StartupPath + @"\" + D_INI_FILE;
				// リード
				nDevLead = Win32Api.GetPrivateProfileInt(
					"Device",
					"Lead" + ( nAxisIdx + 1 ).ToString(),
					0,
					strFile );
				// PPR
				nDevPPR = Win32Api.GetPrivateProfileInt(
					"Device",
					"PPR" + ( nAxisIdx + 1 ).ToString(),
					0,
					strFile );
				// Same 256-character requirement as the monitor reads in SystemInfo.ReadIni.
				strDevSize.EnsureCapacity( 256 );
				strDevSpeed.EnsureCapacity( 256 );
				// サイズ
				Win32Api.GetPrivateProfileString(
					"Device",
					"Size" + ( nAxisIdx + 1 ).ToString(),
					"",
					strDevSize,
					256u,
					strFile );
				// 速度
				Win32Api.GetPrivateProfileString(
					"Device",
					"Speed" + ( nAxisIdx + 1 ).ToString(),
					"",
					strDevSpeed,
					256u,
					strFile );
				// ストローク
				nDevStroke = Win32Api.GetPrivateProfileInt(
					"Device",
					"Stroke" + ( nAxisIdx + 1 ).ToString(),
					0,
					strFile );
				// ドライバタイプ
				nWithPG = Win32Api.GetPrivateProfileInt(
					"Other",
					"WithPG" + ( nAxisIdx + 1 ).ToString(),
					0,
					strFile );
			}

			// iniへ書き込み
			public void WriteIni()
			{
				string strFile = Application.StartupPath + @"\" + D_INI_FILE;
				// Here nDevSize, nDevSpeed and nDevStroke are indexes down the g_arrDeviceList,
				// arrSpeedList, arrDetailList tree. Each must be in range, or the ArrayList
				// indexer throws ArgumentOutOfRangeException before any key is written. The saved
				// Size, Speed and Stroke come from the entries found, not from the indexes.
				DeviceSize devSize = ( DeviceSize )Common.g_arrDeviceList[nDevSize];
				DeviceSpeed devSpeed = ( DeviceSpeed )devSize.arrSpeedList[nDevSpeed];
				DeviceDetail devDetail = ( DeviceDetail )devSpeed.arrDetailList[nDevStroke];
				// リード
				Win32Api.WritePrivateProfileString(
					"Device",
					"Lead" + ( nAxisIdx + 1 ).ToString(),
					nDevLead.ToString(),
					strFile );
				// PPR
				Win32Api.WritePrivateProfileString(
					"Device",
					"PPR" + ( nAxisIdx + 1 ).ToString(),
					nDevPPR.ToString(),
					strFile );
				// サイズ
				Win32Api.WritePrivateProfileString(
					"Device",
					"Size" + ( nAxisIdx + 1 ).ToString(),
					devSize.strSize.Trim(),
					strFile );
				// 速度
				Win32Api.WritePrivateProfileString(
					"Device",
					"Speed" + ( nAxisIdx + 1 ).ToString(),
					devSpeed.strSpeed,
					strFile );
				// ストローク
				Win32Api.WritePrivateProfileString(
					"Device",
					"Stroke" + ( nAxisIdx + 1 ).ToString(),
					devDetail.nStroke.ToString(),
					strFile );
				// ドライバタイプ
				Win32Api.WritePrivateProfileString(
					"Other",
					"WithPG" + ( nAxisIdx + 1 ).ToString(),
					nWithPG.ToString(),
					strFile );
			}

			/// <summary> 同じ値であるか </summary>
			/// <param name="p_Data"></param>
			/// <returns></returns>
			public bool Compare( DeviceData p_Data )
			{
				// Every check runs, and any single difference makes the result false. Axis index,
				// names, version, control number, nWithPG, nDevMaxStroke, nOfsPulse and the two
				// text builders do not affect the result.
				bool bRet = true;
				if( nDevSize != p_Data.nDevSize ) {
					bRet = false;
				}
				if( nDevSpeed != p_Data.nDevSpeed ) {
					bRet = false;
				}
				if( nDevStroke != p_Data.nDevStroke ) {
					bRet = false;
				}
				if( nKind != p_Data.nKind ) {
					bRet = false;
				}
				if( nDevLead != p_Data.nDevLead ) {
					bRet = false;
				}
				if( nDevPPR != p_Data.nDevPPR ) {
					bRet = false;
				}
				if( nDevMaxPulse != p_Data.nDevMaxPulse ) {
					bRet = false;
				}
				return bRet;
			}
			/// <summary> クリア </summary>
			public void Clear()
			{
				// Empties the builders in place, so other holders of these StringBuilder objects
				// also see them emptied.
				strDevSize.Remove( 0, strDevSize.Length );
				strDevSpeed.Remove( 0, strDevSpeed.Length );
				// Clear leaves nAxisIdx, nKind, bInitFlg, strVersion, strCtNo and nOfsPulse unchanged.
				nDevSize = 0;
				nDevSpeed = 0;
				nDevLead = 0;
				nDevPPR = 0;
				nDevStroke = 0;
				nDevMaxPulse = 0;
				nDevMaxStroke = 0;
				nWithPG = 0;
				strDeviceName = "";
			}
		}

		/// <summary>
		/// ポジション情報
		/// </summary>
		public class PositionInfo
		{
			public ArrayList arrPosData = new ArrayList(); // ポジションデータリスト
			/// <summary>
			/// Length follows D_POS_MAX; each slot is null until something assigns it.
			/// </summary>
			public string[] strComment = new string[D_POS_MAX]; // コメント一覧
		}

		/// <summary>
		/// ポジション
		/// </summary>
		public class PositionData
		{
			public int nWay; // 方式
			public long nPulse; // パルス数
			public double dPosition; // 位置

			/// <summary> コンストラクタ </summary>
			public PositionData()
			{
			}
			/// <summary> コンストラクタ </summary>
			/// <param name="p_Previous">前のデータ</param>
			public PositionData( PositionData p_Previous )
			{
				// Copies all three value fields, so the new object can be changed without touching
				// p_Previous.
				nWay = p_Previous.nWay;
				nPulse = p_Previous.nPulse;
				dPosition = p_Previous.dPosition;
			}

			/// <summary> 初期化 </summary>
			/// <param name="p_DeviceData">デバイスデータ</param>
			public void Init( DeviceData p_DeviceData )
			{
				// With D_INIT_POS at 0 the pulse count comes out 0; the lead and PPR check only
				// guards the division. Math.Round here rounds halves to even, unlike GetMmToPulse,
				// which rounds them away from zero.
				nWay = D_INIT_WAY;
				dPosition = D_INIT_POS;
				nPulse = 0;
				if( ( p_DeviceData.nDevLead > 0 ) && ( p_DeviceData.nDevPPR > 0 ) ) {
					nPulse = ( long )Math.Round( dPosition / ( double )p_DeviceData.nDevLead * ( double )p_DeviceData.nDevPPR );
				}
			}
		}

		/// <summary>
		/// プログラム情報
		/// </summary>
		public class ProgramInfo
		{
			public string strTitle = ""; // プログラムタイトル
			public ArrayList arrCmdList = new ArrayList(); // コマンドデータ

			/// <summary> クローンの作成 </summary>
			/// <returns>自身のクローン</returns>
			public ProgramInfo Clone()
			{
				ProgramInfo prgRet = new ProgramInfo();
				prgRet.strTitle = strTitle;
				// ArrayList.Clone is shallow. The clone gets its own list, so adding or removing
				// entries stays separate, but both lists hold the same CommandData objects, so
				// editing a command through one shows in the other.
				prgRet.arrCmdList = ( ArrayList )arrCmdList.Clone();
				return prgRet;
			}
		}

		/// <summary>
		/// コマンドデータ
		/// </summary>
		public class CommandData
		{
			public int nCmdIdx = 0;
			public string strCmd = ""; // コマンド
			public string strOperation1 = ""; // オペランド1
			public string strOperation2 = ""; // オペランド2
			public string strCondition = ""; // 条件
			public string strResult = ""; // 動作
			public string strComment = ""; // コメント
		}

		/// <summary>
		/// プログラム実行セット情報
		/// </summary>
		public class ExecProgram
		{
			public CommandData Data;
			public int nPrgNo = 0; // プログラム番号
			public int nStepNo = 0; // ステップ番号
		}

		/// <summary>
		/// サーボドライブ追加（座標値の指定）
		/// </summary>
		public class CommandCheck
		{
			public int nNo = 0; // 順番
			public string strOperation = "";
			public CommandCheck( int p_nNo, string p_strOperation )
			{
				nNo = p_nNo;
				strOperation = p_strOperation;
			}
		}

		/// <summary>
		/// プログラム情報
		/// </summary>
		public class ProgramFormat
		{
			public string strCmd = ""; // コマンド
			public ArrayList arrOperation1 = new ArrayList(); // ファイルのフォーマット
			public ArrayList arrOperation2 = new ArrayList(); // ファイルのフォーマット
			public ArrayList arrCondition = new ArrayList(); // ファイルのフォーマット
			public ArrayList arrResult = new ArrayList(); // ファイルのフォーマット
		}

		/// <summary>
		/// システム情報
		/// </summary>
		public class SystemParameter
		{
			public long nSystemParam1 = 0;
			public long nSystemParam2 = 0;
			public long nSystemParam3 = 0;
			public long nSystemParam4 = 0;
			/// <summary>
			/// 72 slots, the same as SystemParamType.Num: 16 Current, 32 CountDown, 16 PushPower
			/// and 8 Other entries.
			/// </summary>
			public long[] nParam = new long[72];
		}
		/// <summary>ポジションデータエラー情報</summary>
		public class PosErrorData
		{
			public int nIdx = 0;
			public ArrayList arrRslt = new ArrayList();
		}
		/// <summary>プログラムデータ照合結果</summary>
		public class PrgCollationRst
		{
			public int nIdx = 0;
			public ArrayList arrRslt = new ArrayList();
		}
		/// <summary>
		/// プログラムエラーデータ情報
		/// </summary>
		public class ProgramErrorData
		{
			public string strNo = "";
			public ArrayList arrDetail = new ArrayList();

			/// <summary>コンストラクタ</summary>
			public ProgramErrorData()
			{
			}
			/// <summary>コンストラクタ</summary>
			/// <param name="p_nNo">NO</param>
			/// <param name="p_strErr">エラー文字列</param>
			public ProgramErrorData( int p_nNo, string p_strErr )
			{
				// The number is kept as text, and the message becomes the first detail line;
				// further lines can be added to arrDetail.
				strNo = p_nNo.ToString();
				arrDetail.Add( p_strErr );
			}
		}

		/// <summary>
		/// エラーデータ
		/// </summary>
		public class ErrorData
		{
			public string strNo = ""; // No
			public string strContents = ""; // 内容
		}

		/// <summary>
		/// デバイスサイズ
		/// </summary>
		public class DeviceSize
		{
			/// <summary>
			/// g_arrDeviceList holds DeviceSize objects, each holding DeviceSpeed entries that hold
			/// DeviceDetail entries; DeviceData.WriteIni walks this tree by index.
			/// </summary>
			public string strSize = ""; // ロッドサイズ[文字列]
			public ArrayList arrSpeedList = new ArrayList(); // DeviceSpeed
		}

		/// <summary>
		/// デバイス速度
		/// </summary>
		public class DeviceSpeed
		{
			public string strSpeed = ""; // 速度文字列
			public ArrayList arrDetailList = new ArrayList(); // DeviceDetail
		}

		/// <summary>
		/// デバイス詳細
		/// </summary>
		public class DeviceDetail
		{
			public int nStroke = 0; // ストローク[mm]
			public long nMaxPulse = 0; // ストロークパルス上限
			public int nLead = 0; // リード[mm]
			public int nPPR = 0; // ＰＰＲ
			public bool bPgType = false; //ドライバタイプ　flase-オープンドライブ　true-PGドライブ
			public int nVtype;			// V仕様タイプ番号（0または1）
			public int nElectric;		// 電動チャックタイプ
		}

		/// <summary>
		/// MoveTest情報
		/// </summary>
		public class MoveTestInfo
		{
			public bool bThreadRepeatFlg;
			public bool bThreadTimerFlg;
			public int nThreadTime;
			public bool bThreadStep;
		}

		/// <summary>
		/// フラグ変数情報
		/// </summary>
		public class FlgVariableData
		{
			public int nPrgNo;
			public int nItemNo;
			public long nValue;
			/// <summary>コンストラクタ</summary>
			/// <param name="p_nPrgNo">プログラムNo(0～10001)</param>
			/// <param name="p_nItemNo">フラグ、変数No(0～10001)</param>
			public FlgVariableData( int p_nPrgNo, int p_nItemNo )
			{
				nPrgNo = p_nPrgNo;
				nItemNo = p_nItemNo;
			}
			/// <summary>コンストラクタ</summary>
			/// <param name="p_strPrgNo">プログラムNo(文字列)</param>
			/// <param name="p_strItemNo">フラグ、変数No(文字列)</param>
			public FlgVariableData( string p_strPrgNo, string p_strItemNo )
			{
				// TryParse leaves 0 on failure, so "abc" or an empty string gives 0 instead of
				// throwing. nValue is not set here and stays 0.
				int nIdx = 0;
				int nData = 0;
				int.TryParse( p_strPrgNo, out nIdx );
				int.TryParse( p_strItemNo, out nData );
				nPrgNo = nIdx;
				nItemNo = nData;
			}
		}

		/// <summary>
		/// ページ非表示管理情報
		/// </summary>
		public class TmpTabPage
		{
			public int nIndex = 0;
			public TabPage Page;
		}

		/// <summary>
		/// パラメータ情報
		/// </summary>
		public class Parameter
		{
			public long nAutoPrg;
			public long nAxis;
			public long nEMGLogic;
			public long nAlarmClear;
			public long nPputWrite;
			public ArrayList arrDetail = new ArrayList(); // DetailParam
		}

		/// <summary>
		/// 詳細パラメータ情報
		/// </summary>
		public class DetailParam
		{
			public long nHomeOffset;
			public long nHomePush;
			public long nHomeVel;
			public long nHomeOfsVel;
			public long nHomePushVel;
			public long nHomeSeq;
			public long nAxisStroke;
			public long nAxisLead;
			public long nAxisPulse;
			public long nAxisAutoDrv;
			public long nAxisJogVel;
			public long nAxisMaOrXa;
			public string strAxisActuator = "";
			public int nActuatorSize;
			public int nActuatorSpeed;
			public int nActuatorStroke;
			public long nPgFunc;
			public long nPgAlarm;
			public long nInpWid;
			public long nHoldTime;
			public long nPgTimer;
			public long nLsTimer;
			public long nSoftLimit;

			/// <summary>
			/// パラメータ値をコピーする
			/// </summary>
			/// <param name="p_Param">詳細パラメータ</param>
			public void Copy( DetailParam p_Param )
			{
				// Assigns all 23 fields. Each is a value type or a string, so afterwards the two
				// objects share no mutable state.
				nHomeOffset = p_Param.nHomeOffset;
				nHomePush = p_Param.nHomePush;
				nHomeVel = p_Param.nHomeVel;
				nHomeOfsVel = p_Param.nHomeOfsVel;
				nHomePushVel = p_Param.nHomePushVel;
				nHomeSeq = p_Param.nHomeSeq;
				nAxisStroke = p_Param.nAxisStroke;
				nAxisLead = p_Param.nAxisLead;
				nAxisPulse = p_Param.nAxisPulse;
				nAxisAutoDrv = p_Param.nAxisAutoDrv;
				nAxisJogVel = p_Param.nAxisJogVel;
				nAxisMaOrXa = p_Param.nAxisMaOrXa;
				nActuatorSize = p_Param.nActuatorSize;
				nActuatorSpeed = p_Param.nActuatorSpeed;
				nActuatorStroke = p_Param.nActuatorStroke;
				strAxisActuator = p_Param.strAxisActuator;
				nPgFunc = p_Param.nPgFunc;
				nPgAlarm = p_Param.nPgAlarm;
				nInpWid = p_Param.nInpWid;
				nHoldTime = p_Param.nHoldTime;
				nPgTimer = p_Param.nPgTimer;
				nLsTimer = p_Param.nLsTimer;
				nSoftLimit = p_Param.nSoftLimit;
			}
		}

		/// <summary>
		/// 印刷情報
		/// </summary>
		public class PrintInfo
		{
			public string strFile = "";
			public int nCurrentPage = 0;
			public int nCurrentNo = 0;
			public int nStartPos = 0;
			public int nEndPos = 0;
			public PositionInfo PosInfo;
			public ArrayList arrDeviceData;
			public Parameter Parameter;
			public ProgramInfo ProgramData = null;
			/// <summary>
			/// Defaults to position printing; ProgramData starts null and the other references
			/// start unset.
			/// </summary>
			public PrintMode PrintMode = PrintMode.Position;
		}
		#endregion
		/*=================================================*/
		#region 列挙
		public enum AxisNo
		{
			/// <summary>
			/// Num counts the real axes (4) and feeds D_MAX_AXIS_NUM.
			/// </summary>
			Axis1,
			Axis2,
			Axis3,
			Axis4,
			Num,
		}

		public enum CtrlMode
		{
			OutOK,
			OutNG,
		}

		public enum DeviceSetMethod
		{
			NowSetting, // 現在の設定
			FileSetting, // ファイルから設定
			ReadParam, // コントローラから取得
		}

		public enum DeviceSizeNo
		{
			E_20,
			E_28,
			E_35,
			E_E35,
			E_42,
			E_50,
		}

		public enum DispMode
		{
			Edit, // 編集モード
			MoveTest, // MoveTestモード
		}

		public enum DropFileType
		{
			Position,
			Program,
			Non,
		}

		public enum FlgMonitorColumn
		{
			ProgramNo,
			FlgNo,
			Status,
		}

		public enum InputCh
		{
			/// <summary>
			/// 36 channels before Num: two Non entries, RES, STB, four PRG bits, IN24 down to IN1,
			/// and LS4 down to LS1.
			/// </summary>
			Non1,
			Non2,
			RES,
			STB,
			PRG8,
			PRG4,
			PRG2,
			PRG1,
			IN24,
			IN23,
			IN22,
			IN21,
			IN20,
			IN19,
			IN18,
			IN17,
			IN16,
			IN15,
			IN14,
			IN13,
			IN12,
			IN11,
			IN10,
			IN9,
			IN8,
			IN7,
			IN6,
			IN5,
			IN4,
			IN3,
			IN2,
			IN1,
			LS4,
			LS3,
			LS2,
			LS1,
			Num,
		}

		// 入力モニタ表示のビット位置(0RY応答, InputChと同じ並び)
		public enum InputBitDisp
		{
			/// <summary>
			/// Same names and order as InputCh, so a value of either enum converts to the other by
			/// its integer.
			/// </summary>
			Non1,
			Non2,
			RES,
			STB,
			PRG8,
			PRG4,
			PRG2,
			PRG1,
			IN24,
			IN23,
			IN22,
			IN21,
			IN20,
			IN19,
			IN18,
			IN17,
			IN16,
			IN15,
			IN14,
			IN13,
			IN12,
			IN11,
			IN10,
			IN9,
			IN8,
			IN7,
			IN6,
			IN5,
			IN4,
			IN3,
			IN2,
			IN1,
			LS4,
			LS3,
			LS2,
			LS1,
			Num,
		}

		public enum InputDisp1
		{
			/// <summary>
			/// InputDisp1, InputDisp2 and InputDisp3 together name 34 channels, every InputCh
			/// channel except Non1 and Non2. They run in ascending order, while InputCh runs in
			/// descending order.
			/// </summary>
			IN1,
			IN2,
			IN3,
			IN4,
			IN5,
			IN6,
			IN7,
			IN8,
			IN9,
			IN10,
			IN11,
			IN12,
			IN13,
			IN14,
			IN15,
			IN16,
		}

		public enum InputDisp2
		{
			IN17,
			IN18,
			IN19,
			IN20,
			IN21,
			IN22,
			IN23,
			IN24,
			RES,
			STB,
			PRG1,
			PRG2,
			PRG4,
			PRG8,
		}

		public enum InputDisp3
		{
			LS1,
			LS2,
			LS3,
			LS4,
		}

		// I/Oモニタ動作モード
		public enum IoMode
		{
			Normal, // 通常
			Check, // 確認モード
		}

		public enum JogDir
		{
			Non,
			Fwd,
			Back,
		}

		public enum JogMode
		{
			Disable, // 動作不可(軸がMoveTest画面で取り扱われています)
			Enable, // 動作可能
			DirectTeaching, // ダイレクトティーチング
		}

		public enum MonitorTab
		{
			IO,
			Variable,
			Program,
		}

		// MoveTest動作モード
		public enum MoveTestMode
		{
			Select, // 選択[○]
			Continue, // 連続[<>
		}

		// MoveTest動作ステップ種別
		public enum MoveTestStep
		{
			Move, // 移動
			Wait, // 待機
			Timer, // タイマ
		}

		public enum OS_Type
		{
			/// <summary>
			/// Japanese is 0 and English is 1. SystemInfo.ReadIni compares both g_OsType and the
			/// ini Language value with Japanese.
			/// </summary>
			Japanese,
			English,
		}

		// g_OsType の値(StartUp で設定)
		public static class OSTYPE
		{
			/// <summary>
			/// Equals 1, the English value of OS_Type.
			/// </summary>
			public const int Core = (int)OS_Type.English;
		}

		public enum OutputCh
		{
			/// <summary>
			/// 28 channels before Num: NON, ALM, IN_P, RES_WAIT and OUT24 down to OUT1.
			/// OutputBitDisp repeats the same order.
			/// </summary>
			NON,
			ALM,
			IN_P,
			RES_WAIT,
			OUT24,
			OUT23,
			OUT22,
			OUT21,
			OUT20,
			OUT19,
			OUT18,
			OUT17,
			OUT16,
			OUT15,
			OUT14,
			OUT13,
			OUT12,
			OUT11,
			OUT10,
			OUT9,
			OUT8,
			OUT7,
			OUT6,
			OUT5,
			OUT4,
			OUT3,
			OUT2,
			OUT1,
			Num,
		}

		// 出力モニタ表示のビット位置(OutputChと同じ並び)
		public enum OutputBitDisp
		{
			NON,
			ALM,
			IN_P,
			RES_WAIT,
			OUT24,
			OUT23,
			OUT22,
			OUT21,
			OUT20,
			OUT19,
			OUT18,
			OUT17,
			OUT16,
			OUT15,
			OUT14,
			OUT13,
			OUT12,
			OUT11,
			OUT10,
			OUT9,
			OUT8,
			OUT7,
			OUT6,
			OUT5,
			OUT4,
			OUT3,
			OUT2,
			OUT1,
			Num,
		}

		// OUTモニタ
		public enum OutputDisp1
		{
			/// <summary>
			/// OutputDisp1 and OutputDisp2 together name 27 channels, every OutputCh channel except
			/// NON, in ascending order.
			/// </summary>
			OUT1,
			OUT2,
			OUT3,
			OUT4,
			OUT5,
			OUT6,
			OUT7,
			OUT8,
			OUT9,
			OUT10,
			OUT11,
			OUT12,
			OUT13,
			OUT14,
			OUT15,
			OUT16,
		}

		public enum OutputDisp2
		{
			OUT17,
			OUT18,
			OUT19,
			OUT20,
			OUT21,
			OUT22,
			OUT23,
			OUT24,
			ALM,
			IN_P,
			RES_WAIT,
		}

		public enum ParamOpeObject
		{
			Controller,
			File,
		}

		public enum PosColumn
		{
			/// <summary>
			/// No is 0, Axis1 to Axis4 are 1 to 4, Comment is 5, and Num gives a column count of 6.
			/// </summary>
			No,
			Axis1,
			Axis2,
			Axis3,
			Axis4,
			Comment,
			Num,
		}

		public enum PosContextMenu
		{
			Copy,
			Paste,
			Insert,
			Delete,
			Num,
		}

		// ポジションエディタモード
		public enum PosDispMode
		{
			Edit,
			Teaching,
			Move,
			Num,
		}

		// 方式
		public enum PosKind
		{
			/// <summary>
			/// NON is 0, the same as D_INIT_WAY, so PositionData.Init leaves nWay equal to NON.
			/// </summary>
			NON,
			ABS,
			PLUS,
			MINUS,
			Num,
		}

		// プログラムビュー行番号
		public enum PrgColumn
		{
			/// <summary>
			/// After No, each value is one more than the matching PrgFileItem value: Command is 1
			/// here and 0 in PrgFileItem, and Comment is 6 here and 5 there.
			/// </summary>
			No,
			Command,
			Operation1,
			Operation2,
			Condition,
			Result,
			Comment,
			Num,
		}

		public enum PrgContextMenu
		{
			Copy,
			Paste,
			Insert,
			Delete,
			Num,
		}

		public enum PrgErrColumn
		{
			No,
			Contents,
		}

		public enum PrgExecColumn
		{ // プログラム実行セット列挙
			No,
			ProgramNo,
			StepNo,
			Command,
			Operation1,
			Operation2,
			Condition,
			Result,
		}

		public enum PrgFileItem
		{
			Command,
			Operation1,
			Operation2,
			Condition,
			Result,
			Comment,
			Num,
		}

		public enum PrgSelColumn
		{
			No,
			StepNum,
			PrgTitle,
			MaxStepNum,
		}

		public enum PrgTitleColumn
		{
			No,
			StepNum,
			ProgramTitle,
		}

		// プリントモード
		public enum PrintMode
		{
			Position,
			Program,
		}

		public enum Speed
		{
			L,
			H,
			D,
		}

		public enum Stroke
		{
			E_400,
			E_350,
			E_300,
			E_250,
			E_200,
			E_150,
			E_100,
			E_50,
		}

		/// <summary>
		/// システムパラメータタイプ
		/// </summary>
		public enum SystemParamType
		{
			/// <summary>
			/// Values run 0 to 71, one per SystemParameter.nParam slot: Current1 is 0, CountDownM1
			/// is 16, PushPower1 is 48 and Other1 is 64.
			/// </summary>
			Current1,
			Current2,
			Current3,
			Current4,
			Current5,
			Current6,
			Current7,
			Current8,
			Current9,
			Current10,
			Current11,
			Current12,
			Current13,
			Current14,
			Current15,
			Current16,
			CountDownM1,
			CountDownL1,
			CountDownM2,
			CountDownL2,
			CountDownM3,
			CountDownL3,
			CountDownM4,
			CountDownL4,
			CountDownM5,
			CountDownL5,
			CountDownM6,
			CountDownL6,
			CountDownM7,
			CountDownL7,
			CountDownM8,
			CountDownL8,
			CountDownM9,
			CountDownL9,
			CountDownM10,
			CountDownL10,
			CountDownM11,
			CountDownL11,
			CountDownM12,
			CountDownL12,
			CountDownM13,
			CountDownL13,
			CountDownM14,
			CountDownL14,
			CountDownM15,
			CountDownL15,
			CountDownM16,
			CountDownL16,
			PushPower1,
			PushPower2,
			PushPower3,
			PushPower4,
			PushPower5,
			PushPower6,
			PushPower7,
			PushPower8,
			PushPower9,
			PushPower10,
			PushPower11,
			PushPower12,
			PushPower13,
			PushPower14,
			PushPower15,
			PushPower16,
			Other1,
			Other2,
			Other3,
			Other4,
			Other5,
			Other6,
			Other7,
			Other8,
			Num,
		}

		public enum VariableMonitorColumn
		{
			ProgramNo,
			VariableNo,
			Value,
		}
		#endregion
		/*=================================================*/
		#region メソッド
		/// <summary>
		/// リソースデータを取得する
		/// </summary>
		/// <param name="p_nResNo">リソース番号</param>
		/// <returns>リソースデータの文字列</returns>
		public static String GetResourceStr( int p_nResNo )
		{
			string strRet = "";
			// The key is RES followed by the offset number padded to seven digits. Number 25 gives
			// RES0000025 when LangResBase is 0 and RES0010025 when it is 10000.
			// ResourceManager.GetString returns null when no resource has that key.
			string strUse = string.Format( "RES{0:0000000}", LangResBase + p_nResNo );
			strRet = SELNEFEN.Properties.Resources.ResourceManager.GetString( strUse );
			return strRet;
		}

		/// <summary>
		/// Only controls already in p_Form.Controls at the time of the call are translated.
		/// </summary>
		public static void InitFormDisp( Form p_Form )
		{
			// 自身
			p_Form.Text = GetTextFromTag( p_Form.Tag, p_Form.Text );
			// 配下
			if( 0 < p_Form.Controls.Count ) {
				InitControlDisp( p_Form.Controls );
			}
		}

		/// <summary>
		/// 画面表示のリソースを更新する
		/// </summary>
		/// <param name="p_Controls">子コントローラ</param>
		public static void InitControlDisp( Control.ControlCollection p_Controls )
		{
			// Children are translated before the control itself, so nested panels, tab pages and
			// their contents are covered at any depth.
			foreach( Control ctrl in p_Controls ) {
				if( 0 < ctrl.Controls.Count ) {
					InitControlDisp( ctrl.Controls );
				}
				// TabPage
				if( ctrl is TabControl ) {
					TabControl tab = ( TabControl )ctrl;
					for( int i = 0; i < tab.TabPages.Count; i++ ) {
						tab.TabPages[i].Text = GetTextFromTag( tab.TabPages[i].Tag, tab.TabPages[i].Text );
					}
				} else if( ctrl is MenuStrip ) {
					// MenuStrip derives from ToolStrip, so this test must come before the
					// ToolStrip branch. Otherwise menus would take the button path, and their
					// items and drop-downs would not be translated.
					MenuStrip menu = ( MenuStrip )ctrl;
					foreach( ToolStripMenuItem item in menu.Items ) {
						item.Text = GetTextFromTag( item.Tag, item.Text );
						// Every level below the top items is handled by InitControlMenu's
						// recursion.
						InitControlMenu( item.DropDownItems );
					}
				} else if( ctrl is ToolStrip ) {
					ToolStrip toolbar = ( ToolStrip )ctrl;
					for( int i = 0; i < toolbar.Items.Count; i++ ) {
						if( toolbar.Items[i] is ToolStripButton ) {
							// Text-only buttons also take their caption from the Tag, falling back
							// to the tooltip text when the Tag is empty. Every button's tooltip is
							// then set from the same Tag.
							if( toolbar.Items[i].DisplayStyle == ToolStripItemDisplayStyle.Text ) {
								toolbar.Items[i].Text = GetTextFromTag( toolbar.Items[i].Tag, toolbar.Items[i].ToolTipText );
							}
							toolbar.Items[i].ToolTipText = GetTextFromTag( toolbar.Items[i].Tag, toolbar.Items[i].ToolTipText );
						}
					}
				} else if( ctrl is ListView ) {
					ListView list = ( ListView )ctrl;
					// Each column header carries its own Tag; the ListView's own Text is not
					// changed.
					foreach( ColumnHeader col in list.Columns ) {
						col.Text = GetTextFromTag( col.Tag, col.Text );
					}
				} else {
					// Any other control type gets its Text from its own Tag, and a control without
					// a Tag keeps its current Text.
					ctrl.Text = GetTextFromTag( ctrl.Tag, ctrl.Text );
				}
			}
		}

		/// <summary>
		/// 小メニューの表示を更新する
		/// </summary>
		/// <param name="p_Collection">メニューコレクション</param>
		public static void InitControlMenu( ToolStripItemCollection p_Collection )
		{
			for( int i = 0; i < p_Collection.Count; i++ ) {
				if( p_Collection[i] is ToolStripMenuItem ) {
					ToolStripMenuItem subItem = ( ToolStripMenuItem )p_Collection[i];
					// Deeper submenus are translated first, then this item itself.
					if( subItem.DropDownItems.Count > 0 ) {
						InitControlMenu( subItem.DropDownItems );
					}
					if( subItem != null ) {
						subItem.Text = GetTextFromTag( subItem.Tag, subItem.Text );
					}
				}
			}
		}

		/// <summary> Tagからリソースを選択する </summary>
		/// <param name="p_Tag">Controlの持つTag</param>
		/// <param name="strDefault">Defaultの文字列</param>
		/// <returns></returns>
		public static string GetTextFromTag( object p_Tag, string strDefault )
		{
			int nResNo = 0;
			string strRet = strDefault;
			// A null or empty Tag keeps strDefault. A non-numeric Tag still triggers a lookup,
			// because TryParse leaves nResNo at 0 and the text then comes from resource 0 plus
			// LangResBase.
			if( ( p_Tag != null ) && ( p_Tag.ToString() != "" ) ) {
				int.TryParse( p_Tag.ToString(), out nResNo );
				strRet = GetResourceStr( nResNo );
			}
			return strRet;
		}
		/// <summary>
		/// メッセージボックス表示
		/// </summary>
		/// <param name="p_nMsgNo">メッセージ番号</param>
		/// <returns>戻り値</returns>
		public static DialogResult DispMessage( int p_nMsgNo )
		{
			// Shows an OK-only box titled with Application.ProductName. Result is never assigned,
			// so callers always get DialogResult.None; the overload with buttons returns the
			// user's choice.
			DialogResult Result = DialogResult.None;
			// メッセージ本体の取得
			string strMessageText = "";
			strMessageText = GetResourceStr( p_nMsgNo );
			MessageBox.Show( strMessageText, Application.ProductName );

			return Result;
		}

		/// <summary>
		/// メッセージボックス表示（ボタン付き）
		/// </summary>
		/// <param name="p_nMsgNo">メッセージ番号</param>
		/// <param name="p_Button">Button情報</param>
		/// <returns>戻り値</returns>
		public static DialogResult DispMessage( int p_nMsgNo, MessageBoxButtons p_Button )
		{
			DialogResult Result = DialogResult.None;   // 表示する
			string strMessageText = "";
			// メッセージ本体の取得
			strMessageText = GetResourceStr( p_nMsgNo );
			// Returns the button the user pressed, such as DialogResult.Yes for
			// MessageBoxButtons.YesNo.
			Result = MessageBox.Show( strMessageText, Application.ProductName, p_Button );

			return Result;
		}

		/// <summary>
		/// mm → パルス
		/// </summary>
		/// <param name="p_DeviceData">デバイスデータ</param>
		/// <param name="p_dMm">【mm)</param>
		/// <returns>パルス数</returns>
		public static long GetMmToPulse( DeviceData p_DeviceData, double p_dMm )
		{
			long nPulse = 0;
			try {
				// Pulses are mm / lead * PPR, rounded half away from zero. With lead 10 and PPR
				// 800, 12.34 mm gives 987.2 and so 987, while 0.00625 mm gives exactly 0.5 and so
				// 1. A zero lead or PPR gives 0, and so does any exception.
				if( ( p_DeviceData.nDevPPR != 0 ) && ( p_DeviceData.nDevLead != 0 ) ) {
					nPulse = ( int )Math.Round( ( p_dMm / ( double )p_DeviceData.nDevLead * p_DeviceData.nDevPPR ), MidpointRounding.AwayFromZero );
				}
			} catch {
				nPulse = 0;
			}
			return nPulse;
		}

		/// <summary>パルス　→　mm</summary>
		/// <param name="p_DeviceData">デバイスデータ</param>
		/// <param name="p_nPulse">パルス数</param>
		/// <returns>【mm)</returns>
		public static double GetPulseToMm( DeviceData p_DeviceData, long p_nPulse )
		{
			double dMm = 0;
			try {
				if( ( p_DeviceData.nDevPPR != 0 ) && ( p_DeviceData.nDevLead != 0 ) ) {
					// The reverse of GetMmToPulse, without rounding: with lead 10 and PPR 800, 987
					// pulses give 987 / 800 * 10 = 12.3375 mm. A zero lead or PPR gives 0.
					dMm = ( double )p_nPulse / p_DeviceData.nDevPPR * p_DeviceData.nDevLead;
				}
			} catch {
				dMm = 0;
			}
			return dMm;
		}

		/// <summary>
		/// 座標値の算出
		/// </summary>
		/// <param name="p_nLead">リード[mm]
		/// ※ダブルリードの場合、リードの倍数を入れる</param>
		/// <param name="p_nPPR">PPR</param>
		/// <param name="p_dMm">【mm)</param>
		/// <returns></returns>
		public static double GetMmToUseMm( int p_nLead, int p_nPPR, double p_dMm )
		{
			double dWork = 0;
			long nLPulse = 0;
			try {
				// Snaps p_dMm to a whole pulse count, then returns that count times the mm per
				// pulse. With lead 10 and PPR 800 (0.0125 mm per pulse), 12.344375 mm is 987.55
				// pulses. Method 1 rounds that to 988 and returns 12.35. Any other nCalcMethod
				// first subtracts 0.1, giving 987.45, so 987 and 12.3375.
				if( g_SystemInfo.nCalcMethod == 1 ) {
					nLPulse = ( int )Math.Round( p_dMm / ( ( double )p_nLead / p_nPPR ), MidpointRounding.AwayFromZero );
				} else {
                    // 0.1パルス分差し引いてから丸める
					nLPulse = ( int )Math.Round( p_dMm / ( ( double )p_nLead / p_nPPR ) - 0.1, MidpointRounding.AwayFromZero );
				}
				dWork = ( ( double )p_nLead / p_nPPR ) * nLPulse;
			} catch {
				dWork = 0;
			}
			return dWork;
		}

		/// <summary>
		/// 最後の文字削除
		/// </summary>
		/// <param name="p_strData">削除したい文字列</param>
		/// <returns>最後の文字を削除した文字列</returns>
		public static string DeleteLastChar( string p_strData )
		{
			string strData = "";
			// An empty string is returned as it is instead of throwing; "3-5,2-7," becomes
			// "3-5,2-7".
			if( p_strData.Length > 0 ) {
				strData = p_strData.Substring( 0, p_strData.Length - 1 );
			}
			return strData;
		}

		/// <summary>
		/// Arrayの挿入
		/// </summary>
		/// <param name="p_Object">Array</param>
		/// <param name="p_InsertData">挿入データ</param>
		/// <param name="p_nIdx">挿入位置</param>
		public static void Insert( Object[] p_Object, Object p_InsertData, int p_nIdx )
		{
			// Insertion keeps the array length: entries from p_nIdx move one place right and the
			// last entry falls off. Example: [A,B,C,D] with X inserted at 1 becomes [A,X,B,C]. An
			// index at or past the end leaves the array unchanged.
			if( p_Object.Length <= p_nIdx ) return;
			for( int i = p_Object.Length - 1; p_nIdx < i; i-- ) {
				p_Object[i] = p_Object[i - 1];
			}
			p_Object[p_nIdx] = p_InsertData;
		}

		/// <summary>
		/// Arrayの削除
		/// </summary>
		/// <param name="p_Object">Array</param>
		/// <param name="p_InitData">初期化データ</param>
		/// <param name="p_nIdx">削除位置</param>
		public static void RemoveAt( Object[] p_Object, Object p_InitData, int p_nIdx )
		{
			// Removal keeps the array length: entries after p_nIdx move one place left, and
			// p_InitData fills the freed last slot. Example: removing index 1 from [A,B,C,D] with
			// Z gives [A,C,D,Z]. An index at or past the end leaves the array unchanged.
			if( p_Object.Length <= p_nIdx ) return;
			for( int i = p_nIdx; ( i + 1 ) < p_Object.Length; i++ ) {
				p_Object[i] = p_Object[i + 1];
			}
			p_Object[p_Object.Length - 1] = p_InitData;
		}
		#endregion
	}
}
