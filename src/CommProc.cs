using System;
using System.Diagnostics;         // runtime
using System.IO.Ports;            // serialport
using System.Windows.Forms;       // Application.DoEvents();
using System.Text;                // Encoding
using System.Threading;

namespace SELNEFEN {
	/// <summary>
	/// Wraps one SerialPort. It runs command/reply exchanges that check each reply for an error
	/// marker, and a background handler collects other incoming text into ErrData.
	/// </summary>
	public class CommProc	{
		public enum ProcStep { E_INIT,E_SEND,E_STOPWATCH,E_RECIVE,E_COMPLETE,E_ERROR }
		/// <summary>
		/// 30000 ms = 30 s, how long a send waits for the previous exchange to release the port.
		/// </summary>
		private const int REPLY_WAIT_TIMEOUT = 30000;	//送信可能待ち時間(ms)
		private SerialPort m_Comm;
		private int m_nStep = 0;			//処理ステップ
		private int m_nErrNo;				//エラー番号		　
		private string m_strErrData = "";			//エラーデータ格納
		private string m_strErrTmpData = "";			//エラーデータ一時格納用
		private FrmMain m_pParent = null;			//親フォーム
		///<summary>データ受信、送信を制御するスレッド制御オブジェクト
		///</summary>
		private ManualResetEvent m_evEnableSend = new ManualResetEvent(true);
		//********************************************************************
		//  機能　　　： フォームプロパティ
		//  引数　　　： なし
		//  復帰値    ： なし
		//  機能説明  ： 親フォームもらう
		//********************************************************************
		public FrmMain frmMain
        {
            get
            {
				return m_pParent; 
			}
			set
            {
				m_pParent = value;
			}
        }
		//********************************************************************
		//  機能　　　： ポート番号プロパティ
		//  引数　　　： なし
		//  復帰値    ： なし
		//********************************************************************
		public int PortNo
        {
			set
            {
				// A value of 3 gives "COM3".
				m_Comm.PortName = "COM" + value;
			}
        }
		public string PortName
        {
			get{
				return m_Comm.PortName;
			}
        }
		//********************************************************************
		//  機能　　　： タイムアウト時間プロパティ
		//  引数　　　： なし
		//  復帰値    ： なし
		//********************************************************************
		public int Timeout
        {
			set
            {
				// Used both by ReadLine in StartSend and by the polling loop in
				// StartSendAndDoEvent.
				m_Comm.ReadTimeout = value;
			}
        }
		//********************************************************************
		//  機能　　　： 処理ステップ参照プロパティ
		//  引数　　　： なし
		//  復帰値    ： なし
		//********************************************************************
		public int Step
        {
			get
            {
				return m_nStep;
            }
			set
            {
				m_nStep = value;
			}
        }
		//********************************************************************
		//  機能　　　： エラーデータプロパティ
		//  引数　　　： なし
		//  復帰値    ： なし
		//********************************************************************
		public string ErrData
		{
			get
			{
				return m_strErrData;
			}
			set
			{
				m_strErrData = value;
			}
		}
		//********************************************************************
		//  機能　　　： エラー番号プロパティ
		//  引数　　　： なし
		//  復帰値    ： なし
		//********************************************************************
		public int ErrNo
		{
			get
			{
				return m_nErrNo;
			}
			set
			{
				m_nErrNo = value;
			}
		}
        //********************************************************************
        //  機能　　　： ポートオープン状態
        //  引数　　　： なし
        //  復帰値    ： なし
        //********************************************************************
        public bool IsOpen
        {
            get
            {
                if (m_Comm != null)
                {
                    return m_Comm.IsOpen;
                }
                return false;
            }
        }
        //********************************************************************
        //  機能　　　： コンストラクタ
        //  引数　　　： なし
        //  復帰値    ： なし
        //  機能説明  ： 本クラスのインスタンスを構築する
        //********************************************************************
        public CommProc()
		{
			Debug.WriteLine("CommProc()");
			m_Comm = new SerialPort();
		}
		//********************************************************************
		//  機能　　　： デストラクタ
		//  引数　　　： なし
		//  復帰値    ： なし
		//  機能説明  ： 本クラスのインスタンスを破棄する
		//********************************************************************
		~CommProc()
		{
			PortClose();
		}
		//********************************************************************
		//  機能　　　： シリアル通信初期化
		//  引数　　　： string p_strPort         ポート名
		//             int p_nBaudRate         bps指定
		//             Parity p_Parity         パリティービット
		//             int p_nDataBits         データ長
		//             StopBits p_StopBits     ストップビット
		//  復帰値    ： なし
		//********************************************************************
		public void Init(string p_strPort,int p_nBaudRate,Parity p_Parity,int p_nDataBits,StopBits p_StopBits, string p_strTerminal,int p_nReceiveTimeout,int p_nReadBuffSize)
		{
			Debug.WriteLine("Init()");
			// SerialPort refuses a ReadBufferSize change while open, so the port is closed before
			// the settings are applied.
			PortClose();
			m_Comm.PortName		= p_strPort;
			m_Comm.BaudRate		= p_nBaudRate;
			m_Comm.Parity		= p_Parity;
			m_Comm.DataBits		= p_nDataBits;
			m_Comm.StopBits		= p_StopBits;
			// ReadLine stops at this terminator and strips it. The send methods then append "\r\n"
			// themselves, so the expected reply length counts those two characters.
			m_Comm.NewLine		= p_strTerminal;
			m_Comm.ReadTimeout	= p_nReceiveTimeout;		//読込：Timeout(ms)
			m_Comm.ReadBufferSize = p_nReadBuffSize;
			m_Comm.DataReceived += new SerialDataReceivedEventHandler(DataReceive);
		}
		//********************************************************************
		//  機能　　　：　ポートのオープン
		//  引数　　　： なし
		//  復帰値    ： bool
		//  機能説明  ： シリアル通信設定で指定したポートを開く
		//********************************************************************
		public bool PortOpen()
		{
			bool bRet = true;

			// Opening a port that is already open throws, so an open port is closed first.
			PortClose();
			try
			{
				m_Comm.Open();
			}
			catch
			{
				Common.DispMessage(109);
				bRet = false;
			}
			return bRet;
		}
		//********************************************************************
		//  機能　　　：　ポートのクローズ
		//  引数　　　： なし
		//  復帰値    ： なし
		//  機能説明  ： シリアル通信で開いているポートを閉じる
		//********************************************************************
		public void PortClose()
		{
			if(m_Comm.IsOpen)
			{
				m_Comm.Close();
			}
		}
		//********************************************************************
		//  機能　　　：　送受信
		//  引数　　　： string	p_strSend       送信データ格納変数
		//             int	    p_nReceiveNum    受信データ最大長
		//             out string p_strReceive     受信データ格納変数
		//  復帰値    ： bool
		//  機能説明  ： データの送信を行い、受信を行う
		//********************************************************************
		public bool StartSend(string p_strSend,int p_nReceiveNum,out string p_strReceive)
		{
			bool bRet = true;

			p_strReceive = "";
			//シリアル通信が有効であれば
			if(m_Comm.IsOpen)
			{
				//送信データが可であれば
				if(m_evEnableSend.WaitOne(REPLY_WAIT_TIMEOUT,false))
				{
					// Reset holds off DataReceive and other senders while the reply is read, so the
					// reply bytes stay in the buffer for ReadLine.
					m_evEnableSend.Reset();
					// ErrNo is cleared for each exchange, so it reflects only the latest call.
					ErrNo = 0;
					try
					{
						m_Comm.Write(p_strSend);
						// Blocks until the terminator arrives or ReadTimeout passes. A timeout
						// throws and ends as ErrNo -2.
						p_strReceive = m_Comm.ReadLine() + "\r\n";		//受信バッファが空の場合に待つ
						
						System.Threading.Thread.Sleep(1);
						//受信には\r\nが必要なので足して受信結果を確認
						if(p_strReceive.IndexOf("0%%000") == -1)
						{
							if(p_strReceive.IndexOf("0%%") > -1)
							{
								// Any other "0%%" marks a device error. The text from its last
								// occurrence is returned with ErrNo -3.
								p_strReceive = p_strReceive.Substring(p_strReceive.LastIndexOf("0%%"));
								bRet = false;
								ErrNo = -3;
							}
							else if(p_strReceive.Substring(0,3).CompareTo(p_strSend.Substring(0,3)) != 0)
							{
								// Reached when the first three characters of the reply differ from
								// those of the command. A command shorter than three characters,
								// or an empty line (length 2 after the append), throws here
								// instead and ends as ErrNo -2.
								bRet = false;
								ErrNo = -3;
								p_strReceive = "0%%011";
							}
							else if(p_strReceive.Length != p_nReceiveNum)
							{
								// The expected length includes the appended "\r\n", so an
								// 8-character reply gives 10.
								bRet = false;
								ErrNo = -3;
								p_strReceive = "0%%011";
							}
						}
					}
					catch
					{
						bRet = false;
						ErrNo = -2;
					}
					// Runs after success and after the catch, so every path that reset the event
					// sets it again.
					m_evEnableSend.Set();
				}
				else
				{
					bRet = false;
					ErrNo = -2;
				}
			}
			else
			{
				// ErrNo -1 means the port is not open, and nothing is written.
				bRet = false;
				ErrNo = -1;
			}
			return bRet;
		}
		//********************************************************************
		//  機能　　　：　送受信
		//  引数　　　： string	p_strSend       送信データ格納変数
		//             int	    p_nReceiveNum    受信データ最大長
		//             out string p_strReceive     受信データ格納変数
		//  復帰値    ： bool
		//  機能説明  ： データの送信を行い、受信を行う
		//             DoEventsを使用
		//********************************************************************
		public bool StartSendAndDoEvent(string p_strSend, int p_nReceiveNum, out string p_strReceive)
		{
			bool bRet = true;

			p_strReceive = "";
			//シリアル通信が有効であれば
			if(m_Comm.IsOpen)
			{
				//送信データが可であれば
				if (m_evEnableSend.WaitOne(REPLY_WAIT_TIMEOUT, false))
				{
					m_evEnableSend.Reset();
					ErrNo = 0;
					try
					{
						m_Comm.Write(p_strSend);
						Stopwatch sw = new Stopwatch();
						sw.Start();
						// Waits until p_nReceiveNum - 2 bytes are buffered, for example 8 when 10
						// are expected. DoEvents keeps the UI responsive, and Sleep(1) keeps the
						// loop from spinning.
						while (m_Comm.BytesToRead < (p_nReceiveNum - 2) && (sw.Elapsed.TotalMilliseconds < m_Comm.ReadTimeout))
						{
							Application.DoEvents();
							System.Threading.Thread.Sleep(1);
						}
						// On timeout nothing is read and the reply stays empty, so for any nonzero
						// expected length the length check below reports ErrNo -3.
						if (sw.Elapsed.TotalMilliseconds < m_Comm.ReadTimeout)
						{
							p_strReceive = m_Comm.ReadLine() + "\r\n";		//受信バッファが空の場合に待つ
						}
						System.Threading.Thread.Sleep(1);
						//受信には\r\nが必要なので足して受信結果を確認
						if(p_strReceive.IndexOf("0%%000") == -1)
						{
							if(p_strReceive.IndexOf("0%%") > -1)
							{
								p_strReceive = p_strReceive.Substring(p_strReceive.LastIndexOf("0%%"));
								bRet = false;
								ErrNo = -3;
							}
							else if (p_strReceive.Length != p_nReceiveNum)
							{
								bRet = false;
								ErrNo = -3;
								p_strReceive = "0%%000";
							}
							else if(p_strReceive.Substring(0,3).CompareTo(p_strSend.Substring(0,3)) != 0)
							{
								bRet = false;
								ErrNo = -3;
								p_strReceive = "0%%000";
							}
						}
					}
					catch
					{
						bRet = false;
						ErrNo = -2;
					}
					m_evEnableSend.Set();
				}
				else
				{
					bRet = false;
					ErrNo = -2;
				}
			}
			else
			{
				bRet = false;
				ErrNo = -1;
			}
			return bRet;
		}
		//********************************************************************
		//  機能　　　：　データ受信スレッド
		//  引数　　　： object sender							送信オブジェクト
		//             System.IO.SerialDataReceivedEventArgs e	イベント引数
		//  復帰値    ： なし
		//  機能説明  ： データを受信するたびに、受信用の別スレッドから呼ばれる
		//********************************************************************
		private void DataReceive(object sender, SerialDataReceivedEventArgs e)
		{
			// The zero-timeout wait only tests the event. While an exchange holds it, incoming
			// bytes are left for that exchange's read.
			if(m_evEnableSend.WaitOne(0,false))
			{
				SerialPort	p_comm				= (SerialPort)sender;
				byte[]		byteBuffer			= new byte[1024];				//バッファ
				int			nBuffLength;//受信バッファの中のバイト数を取得する
				if (p_comm.BytesToRead > 0)
                {
					// Reads at most 1024 bytes per event, and anything beyond stays in the port
					// buffer.
					nBuffLength = p_comm.Read(byteBuffer,0,1024);
					m_strErrTmpData += Encoding.GetEncoding("Shift_JIS").GetString(byteBuffer,0,nBuffLength);
					// Text accumulates across events until "\r\n" is seen. Only then is it
					// published to ErrData, starting at its last "0%%" when one is present.
					if (m_strErrTmpData.IndexOf("\r\n") > -1)
					{
						if(m_strErrTmpData.IndexOf("0%%") > -1)
						{
							m_strErrTmpData = m_strErrTmpData.Substring(m_strErrTmpData.LastIndexOf("0%%"));
						}
						m_strErrData = m_strErrTmpData;
						m_strErrTmpData = "";
					}
				}
			}
		}
		//********************************************************************
		//  機能　　　：　受信変数の初期化
		//  引数　　　： なし
		//  復帰値    ： なし
		//  機能説明  ： 変数の初期化を行う
		//********************************************************************
		public void BufferClear()
		{
			Debug.WriteLine("CommProc::BufferClear()");
			// Clears only the port's input buffer. Partial text held in m_strErrTmpData is kept.
			m_Comm.DiscardInBuffer();
		}
	}
}
