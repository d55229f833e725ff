/*
 * Serial command layer of the main form: it reads axis positions, digital inputs and outputs, flag
 * values and variable values, and it writes outputs and starts jog, position-number and
 * point-to-point moves. Each method follows one pattern. It locks the shared Common.g_Comm object
 * and opens the port if IsOpen is false. It then builds an ASCII command made of "0", a two-letter
 * code, parameters and CR LF, and passes it to StartSend up to D_CMD_SEND_RPTCNT times, with
 * BufferClear before each attempt. On success the reply is parsed as hexadecimal at fixed
 * character offsets, and ClearErrContents runs after the lock is released; on failure ErrNo
 * decides between showing the reply and closing the port. Each method returns true only when a
 * send succeeded.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace SELNEFEN
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Reads the position of one axis into p_nPulse and returns true when the exchange
        /// succeeded; p_nPulse is 0 after every false return and whenever the reply field does not
        /// parse.
        /// </summary>
        public bool ReadCurrentPos(int p_nAxisIdx, out long p_nPulse)
        {
            bool _funcRslt = false;
            // Assigned before any early return because an out parameter must be set on every path,
            // so a caller sees 0 when the port cannot be opened.
            p_nPulse = 0;
            // Holds the shared port object for the whole open, send and parse sequence, so another
            // thread locking Common.g_Comm cannot slip its own command between this command and
            // its reply; returning from inside the block releases the lock.
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    // If PortOpen fails the method returns false without showing a message and
                    // without touching the status label.
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                // Selects the axis as a single bit written as unpadded hex: index 0 gives mask 1
                // and command 0RC1, index 2 gives 4 and 0RC4, index 5 gives 0x20 and 0RC20.
                int _nAxis = (1 << p_nAxisIdx);
                string _rcvData = "";
                string _sndData = "0RC" + _nAxis.ToString("X") + "\r\n";
                // The timeout is reassigned on every call, so the exchange runs with
                // D_COMM_RTY_TIME_OUT whatever an earlier user of the shared port set.
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                // Stops at the first successful StartSend or after D_CMD_SEND_RPTCNT attempts; if
                // that constant is zero or less no attempt is made and the failure branch runs
                // with whatever ErrNo already holds.
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    // BufferClear runs before every attempt, retries included, so each StartSend
                    // begins from a cleared buffer.
                    Common.g_Comm.BufferClear();
                    // 11 is the count passed for one axis, the same as 6 + 1 * 5 used by the
                    // multi-axis overloads.
                    _commRslt = Common.g_Comm.StartSend(_sndData, 11, out _rcvData);
                }
                if (!_commRslt)
                {
                    // ErrNo -3 is the one failure that leaves the port open: the received text
                    // goes to DispErrContents and the status label shows resource string 415.
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        // Any other failure reports the comm error and closes the port; the IsOpen
                        // check at the top of the next call then calls PortOpen again.
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                    // The position is five hex characters starting at offset 4, so a field of
                    // 003E8 gives 1000; the reply needs at least 9 characters for Substring, and
                    // an unparseable field leaves p_nPulse at 0 because TryParse writes 0 on
                    // failure.
                    long.TryParse(_rcvData.Substring(4, 5), NumberStyles.HexNumber, null, out p_nPulse);
                    // Readings above D_MAX_PULSE are reported as 0; a reading equal to D_MAX_PULSE
                    // is kept.
                    if (p_nPulse > Common.D_MAX_PULSE)
                    {
                        p_nPulse = 0;
                    }
                }
            }
            // Runs outside the lock and only after a successful exchange, so the form's error
            // display is reset without holding the port.
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Reads the first p_nAxisNum axes with one command and stores each value into p_nPulse by
        /// axis index; entries that receive no value, and the whole array on failure, keep their
        /// previous contents.
        /// </summary>
        public bool ReadCurrentPos(int p_nAxisNum, long[] p_nPulse)
        {
            bool _funcRslt = false;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                int _nAxis = 0;
                // Sets the low p_nAxisNum bits: 3 axes give 7 and command 0RC7, 4 axes give F, and
                // 0 axes give 0RC0 with nothing parsed afterwards.
                for (int i = 0; i < p_nAxisNum; i++)
                    _nAxis |= (1 << i);
                string _rcvData = "";
                string _sndData = "0RC" + _nAxis.ToString("X") + "\r\n";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    // The count grows by 5 per axis, the same width as each position field parsed
                    // below: 3 axes give 6 + 15 = 21.
                    _commRslt = Common.g_Comm.StartSend(_sndData, 6 + p_nAxisNum * 5, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                    for (int _axisIdx = 0; _axisIdx < p_nAxisNum; _axisIdx++)
                    {
                        long _nPulse = 0;
                        // Axis k occupies characters 4 + k*5 through 8 + k*5, so with 3 axes the
                        // fields start at 4, 9 and 14; a field that fails to parse counts as 0.
                        long.TryParse(_rcvData.Substring(4 + _axisIdx * 5, 5), NumberStyles.HexNumber, null, out _nPulse);
                        // Axes beyond the array length are still parsed but their values are
                        // dropped, so a short array is never indexed past its end.
                        if (_axisIdx < p_nPulse.Length)
                        {
                            // Only readings below D_MAX_PULSE are stored as read; a reading equal
                            // to or above it is stored as 0.
                            if (_nPulse < Common.D_MAX_PULSE)
                            {
                                p_nPulse[_axisIdx] = _nPulse;
                            }
                            else
                            {
                                p_nPulse[_axisIdx] = 0;
                            }
                        }
                    }
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Same command, retry, error handling and field layout as the array overload of
        /// ReadCurrentPos; the two bodies are identical, so a change to the reply layout has to be
        /// made in both.
        /// </summary>
        public bool ReadCurrentPosRpt(int p_nAxisNum, long[] p_nPulse)
        {
            bool _funcRslt = false;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                int _nAxis = 0;
                for (int i = 0; i < p_nAxisNum; i++)
                    _nAxis |= (1 << i);
                string _rcvData = "";
                string _sndData = "0RC" + _nAxis.ToString("X") + "\r\n";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    // Count 6 + p_nAxisNum * 5, as in the array overload of ReadCurrentPos.
                    _commRslt = Common.g_Comm.StartSend(_sndData, 6 + p_nAxisNum * 5, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                    for (int _axisIdx = 0; _axisIdx < p_nAxisNum; _axisIdx++)
                    {
                        long _nPulse = 0;
                        // Same layout: axis k starts at 4 + k*5 and spans five hex characters.
                        long.TryParse(_rcvData.Substring(4 + _axisIdx * 5, 5), NumberStyles.HexNumber, null, out _nPulse);
                        if (_axisIdx < p_nPulse.Length)
                        {
                            if (_nPulse < Common.D_MAX_PULSE)
                            {
                                p_nPulse[_axisIdx] = _nPulse;
                            }
                            else
                            {
                                p_nPulse[_axisIdx] = 0;
                            }
                        }
                    }
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Fills all 36 entries of p_bInputData from the 0RY reply, four entries per hex character;
        /// the array is written only when the exchange succeeds.
        /// </summary>
        public bool ReadInputData(bool[] p_bInputData)
        {
            bool _funcRslt = false;
            // Any length other than exactly 36 returns false before the lock is taken or the port
            // is touched, so no message or status change appears.
            if (p_bInputData.Length != 36)
                return _funcRslt;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                string _rcvData = "";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    // 0RY takes no parameters; 14 is the count passed with it.
                    _commRslt = Common.g_Comm.StartSend("0RY\r\n", 14, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                    // Nine hex characters starting at offset 3 give 9 * 4 = 36 inputs.
                    for (int i = 0; i < 9; i++)
                    {
                        byte _nData = 0;
                        // A character that does not parse as hex yields 0 and turns its four
                        // inputs off.
                        byte.TryParse(_rcvData.Substring(3 + i, 1), NumberStyles.HexNumber, null, out _nData);
                        // Unpacks highest bit first: j counts up while k counts down from 3, so A
                        // (binary 1010) at i = 2 sets entries 8 and 10 true and entries 9 and 11
                        // false.
                        for (int j = 0, k = 3; k >= 0; k--, j++)
                        {
                            p_bInputData[i * 4 + j] = ((_nData & (1 << k)) > 0 ? true : false);
                        }
                    }
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Identical to ReadInputData, including the 36-entry requirement, the 0RY command and the
        /// bit order.
        /// </summary>
        public bool ReadInputDataRpt(bool[] p_bInputData)
        {
            bool _funcRslt = false;
            if (p_bInputData.Length != 36)
                return _funcRslt;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                string _rcvData = "";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    _commRslt = Common.g_Comm.StartSend("0RY\r\n", 14, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                    // Character i at offset 3 + i fills entries i*4 to i*4+3, highest bit first.
                    for (int i = 0; i < 9; i++)
                    {
                        byte _nData = 0;
                        byte.TryParse(_rcvData.Substring(3 + i, 1), NumberStyles.HexNumber, null, out _nData);
                        for (int j = 0, k = 3; k >= 0; k--, j++)
                        {
                            p_bInputData[i * 4 + j] = ((_nData & (1 << k)) > 0 ? true : false);
                        }
                    }
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Reads 28 output states from the 0RB reply: seven hex characters from offset 3, unpacked
        /// highest bit first as in ReadInputData.
        /// </summary>
        public bool ReadOutputData(bool[] p_bOutputData)
        {
            bool _funcRslt = false;
            // Any array that is not exactly 28 long is rejected with no message and without
            // touching the port.
            if (p_bOutputData.Length != 28)
                return _funcRslt;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                string _rcvData = "";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    // 12 is the count passed for 0RB.
                    _commRslt = Common.g_Comm.StartSend("0RB\r\n", 12, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                    // Seven characters of four bits each give the 28 entries.
                    for (int i = 0; i < 7; i++)
                    {
                        byte _nData = 0;
                        byte.TryParse(_rcvData.Substring(3 + i, 1), NumberStyles.HexNumber, null, out _nData);
                        for (int j = 0, k = 3; k >= 0; k--, j++)
                        {
                            p_bOutputData[i * 4 + j] = ((_nData & (1 << k)) > 0 ? true : false);
                        }
                    }
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Same as ReadOutputData; the bodies match line for line.
        /// </summary>
        public bool ReadOutputDataRpt(bool[] p_bOutputData)
        {
            bool _funcRslt = false;
            if (p_bOutputData.Length != 28)
                return _funcRslt;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                string _rcvData = "";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    _commRslt = Common.g_Comm.StartSend("0RB\r\n", 12, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                    // Same unpacking: character i at offset 3 + i fills entries i*4 to i*4+3.
                    for (int i = 0; i < 7; i++)
                    {
                        byte _nData = 0;
                        byte.TryParse(_rcvData.Substring(3 + i, 1), NumberStyles.HexNumber, null, out _nData);
                        for (int j = 0, k = 3; k >= 0; k--, j++)
                        {
                            p_bOutputData[i * 4 + j] = ((_nData & (1 << k)) > 0 ? true : false);
                        }
                    }
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Sends all 28 output states as 0WB followed by seven hex characters, packed as the
        /// inverse of the unpacking in ReadOutputData.
        /// </summary>
        public bool WriteOutputData(bool[] p_bOutputData)
        {
            bool _funcRslt = false;
            // Rejects any length other than 28 before building the command, so nothing is sent.
            if (p_bOutputData.Length != 28)
                return _funcRslt;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                string _rcvData = "";
                string _sndData = "0WB";
                for (int i = 0; i < 7; i++)
                {
                    byte _nData = 0;
                    for (int j = 0, k = 3; k >= 0; k--, j++)
                    {
                        if (p_bOutputData[i * 4 + j])
                        {
                            // Each group of four entries becomes one nibble with the first entry
                            // as bit 3: true, false, false, true gives 9, and all 28 entries true
                            // give 0WBFFFFFFF.
                            _nData += (byte)(1 << k);
                        }
                    }
                    // A value of at most 15 formats to exactly one hex character, so the command
                    // is always 0WB, 7 characters and CR LF.
                    _sndData += _nData.ToString("X");
                }
                _sndData += "\r\n";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    // Only success or failure of the exchange matters; on success the reply text
                    // is not inspected.
                    _commRslt = Common.g_Comm.StartSend(_sndData, 5, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Same packing, command, count and error handling as WriteOutputData.
        /// </summary>
        public bool WriteOutputDataRpt(bool[] p_bOutputData)
        {
            bool _funcRslt = false;
            if (p_bOutputData.Length != 28)
                return _funcRslt;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                string _rcvData = "";
                string _sndData = "0WB";
                for (int i = 0; i < 7; i++)
                {
                    byte _nData = 0;
                    for (int j = 0, k = 3; k >= 0; k--, j++)
                    {
                        if (p_bOutputData[i * 4 + j])
                        {
                            // Entry i*4 + j sets bit 3 - j of nibble i.
                            _nData += (byte)(1 << k);
                        }
                    }
                    _sndData += _nData.ToString("X");
                }
                _sndData += "\r\n";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    _commRslt = Common.g_Comm.StartSend(_sndData, 5, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Reads one flag for program nPrgNo and item nItemNo into p_Data.nValue; if the exchange
        /// fails nValue keeps its previous value.
        /// </summary>
        public bool ReadFlgData(Common.FlgVariableData p_Data)
        {
            bool _funcRslt = false;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                string _rcvData = "";
                // Both numbers use at least two hex digits: program 5, item 18 gives 0FR0512;
                // values above 255 produce more digits and a longer command.
                string _sndData = "0FR" + p_Data.nPrgNo.ToString("X2") + p_Data.nItemNo.ToString("X2") + "\r\n";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    _commRslt = Common.g_Comm.StartSend(_sndData, 10, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                    // The flag is the single hex character at offset 7, so nValue ends between 0
                    // and 15, or 0 if that character does not parse.
                    long.TryParse(_rcvData.Substring(7, 1), NumberStyles.HexNumber, null, out p_Data.nValue);
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Same 0FR command, count 10 and single-character parse at offset 7 as ReadFlgData.
        /// </summary>
        public bool ReadFlgDataRpt(Common.FlgVariableData p_Data)
        {
            bool _funcRslt = false;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                string _rcvData = "";
                string _sndData = "0FR" + p_Data.nPrgNo.ToString("X2") + p_Data.nItemNo.ToString("X2") + "\r\n";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    _commRslt = Common.g_Comm.StartSend(_sndData, 10, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                    long.TryParse(_rcvData.Substring(7, 1), NumberStyles.HexNumber, null, out p_Data.nValue);
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Sends 0FL with the program number alone, passes 32 as the count and, on success, reads
        /// the single hex character at offset 7 of the reply into p_Data.nValue.
        /// </summary>
        public bool ReadFlgData(Common.FlgVariableData p_Data, bool b)
        {
            bool _funcRslt = false;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                string _rcvData = "";
                // Only nPrgNo is encoded, as at least two hex digits; nItemNo is not sent.
                string _sndData = "0FL" + p_Data.nPrgNo.ToString("X2") + "\r\n";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    _commRslt = Common.g_Comm.StartSend(_sndData, 32, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                    long.TryParse(_rcvData.Substring(7, 1), NumberStyles.HexNumber, null, out p_Data.nValue);
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Reads an eight-hex-digit variable for a program and item through 0HR into p_Data.nValue,
        /// which is left unchanged on failure.
        /// </summary>
        public bool ReadVariableData(Common.FlgVariableData p_Data)
        {
            bool _funcRslt = false;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                string _rcvData = "";
                // Same two-digit hex encoding as 0FR: program 1, item 10 gives 0HR010A.
                string _sndData = "0HR" + p_Data.nPrgNo.ToString("X2") + p_Data.nItemNo.ToString("X2") + "\r\n";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    _commRslt = Common.g_Comm.StartSend(_sndData, 17, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                    // Eight hex characters from offset 7 give a value from 0 to 4294967295
                    // (FFFFFFFF); parsing into a long keeps it non-negative, so no sign is
                    // applied.
                    long.TryParse(_rcvData.Substring(7, 8), NumberStyles.HexNumber, null, out p_Data.nValue);
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Same 0HR command, count 17 and eight-character parse at offset 7 as ReadVariableData.
        /// </summary>
        public bool ReadVariableDataRpt(Common.FlgVariableData p_Data)
        {
            bool _funcRslt = false;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                string _rcvData = "";
                string _sndData = "0HR" + p_Data.nPrgNo.ToString("X2") + p_Data.nItemNo.ToString("X2") + "\r\n";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    _commRslt = Common.g_Comm.StartSend(_sndData, 17, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                    long.TryParse(_rcvData.Substring(7, 8), NumberStyles.HexNumber, null, out p_Data.nValue);
                }
            }

            if (_funcRslt)
                this.ClearErrContents();

            return _funcRslt;
        }
        /// <summary>
        /// Reads a position variable through 0HP into p_Data.nValue; unlike 0HR, the item number is
        /// sent without padding.
        /// </summary>
        public bool ReadPosVariableData(Common.FlgVariableData p_Data)
        {
            bool _funcRslt = false;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                string _rcvData = "";
                // Item 10 gives one character (A) but item 16 gives two (10), so the command
                // length depends on the item: program 2, item 3 sends 0HP023.
                string _sndData = "0HP" + p_Data.nPrgNo.ToString("X2") + p_Data.nItemNo.ToString("X") + "\r\n";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    // 16 is the count passed for 0HP.
                    _commRslt = Common.g_Comm.StartSend(_sndData, 16, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                    // The value starts one character earlier than in the 0HR reply, at offset 6,
                    // and spans eight hex characters, so it ranges from 0 to FFFFFFFF.
                    long.TryParse(_rcvData.Substring(6, 8), NumberStyles.HexNumber, null, out p_Data.nValue);
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Same 0HP command, unpadded item number and parse at offset 6 as ReadPosVariableData.
        /// </summary>
        public bool ReadPosVariableDataRpt(Common.FlgVariableData p_Data)
        {
            bool _funcRslt = false;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                string _rcvData = "";
                string _sndData = "0HP" + p_Data.nPrgNo.ToString("X2") + p_Data.nItemNo.ToString("X") + "\r\n";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    _commRslt = Common.g_Comm.StartSend(_sndData, 16, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                    long.TryParse(_rcvData.Substring(6, 8), NumberStyles.HexNumber, null, out p_Data.nValue);
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Commands axis p_nAxis to go to position number p_nPosNo; a true result means only that
        /// the command exchange succeeded.
        /// </summary>
        public bool MoveToPosNo(int p_nAxis, int p_nPosNo)
        {
            bool _funcRslt = false;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                string _rcvData = "";
                // The position number is written as at least three hex digits and the axis as
                // unpadded hex: position 37 on axis 1 gives 0MP0251; positions above 4095 or axes
                // above 15 lengthen the command.
                string _sndData = "0MP" + p_nPosNo.ToString("X3") + p_nAxis.ToString("X") + "\r\n";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    _commRslt = Common.g_Comm.StartSend(_sndData, 5, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Starts a jog on one axis by sending 0JR with one direction character per axis followed
        /// by a velocity.
        /// </summary>
        public bool JogMove(Common.JogDir p_Dir, int p_nAxisIdx, int p_nVel)
        {
            bool _funcRslt = false;
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                string _command = "";
                // One character per axis from index 0 to D_MAX_AXIS_NUM - 1: the chosen axis gets
                // the decimal value of p_Dir and every other axis gets 0; an index outside that
                // range leaves every character 0.
                for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                {
                    if (i == p_nAxisIdx)
                    {
                        // A p_Dir value below 0 or above 9 produces more than one character and
                        // moves every later field.
                        _command += ((int)p_Dir).ToString();
                    }
                    else
                    {
                        _command += "0";
                    }
                }
                // The velocity is appended in decimal without padding: with D_MAX_AXIS_NUM equal
                // to 4, axis 1, direction value 2 and velocity 50, the command is 0JR020050.
                _command += p_nVel.ToString();
                string _rcvData = "";
                string _sndData = "0JR" + _command + "\r\n";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    _commRslt = Common.g_Comm.StartSend(_sndData, 5, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Sends a 0MV move in which only axis p_nAxisIdx carries a target pulse, with flag 1;
        /// every other axis field has flag 0 and zero pulses.
        /// </summary>
        public bool AbsMove(int p_nAxisIdx, long p_nPulse)
        {
            bool _funcRslt = false;
            string _command = "";
            string _axisCmd = "";
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                // 20 formatted as three hex digits is 014 and 3 as two hex digits is 03, so every
                // axis field begins with 01403.
                _command += 20.ToString("X3");
                _command += 3.ToString("X2");
                for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                {
                    if (i == p_nAxisIdx)
                    {
                        // Selected axis field: 01403, flag 1 and the pulse as at least five hex
                        // digits, so 1000 pulses gives 014031003E8; pulses above FFFFF widen the
                        // field and a negative value formats as sixteen hex digits, moving every
                        // later field.
                        _axisCmd += _command + "1" + p_nPulse.ToString("X5");
                    }
                    else
                    {
                        // Every other axis sends 01403000000, eleven characters.
                        _axisCmd += _command + "0" + 0.ToString("X5");
                    }
                }
                // A final 0 ends the field list, so when every pulse fits in five digits the body
                // is D_MAX_AXIS_NUM * 11 + 1 characters.
                _axisCmd += "0";
                string _rcvData = "";
                string _sndData = "0MV" + _axisCmd + "\r\n";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    // Count 5, the same as the other move and write commands.
                    _commRslt = Common.g_Comm.StartSend(_sndData, 5, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                }
            }
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
        /// <summary>
        /// Same 0MV layout as AbsMove, except that the selected axis flag is the decimal value of
        /// p_Kind; AbsMove is this call with a kind value of 1.
        /// </summary>
        public bool PtpMove(int p_nAxisIdx, Common.PosKind p_Kind, long p_nPulse)
        {
            bool _funcRslt = false;
            string _command = "";
            string _axisCmd = "";
   
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                        return _funcRslt;
                }
                _command += 20.ToString("X3");
                _command += 3.ToString("X2");
                for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                {
                    if (i == p_nAxisIdx)
                    {
                        // Kind value 2 with 500 pulses gives 014032001F4; a kind value outside 0
                        // to 9 adds characters and moves every later field.
                        _axisCmd += _command + ((int)p_Kind).ToString() + p_nPulse.ToString("X5");
                    }
                    else
                    {
                        _axisCmd += _command + "0" + 0.ToString("X5");
                    }
                }
                // The closing 0 matches AbsMove, so both methods send a body of the same shape.
                _axisCmd += "0";
                string _rcvData = "";
                string _sndData = "0MV" + _axisCmd + "\r\n";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool _commRslt = false;
                for (int _rptCnt = 0; !_commRslt && _rptCnt < Common.D_CMD_SEND_RPTCNT; _rptCnt++)
                {
                    Common.g_Comm.BufferClear();
                    _commRslt = Common.g_Comm.StartSend(_sndData, 5, out _rcvData);
                }
                if (!_commRslt)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        this.DispErrContents(_rcvData);
                        this.lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        this.DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    _funcRslt = true;
                }
            }
            // As everywhere in this file, ClearErrContents runs only after success and outside the
            // lock.
            if (_funcRslt)
                this.ClearErrContents();
            return _funcRslt;
        }
    }
}
