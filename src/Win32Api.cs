using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SELNEFEN {
	//***********************************************************************************
	// クラス概要      ： Win32API
	//***********************************************************************************
	class Win32Api	{
		/// <summary>
		/// iniファイルから文字列読込 32bit対応
		/// </summary>
		[DllImport("KERNEL32.DLL")]
		public static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);
		
		/// <summary>
		/// iniファイルから整数読込 32bit対応
		/// </summary>
		[DllImport("KERNEL32.DLL")]
		public static extern int GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);
		
		/// <summary>
		/// iniファイルに文字列書込 32bit対応
		/// </summary>
		[DllImport("KERNEL32.DLL")]
		public static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

		/// <summary>
		/// WindowsヘルプのAPI
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool WinHelp(
			IntPtr hWndMain,
			string lpszHelp,
			int uCommand,
			IntPtr dwData);

		/// <summary>
		/// ウィンドウの表示状態を設定します。
		/// </summary>
		/// <param name="hWnd">ウィンドウのハンドル。</param>
		/// <param name="nCmdShow">ウィンドウの表示方法。</param>
		[DllImport("USER32.DLL", CharSet = CharSet.Auto)]
		public static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

		/// <summary>
		/// 指定されたウィンドウをフォアグラウンドウィンドウとして設定し、
		/// キーボード入力のフォーカスを割り当てます。
		/// </summary>
		/// <param name="hWnd">ウィンドウのハンドル。</param>
		/// <returns>
		/// ウィンドウがフォアグラウンドウィンドウになった場合は true が返ります。
		/// それ以外の場合は false が返ります。
		/// </returns>
		[DllImport("USER32.DLL", CharSet = CharSet.Auto)]
		public static extern bool SetForegroundWindow(IntPtr hWnd);
	}
}
