/*
 * Converts a controller program's operand, condition and result fields between display text and
 * packed numeric codes. It also validates programs, compares two programs, reads every program
 * from the connected controller for display, and draws print pages. Each converter pair mirrors
 * one set of band offsets, so a change to a band must be made in both directions. The CheckProgram
 * overloads nest: the whole-program check calls the per-command check. That check looks the
 * command up in Common.g_CommandList and calls the per-field check for each of its four fields.
 * The monitor menu handler fills a FrmPrgExec with one ProgramInfo per program and can be
 * cancelled through m_evConnectCancel. The print handler keeps its paging state in m_PrintInfo
 * across page callbacks.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SELNEFEN
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region ユーザ定義メソッド
        /// <summary>
        /// オペランド(Long型)からオペランド(String型)に変換
        /// </summary>
        /// <param name="p_nValue">オペランド値(Long型)</param>
        /// <param name="p_arrCondition">入力条件</param>
        /// <returns>オペランド値(String型)</returns>
        public string GetOperationStr(long p_nValue, ArrayList p_arrCondition)
        {
            // Decodes one packed operand code into its display text. Codes 0 to 4190208 are plain
            // numbers stored in thousandths. Codes above that fall into separate bands, one per
            // register family, and each is shown as a prefix plus a 1-based index. Any code below
            // 0, above 4190712 or in a gap between bands, such as 4190240, gives an empty string.
            // GetOperationLong performs the reverse mapping.
            string strRtn = "";
            bool bIsNull = false;

            // An empty pattern list is treated the same as one containing "NULL". Either way a
            // blank field is allowed, so a zero value can be shown as blank instead of "0".
            if (p_arrCondition.Count > 0)
            {
                for (int nIdx = 0; nIdx < p_arrCondition.Count; nIdx++)
                {
                    string strOpe = (string)p_arrCondition[nIdx];
                    if (strOpe == "NULL")
                    {
                        bIsNull = true;
                        break;
                    }
                }
            }
            else
            {
                bIsNull = true;
            }

            // Example: 1500 leaves a remainder of 500, so it prints with three decimals as 1.500.
            // 2000 leaves none and prints as 2. When a blank field is allowed, 0 prints as an
            // empty string.
            if ((0 <= p_nValue) && (p_nValue <= 4190208))
            {
                if ((bIsNull == true) && (p_nValue == 0))
                {
                    strRtn = "";
                }
                else if ((p_nValue % 1000) > 0)
                {
                    strRtn = ((double)p_nValue / 1000).ToString("f3");
                }
                else
                {
                    strRtn = (p_nValue / 1000).ToString();
                }
            }
            else if ((4190209 <= p_nValue) && (p_nValue <= 4190232))
            {
                // Input band: 4190209 to 4190232 become I1 to I24, so 4190213 gives I5.
                strRtn = "I" + (p_nValue - 4190208).ToString();
            }
            else if ((4190249 <= p_nValue) && (p_nValue <= 4190272))
            {
                // The output band starts 40 above the input base: 4190249 to 4190272 give O1 to
                // O24.
                strRtn = "O" + (p_nValue - 4190248).ToString();
            }
            else if ((4190308 <= p_nValue) && (p_nValue <= 4190407))
            {
                // The F, f, R and r bands start 100, 200, 300 and 400 above 4190208 and add 1 to
                // make the index 1-based. So 4190308 gives F1 and 4190407 gives F100, while the f
                // and r bands stop at index 50.
                strRtn = "F" + (p_nValue - 4190308 + 1).ToString();
            }
            else if ((4190408 <= p_nValue) && (p_nValue <= 4190457))
            {
                strRtn = "f" + (p_nValue - 4190408 + 1).ToString();
            }
            else if ((4190508 <= p_nValue) && (p_nValue <= 4190607))
            {
                strRtn = "R" + (p_nValue - 4190508 + 1).ToString();
            }
            else if ((4190608 <= p_nValue) && (p_nValue <= 4190657))
            {
                strRtn = "r" + (p_nValue - 4190608 + 1).ToString();
            }
            else if ((4190709 <= p_nValue) && (p_nValue <= 4190712))
            {
                // PR1 to PR4 take 4190709 to 4190712, which is 500 above the input base plus the
                // index.
                strRtn = "PR" + (p_nValue - 4190708).ToString();
            }

            return (strRtn);
        }

        /// <summary>
        /// オペランド(String型)からオペランド(Long型)に変換
        /// </summary>
        /// <param name="p_strValue">オペランド値(String型)</param>
        /// <returns>オペランド値(Long型)</returns>
        public long GetOperationLong(string p_strValue)
        {
            // Encodes operand text into the code that GetOperationStr decodes, testing the prefix
            // at position 0 in a fixed order. Each letter branch adds the same offset that
            // GetOperationStr subtracts: "F1" gives 1 + 4190208 + 99 = 4190308, and "PR2" gives
            // 4190710. "PR" is reached because it starts with P, which none of the earlier
            // one-letter tests match. A suffix that fails to parse leaves lTmp at 0, so the result
            // is that band's base offset alone. A null string throws.
            long nRtn = 0;
            long lTmp = 0;

            if (p_strValue.IndexOf("I") == 0)
            {
                long.TryParse(p_strValue.Substring("I".Length), out lTmp);
                nRtn = lTmp + 4190208;
            }
            else if (p_strValue.IndexOf("O") == 0)
            {
                long.TryParse(p_strValue.Substring("O".Length), out lTmp);
                nRtn = lTmp + 4190208 + 40;
            }
            else if (p_strValue.IndexOf("F") == 0)
            {
                long.TryParse(p_strValue.Substring("F".Length), out lTmp);
                nRtn = lTmp + 4190208 + 100 - 1;
            }
            else if (p_strValue.IndexOf("f") == 0)
            {
                long.TryParse(p_strValue.Substring("f".Length), out lTmp);
                nRtn = lTmp + 4190208 + 200 - 1;
            }
            else if (p_strValue.IndexOf("R") == 0)
            {
                long.TryParse(p_strValue.Substring("R".Length), out lTmp);
                nRtn = lTmp + 4190208 + 300 - 1;
            }
            else if (p_strValue.IndexOf("r") == 0)
            {
                long.TryParse(p_strValue.Substring("r".Length), out lTmp);
                nRtn = lTmp + 4190208 + 400 - 1;
            }
            else if (p_strValue.IndexOf("PR") == 0)
            {
                long.TryParse(p_strValue.Substring("PR".Length), out lTmp);
                nRtn = lTmp + 4190208 + 500;
            }
            else
            {
                // Text without a known prefix is read as a decimal number. If it does not parse,
                // dValue stays 0 and the code is 0.
                double dValue = 0;

                double.TryParse(p_strValue, out dValue);
                // The value is rounded to the nearest whole thousandth. For example, "1.5" gives
                // 1500, and "0.0004" gives 0.
                nRtn = (long)Math.Round(dValue * 1000);
                // Any result above 4190208 would land in the register bands that GetOperationStr
                // decodes, so 0 is returned instead. Negative results are returned unchanged, and
                // GetOperationStr renders them as an empty string.
                if (4190208 < nRtn)
                {
                    nRtn = 0;
                }
            }

            return (nRtn);
        }

        /// <summary>
        /// オペランド(String型)からオペランド(Long型)に変換(CALL/JUMP用ラベル LBxxの変換用)
        /// </summary>
        /// <param name="p_strValue">オペランド値(String型)</param>
        /// <returns>オペランド値(Long型)</returns>
        public long GetOperationLong2(string p_strValue)
        {
            // Uses the same prefix mapping and offsets as GetOperationLong. Only the plain-number
            // branch differs: it scales by 100 instead of 1000, so "12" gives 1200 and "1.5" gives
            // 150.
            long nRtn = 0;
            long lTmp = 0;

            if (p_strValue.IndexOf("I") == 0)
            {
                long.TryParse(p_strValue.Substring("I".Length), out lTmp);
                nRtn = lTmp + 4190208;
            }
            else if (p_strValue.IndexOf("O") == 0)
            {
                long.TryParse(p_strValue.Substring("O".Length), out lTmp);
                nRtn = lTmp + 4190208 + 40;
            }
            else if (p_strValue.IndexOf("F") == 0)
            {
                long.TryParse(p_strValue.Substring("F".Length), out lTmp);
                nRtn = lTmp + 4190208 + 100 - 1;
            }
            else if (p_strValue.IndexOf("f") == 0)
            {
                long.TryParse(p_strValue.Substring("f".Length), out lTmp);
                nRtn = lTmp + 4190208 + 200 - 1;
            }
            else if (p_strValue.IndexOf("R") == 0)
            {
                long.TryParse(p_strValue.Substring("R".Length), out lTmp);
                nRtn = lTmp + 4190208 + 300 - 1;
            }
            else if (p_strValue.IndexOf("r") == 0)
            {
                long.TryParse(p_strValue.Substring("r".Length), out lTmp);
                nRtn = lTmp + 4190208 + 400 - 1;
            }
            else if (p_strValue.IndexOf("PR") == 0)
            {
                long.TryParse(p_strValue.Substring("PR".Length), out lTmp);
                nRtn = lTmp + 4190208 + 500;
            }
            else
            {
                double dValue = 0;

                double.TryParse(p_strValue, out dValue);
                // Math.Round without a mode rounds a value lying exactly halfway between two whole
                // numbers to the even one.
                nRtn = (long)Math.Round(dValue * 100);
                // The same ceiling of 4190208 as in GetOperationLong applies here even though the
                // scale is hundredths. Any text whose scaled value exceeds it gives 0.
                if (4190208 < nRtn)
                {
                    nRtn = 0;
                }
            }
            return (nRtn);
        }

        /// <summary>
        /// コンディション(Integer型)からコンディション(String型)に変換
        /// </summary>
        /// <param name="p_nValue">コンディション値(Integer型)</param>
        /// <returns>コンディション値(String型)</returns>
        public string GetConditionStr(long p_nValue)
        {
            // Decodes a condition code. The plain ranges give I1-I24 (1-24), O1-O24 (41-64),
            // F1-F100 (100-199) and f1-f50 (200-249). Adding 1000 gives the same reference with a
            // leading "/", so 1105 gives /F6. The ranges do not overlap, so at most one of the
            // separate if blocks assigns. Any other value, including 0, gives an empty string.
            string strRtn = "";
            if ((1 <= p_nValue) && (p_nValue <= 24))
            {
                strRtn = "I" + p_nValue.ToString();
            }
            if ((41 <= p_nValue) && (p_nValue <= 64))
            {
                strRtn = "O" + (p_nValue - 40).ToString();
            }
            if ((100 <= p_nValue) && (p_nValue <= 199))
            {
                strRtn = "F" + (p_nValue - 100 + 1).ToString();
            }
            if ((200 <= p_nValue) && (p_nValue <= 249))
            {
                strRtn = "f" + (p_nValue - 200 + 1).ToString();
            }
            if ((1001 <= p_nValue) && (p_nValue <= 1024))
            {
                strRtn = "/I" + (p_nValue - 1000).ToString();
            }
            if ((1041 <= p_nValue) && (p_nValue <= 1064))
            {
                strRtn = "/O" + (p_nValue - 1040).ToString();
            }
            if ((1100 <= p_nValue) && (p_nValue <= 1199))
            {
                strRtn = "/F" + (p_nValue - 1100 + 1).ToString();
            }
            if ((1200 <= p_nValue) && (p_nValue <= 1249))
            {
                strRtn = "/f" + (p_nValue - 1200 + 1).ToString();
            }

            return (strRtn);
        }

        /// <summary>
        /// コンディション(String型)からコンディション(Long型)に変換
        /// </summary>
        /// <param name="p_strValue">コンディション値(String型)</param>
        /// <returns>コンディション値(Long型)</returns>
        public long GetConditionLong(string p_strValue)
        {
            // Reverse of GetConditionStr. The "/" forms are tested after the plain letters, which
            // does no harm because text starting with "/" cannot match a letter at position 0.
            // Example: "/O3" gives 3 + 1040 = 1043, which GetConditionStr turns back into /O3.
            // Unrecognised text, including an empty string, gives 0, which GetConditionStr shows
            // as blank.
            long nRtn = 0;
            long lTmp = 0;

            if (p_strValue.IndexOf("I") == 0)
            {
                long.TryParse(p_strValue.Substring("I".Length), out lTmp);
                nRtn = lTmp;
            }
            else if (p_strValue.IndexOf("O") == 0)
            {
                long.TryParse(p_strValue.Substring("O".Length), out lTmp);
                nRtn = lTmp + 40;
            }
            else if (p_strValue.IndexOf("F") == 0)
            {
                long.TryParse(p_strValue.Substring("F".Length), out lTmp);
                nRtn = lTmp + 100 - 1;
            }
            else if (p_strValue.IndexOf("f") == 0)
            {
                long.TryParse(p_strValue.Substring("f".Length), out lTmp);
                nRtn = lTmp + 200 - 1;
            }
            else if (p_strValue.IndexOf("/I") == 0)
            {
                long.TryParse(p_strValue.Substring("/I".Length), out lTmp);
                nRtn = lTmp + 1000;
            }
            else if (p_strValue.IndexOf("/O") == 0)
            {
                long.TryParse(p_strValue.Substring("/O".Length), out lTmp);
                nRtn = lTmp + 1040;
            }
            else if (p_strValue.IndexOf("/F") == 0)
            {
                long.TryParse(p_strValue.Substring("/F".Length), out lTmp);
                nRtn = lTmp + 1100 - 1;
            }
            else if (p_strValue.IndexOf("/f") == 0)
            {
                long.TryParse(p_strValue.Substring("/f".Length), out lTmp);
                nRtn = lTmp + 1200 - 1;
            }

            return (nRtn);
        }

        /// <summary>
        /// 演算結果(Integer型)から演算結果(String型)に変換
        /// </summary>
        /// <param name="p_nValue">演算結果值(Integer型)</param>
        /// <returns>演算結果値(String型)</returns>
        public string GetResultStr(long p_nValue)
        {
            string strRtn = "";

            if ((41 <= p_nValue) && (p_nValue <= 64))
            {
                strRtn = "O" + (p_nValue - 40).ToString();
            }
            if ((100 <= p_nValue) && (p_nValue <= 199))
            {
                strRtn = "F" + (p_nValue - 100 + 1).ToString();
            }
            if ((200 <= p_nValue) && (p_nValue <= 249))
            {
                strRtn = "f" + (p_nValue - 200 + 1).ToString();
            }
            if (950 == p_nValue)
            {
                strRtn = "ALM";
            }
            if (951 == p_nValue)
            {
                strRtn = "RDY";
            }
            if (952 == p_nValue)
            {
                strRtn = "RUN";
            }
            if (953 == p_nValue)
            {
                strRtn = "IN-P";
            }

            return (strRtn);
        }

        /// <summary>
        /// 演算結果(String型)から演算結果(Long型)に変換
        /// </summary>
        /// <param name="p_strValue">演算結果値(String型)</param>
        /// <returns>演算結果値(Long型)</returns>
        public long GetResultLong(string p_strValue)
        {
            // Reverse of GetResultStr. The four fixed names must equal the whole string, so "ALM "
            // with a trailing space falls through to the prefix tests and yields 0. "O2" gives 42,
            // "F1" gives 100, and any other text gives 0.
            long nRtn = 0;
            long lTmp = 0;

            if (p_strValue == "ALM")
            {
                nRtn = 950;
            }
            else if (p_strValue == "RDY")
            {
                nRtn = 951;
            }
            else if (p_strValue == "RUN")
            {
                nRtn = 952;
            }
            else if (p_strValue == "IN-P")
            {
                nRtn = 953;
            }
            else if (p_strValue.IndexOf("O") == 0)
            {
                long.TryParse(p_strValue.Substring("O".Length), out lTmp);
                nRtn = lTmp + 40;
            }
            else if (p_strValue.IndexOf("F") == 0)
            {
                long.TryParse(p_strValue.Substring("F".Length), out lTmp);
                nRtn = lTmp + 100 - 1;
            }
            else if (p_strValue.IndexOf("f") == 0)
            {
                long.TryParse(p_strValue.Substring("f".Length), out lTmp);
                nRtn = lTmp + 200 - 1;
            }

            return (nRtn);
        }

        /// <summary>
        /// プログラム登録指示の書式チェック(全体)
        /// </summary>
        /// <param name="p_arrProgram">INIECHS登録プログラム情報</param>
        /// <param name="p_arrError">エラー詳細</param>
        /// <returns>書式に一致しない場合はFalseを返却(true:書式チェック成功/false:書式チェック失敗)</returns>
        public bool CheckProgram(ArrayList p_arrProgram, ArrayList p_arrError)
        {
            // Validates a whole program. Each command is first checked on its own, then its effect
            // on the END, JUMP, SR, SRET and LB tracking is applied. CALL and JUMP targets are
            // resolved only after the loop, so they may point forward. Errors are appended in the
            // order found, each keyed by a 1-based step number. Any error makes the result false
            // without stopping the scan.
            bool bRtn = true;
            // arrSR and arrSRET hold the 1-based step numbers of SR and SRET lines not yet paired.
            // arrLabel and arrFunc collect the LB and SR operand texts seen so far.
            ArrayList arrSR = new ArrayList();
            ArrayList arrSRET = new ArrayList();
            ArrayList arrLabel = new ArrayList();
            ArrayList arrFunc = new ArrayList();
            // CALL and JUMP steps with a numeric target are queued here as a step number and
            // operand text pair, to be looked up once the whole program has been read.
            ArrayList arrCallChk = new ArrayList();
            ArrayList arrJumpChk = new ArrayList();
            // Once set by the first END or JUMP, these flags stay true for the rest of the scan.
            bool bIsEnd = false;
            bool bIsJump = false;

            //# 変数初期化
            p_arrError.Clear();

            //# プログラムデータ数分処理を実施
            for (int nIdx = 0; nIdx < p_arrProgram.Count; nIdx++)
            {
                // Gets a fresh detail list for each command. The per-command overload clears it
                // and adds one resource text per failing check.
                ArrayList arrDetail = new ArrayList();
                Common.CommandData pData = (Common.CommandData)p_arrProgram[nIdx];

                //# 1コマンド毎の書式チェックを実施
                if (!CheckProgram(pData, arrDetail))
                {
                    Common.ProgramErrorData pError = new Common.ProgramErrorData();

                    pError.strNo = (nIdx + 1).ToString();
                    // The error record is numbered from 1 and takes a shallow copy of the detail
                    // list. A failure on the first command is therefore reported as step 1.
                    pError.arrDetail = (ArrayList)arrDetail.Clone();
                    p_arrError.Add(pError);
                    bRtn = false;
                }

                //# ENDが存在するか判定
                if (pData.strCmd == "END")
                {
                    bIsEnd = true;
                }

                if(pData.strCmd == "JUMP")
                {
                    bIsJump = true;
                }

                //# SR存在チェック
                if (pData.strCmd == "SR")
                {
                    //# メインプログラムよりも先にサブルーチンが登録されているかどうか
                    if(!bIsEnd && !bIsJump)
                    {
                        // An SR is accepted only if an END or a JUMP appeared at an earlier step.
                        // An SR with neither before it reports 3133.
                        p_arrError.Add(new Common.ProgramErrorData(nIdx + 1, Common.GetResourceStr(3133)));
                        bRtn = false;
                    }

                    //# 先頭にSRが登録されているかどうか
                    if (nIdx == 0)
                    {
                        // An SR as the very first step also reports 3101, in addition to 3133 from
                        // the check above, since nothing can precede it.
                        p_arrError.Add(new Common.ProgramErrorData(nIdx + 1, Common.GetResourceStr(3101)));
                        bRtn = false;
                    }

                    //# SR番号が重複登録されていないかどうか
                    if (arrFunc.IndexOf(pData.strOperation1) == -1)
                    {
                        // SR numbers are compared as operand text, so "1" and "01" count as
                        // different routines. A repeated number reports 3118, but the SR is still
                        // pushed as open below.
                        arrFunc.Add(pData.strOperation1);
                    }
                    else
                    {
                        p_arrError.Add(new Common.ProgramErrorData(nIdx + 1, Common.GetResourceStr(3118)));
                        bRtn = false;
                    }

                    //# SRET不足チェック
                    if (arrSR.Count < arrSRET.Count)
                    {
                        // If more SRETs than SRs are open, the newest SRET is reported with 3122
                        // at its own step number and dropped.
                        p_arrError.Add(new Common.ProgramErrorData(Convert.ToInt32(arrSRET[arrSRET.Count - 1]), Common.GetResourceStr(3122)));
                        bRtn = false;
                        arrSRET.RemoveAt(arrSRET.Count - 1);
                    }

                    //# SR登録
                    arrSR.Add(nIdx + 1);
                }

                //# SRET存在チェック
                if (pData.strCmd == "SRET")
                {
                    // Each SRET is pushed and then paired against the open SRs by comparing the
                    // two counts.
                    arrSRET.Add(nIdx + 1);

                    //# SR不足チェック
                    if (arrSRET.Count < arrSR.Count)
                    {
                        // More SRs are open than SRETs. The extra, most recent SRs are each
                        // reported with 3122 and popped, then the last remaining SR pairs with
                        // this SRET. Example: SR at step 10, SR at step 20 and SRET at step 30
                        // give nDiff 1. Step 20 is reported, then step 10 pairs with step 30 and
                        // both lists end empty.
                        int nDiff = arrSR.Count - arrSRET.Count;

                        for (int i = 0; i < nDiff; i++)
                        {
                            p_arrError.Add(new Common.ProgramErrorData(Convert.ToInt32(arrSR[arrSR.Count - 1]), Common.GetResourceStr(3122)));
                            bRtn = false;
                            arrSR.RemoveAt(arrSR.Count - 1);
                        }

                        arrSR.RemoveAt(arrSR.Count - 1);
                        arrSRET.RemoveAt(arrSRET.Count - 1);
                    }
                    else if (arrSR.Count < arrSRET.Count)
                    {
                        // An SRET with no open SR is reported with 3122 at its own step and
                        // discarded.
                        p_arrError.Add(new Common.ProgramErrorData(Convert.ToInt32(arrSRET[arrSRET.Count - 1]), Common.GetResourceStr(3122)));
                        bRtn = false;
                        arrSRET.RemoveAt(arrSRET.Count - 1);
                    }
                    else
                    {
                        // The counts are equal, so the latest SR and this SRET close each other.
                        arrSR.RemoveAt(arrSR.Count - 1);
                        arrSRET.RemoveAt(arrSRET.Count - 1);
                    }
                }

                //# ラベル番号が重複登録されていないかどうか
                if (pData.strCmd == "LB")
                {
                    // Label numbers, like SR numbers, are compared as text. The first LB with a
                    // given number is kept, and each later one reports 3119.
                    if (arrLabel.IndexOf(pData.strOperation1) == -1)
                    {
                        arrLabel.Add(pData.strOperation1);
                    }
                    else
                    {
                        p_arrError.Add(new Common.ProgramErrorData(nIdx + 1, Common.GetResourceStr(3119)));
                        bRtn = false;
                    }
                }

                //# SUBルーチンチェック用
                if (pData.strCmd == "CALL")
                {
                    int nTmp = 0;

                    // Only targets that parse as an int are queued. A CALL whose operand is not
                    // numeric is never looked up among the SR numbers.
                    if (int.TryParse(pData.strOperation1, out nTmp))
                    {
                        arrCallChk.Add(new Common.CommandCheck(nIdx + 1, pData.strOperation1));
                    }
                }

                //# ラベルチェック用
                if (pData.strCmd == "JUMP")
                {
                    int nTmp = 0;

                    // JUMP targets follow the same int rule and are later looked up among the LB
                    // numbers.
                    if (int.TryParse(pData.strOperation1, out nTmp))
                    {
                        arrJumpChk.Add(new Common.CommandCheck(nIdx + 1, pData.strOperation1));
                    }
                }
            }

            //# SR不足チェック
            for (int nIdx = 0; nIdx < arrSR.Count; nIdx++)
            {
                // SRs still open after the last step never met an SRET. Each is reported with 3122
                // at its own step.
                p_arrError.Add(new Common.ProgramErrorData(Convert.ToInt32(arrSR[nIdx]), Common.GetResourceStr(3122)));
                bRtn = false;
            }

            //# SUBルーチンチェック
            for (int nIdx = 0; nIdx < arrCallChk.Count; nIdx++)
            {
                Common.CommandCheck pData = (Common.CommandCheck)arrCallChk[nIdx];
                // A CALL target is matched by exact text against the SR numbers found anywhere in
                // the program, so a CALL placed before its SR passes. A miss reports 3120 at the
                // CALL's step.
                if (arrFunc.IndexOf(pData.strOperation) == -1)
                {
                    p_arrError.Add(new Common.ProgramErrorData(pData.nNo, Common.GetResourceStr(3120)));
                    bRtn = false;
                }
            }

            //# JUMP先ラベルが登録されているかどうか
            for (int nIdx = 0; nIdx < arrJumpChk.Count; nIdx++)
            {
                Common.CommandCheck pData = (Common.CommandCheck)arrJumpChk[nIdx];
                // JUMP targets are matched the same way against LB numbers. A miss reports 3121 at
                // the JUMP's step.
                if (arrLabel.IndexOf(pData.strOperation) == -1)
                {
                    p_arrError.Add(new Common.ProgramErrorData(pData.nNo, Common.GetResourceStr(3121)));
                    bRtn = false;
                }
            }

            return (bRtn);
        }

        /// <summary>
        /// プログラム登録指示の書式チェック
        /// </summary>
        /// <param name="p_Data">INIECHS登録プログラム情報</param>
        /// <param name="p_arrDetailError">エラー詳細</param>
        /// <returns>書式に一致しない場合はFalseを返却(true:書式チェック成功/false:書式チェック失敗)</returns>
        public bool CheckProgram(Common.CommandData p_Data, ArrayList p_arrDetailError)
        {
            // Checks one command against the first entry in Common.g_CommandList whose command
            // name matches exactly. Every field is checked even after one fails, so the detail
            // list can hold several entries. The result is true only when a format is found and no
            // check fails.
            bool bRtn = false;
            bool bChkFlg = false;

            //# 変数初期化
            p_arrDetailError.Clear();

            //# 1コマンド毎の書式チェックを実施
            for (int nIdx = 0; nIdx < Common.g_CommandList.Count; nIdx++)
            {
                Common.ProgramFormat pFormat = (Common.ProgramFormat)Common.g_CommandList[nIdx];

                if (pFormat.strCmd == p_Data.strCmd)
                {
                    bRtn = true;
                    bChkFlg = true;

                    //# 接続中コントローラのFWバージョンが1.1未満の場合は、PAUSE命令の登録を無効とする
                    if (p_Data.strCmd.IndexOf("PAUSE") != -1)
                    {
                        // This step applies to any command name containing PAUSE. The version
                        // check runs only when IsConnect() is true and GetVersionInfo succeeds;
                        // otherwise the command passes this step. A version text that does not
                        // parse leaves dblVersion at 0, which is below 1.1 and is rejected with
                        // message 460 and detail 3106.
                        string strVersion = "";
                        double dblVersion = 0;
                        if (IsConnect() && GetVersionInfo(out strVersion))
                        {
                            double.TryParse(strVersion, out dblVersion);
                            if (dblVersion < 1.1)
                            {
                                //# メッセージ出力
                                Common.DispMessage(460);

                                //# エラー詳細を登録
                                p_arrDetailError.Add(Common.GetResourceStr(3106));

                                bRtn = false;
                            }
                        }
                    }

                    //# オペランド１の確認
                    if (!CheckProgram(p_Data.strOperation1, pFormat.arrOperation1))
                    {
                        // Each field is matched by the string overload against the format's
                        // pattern list for that field. A field whose list is empty accepts any
                        // value.
                        p_arrDetailError.Add(Common.GetResourceStr(3102));
                        bRtn = false;
                    }

                    //# オペランド２の確認
                    if (!CheckProgram(p_Data.strOperation2, pFormat.arrOperation2))
                    {
                        p_arrDetailError.Add(Common.GetResourceStr(3103));
                        bRtn = false;
                    }

                    //# コンディションの確認
                    if (!CheckProgram(p_Data.strCondition, pFormat.arrCondition))
                    {
                        p_arrDetailError.Add(Common.GetResourceStr(3104));
                        bRtn = false;
                    }

                    //# 演算結果の確認
                    if (!CheckProgram(p_Data.strResult, pFormat.arrResult))
                    {
                        p_arrDetailError.Add(Common.GetResourceStr(3105));
                        bRtn = false;
                    }

                    // Only the first matching format entry is used.
                    break;
                }
            }

            // No format entry has this command name, so 3106 is recorded and the result stays
            // false.
            if (!bChkFlg)
            {
                p_arrDetailError.Add(Common.GetResourceStr(3106));
            }

            return (bRtn);
        }

        /// <summary>
        /// プログラム登録指示の書式チェック
        /// </summary>
        /// <param name="p_strInput">入力値</param>
        /// <param name="p_arrCondition">入力条件</param>
        /// <returns>書式に一致しない場合はFalseを返却(true:書式チェック成功/false:書式チェック失敗)</returns>
        public bool CheckProgram(string p_strInput, ArrayList p_arrCondition)
        {
            // Tests one field value against a list of allowed patterns and returns true as soon as
            // any pattern accepts it. A pattern containing '-' is a numeric range written
            // "min-max". Any other pattern is one of the tokens R, PR, F, I, O or NULL, and
            // unknown tokens accept nothing. An empty list accepts every value. Any exception,
            // such as a null value reaching a string member, is turned into false.
            bool bRtn = false;
            string strOriginalInput = p_strInput;

            try
            {
                //# チェック条件が存在する場合はその条件に適合するかチェック
                if (p_arrCondition.Count > 0)
                {
                    for (int nIdx = 0; nIdx < p_arrCondition.Count; nIdx++)
                    {
                        p_strInput = strOriginalInput;
                        string strChk = (string)p_arrCondition[nIdx];
                        if (0 <= strChk.IndexOf('-'))
                        {
                            //# 戻り値格納変数初期化
                            double dMin = 0;
                            double dMax = 0;

                            // Only the first two pieces are used as bounds: "1-100" gives 1 and
                            // 100.
                            string[] strWk = strChk.Split('-');
                            if (2 <= strWk.Length)
                            {
                                // If either bound contains a decimal point, the range is decimal,
                                // so "2.5" passes "0.000-100.000". Otherwise the value must be a
                                // whole number without a point, so "3.0" fails "1-10".
                                if ((0 <= strWk[0].IndexOf(".")) || (0 <= strWk[1].IndexOf(".")))
                                {
                                    if (double.TryParse(strWk[0], out dMin) && double.TryParse(strWk[1], out dMax))
                                    {
                                        double dInput = 0;

                                        if (double.TryParse(p_strInput, out dInput))
                                        {
                                            if ((dMin <= dInput) && (dInput <= dMax))
                                            {
                                                bRtn = true;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            // An empty value passes only when the range's minimum
                                            // is 0 or less.
                                            if (p_strInput.Length == 0)
                                            {
                                                if (dMin <= 0)
                                                {
                                                    bRtn = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (double.TryParse(strWk[0], out dMin) && double.TryParse(strWk[1], out dMax))
                                    {
                                        if (p_strInput.IndexOf(".") < 0)
                                        {
                                            int nInput = 0;

                                            // Text that int.TryParse rejects, including numbers
                                            // outside int range, fails this pattern unless it is
                                            // empty.
                                            if (int.TryParse(p_strInput, out nInput))
                                            {
                                                if ((dMin <= nInput) && (nInput <= dMax))
                                                {
                                                    bRtn = true;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if (p_strInput.Length == 0)
                                                {
                                                    if (dMin <= 0)
                                                    {
                                                        bRtn = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Inside the switch, break leaves only the switch. The bRtn check
                            // after the switch is what ends the pattern loop once a case has
                            // accepted.
                            switch (strChk)
                            {
                                //## 条件入力対象
                                case "R":
                                    // R accepts R1 to R100. The length limit allows up to three
                                    // digits. Requiring the length to equal 1 plus the digit count
                                    // of the parsed number rejects leading zeros, signs and
                                    // spaces: "R07" parses to 7 but has length 3, not 2. Because
                                    // the text after the first character must parse as a number,
                                    // the letter can only match at the start.
                                    if (0 <= p_strInput.IndexOf("R"))
                                    {
                                        if (p_strInput.Length <= 4)
                                        {
                                            int nWk = 0;
                                            if (int.TryParse(p_strInput.Substring("R".Length), out nWk) && p_strInput.Length == "R".Length + nWk.ToString().Length)
                                            {
                                                if ((1 <= nWk) && (nWk <= 100))
                                                {
                                                    bRtn = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // If the R test did not accept, r1 to r50 is tried under the
                                    // same rules with at most two digits.
                                    if (0 <= p_strInput.IndexOf("r"))
                                    {
                                        if (p_strInput.Length <= 3)
                                        {
                                            int nWk = 0;
                                            if (int.TryParse(p_strInput.Substring("r".Length), out nWk) && p_strInput.Length == "r".Length + nWk.ToString().Length)
                                            {
                                                if ((1 <= nWk) && (nWk <= 50))
                                                {
                                                    bRtn = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "PR":
                                    // PR accepts only PR1 to PR4: one digit in the range 1 to 4.
                                    if (0 <= p_strInput.IndexOf("PR"))
                                    {
                                        if (p_strInput.Length <= 3)
                                        {
                                            int nWk = 0;
                                            if (int.TryParse(p_strInput.Substring("PR".Length), out nWk) && p_strInput.Length == "PR".Length + nWk.ToString().Length)
                                            {
                                                if ((1 <= nWk) && (nWk <= 4))
                                                {
                                                    bRtn = true;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "F":
                                    // A leading "/" is removed first, so this pattern also accepts
                                    // /F5 and /f5. F1 to F100 and then f1 to f50 are tested as in
                                    // the R case.
                                    if (p_strInput.IndexOf("/") == 0)
                                    {
                                        p_strInput = p_strInput.Substring(1);
                                    }
                                    if (0 <= p_strInput.IndexOf("F"))
                                    {
                                        if (p_strInput.Length <= 4)
                                        {
                                            int nWk = 0;
                                            if (int.TryParse(p_strInput.Substring("F".Length), out nWk) && p_strInput.Length == "F".Length + nWk.ToString().Length)
                                            {
                                                if ((1 <= nWk) && (nWk <= 100))
                                                {
                                                    bRtn = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (0 <= p_strInput.IndexOf("f"))
                                    {
                                        if (p_strInput.Length <= 3)
                                        {
                                            int nWk = 0;
                                            if (int.TryParse(p_strInput.Substring("f".Length), out nWk) && p_strInput.Length == "f".Length + nWk.ToString().Length)
                                            {
                                                if ((1 <= nWk) && (nWk <= 50))
                                                {
                                                    bRtn = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "I":
                                    // I, and O below, likewise allow a leading "/" and accept
                                    // numbers 1 to 24 with at most two digits.
                                    if (p_strInput.IndexOf("/") == 0)
                                    {
                                        p_strInput = p_strInput.Substring(1);
                                    }
                                    if (0 <= p_strInput.IndexOf("I"))
                                    {
                                        if (p_strInput.Length <= 3)
                                        {
                                            int nWk = 0;
                                            if (int.TryParse(p_strInput.Substring("I".Length), out nWk) && p_strInput.Length == "I".Length + nWk.ToString().Length)
                                            {
                                                if ((1 <= nWk) && (nWk <= 24))
                                                {
                                                    bRtn = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "O":
                                    if (p_strInput.IndexOf("/") == 0)
                                    {
                                        p_strInput = p_strInput.Substring(1);
                                    }
                                    if (0 <= p_strInput.IndexOf("O"))
                                    {
                                        if (p_strInput.Length <= 3)
                                        {
                                            int nWk = 0;
                                            if (int.TryParse(p_strInput.Substring("O".Length), out nWk) && p_strInput.Length == "O".Length + nWk.ToString().Length)
                                            {
                                                if ((1 <= nWk) && (nWk <= 24))
                                                {
                                                    bRtn = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                //## 条件入力対象外
                                case "NULL":
                                    // NULL accepts only an empty value.
                                    if (p_strInput.Length == 0)
                                    {
                                        bRtn = true;
                                    }
                                    break;
                            }
                            if (bRtn) break;
                        }
                    }
                }
                else
                {
                    bRtn = true;
                }
            }
            catch
            {
                bRtn = false;
            }
            return (bRtn);
        }

        /// <summary>
        /// 登録されているプログラムの照合
        /// </summary>
        /// <param name="p_PrgInfo1">プログラム情報1</param>
        /// <param name="p_PrgInfo2">プログラム情報2</param>
        /// <param name="p_arrRslt">差異情報</param>
        /// <returns>
        ///   true:照合の結果全ての項目が一致した場合
        ///   false:照合の結果１項目でも相違があった場合
        /// </returns>
        public bool CollationProgram(Common.ProgramInfo p_PrgInfo1, Common.ProgramInfo p_PrgInfo2,
                                     ArrayList p_arrRslt)
        {
            // Compares two programs step by step over the longer of the two command lists. Each
            // step gets five flags in this order: command, operand 1, operand 2, condition and
            // result. Only steps with at least one false flag are added to p_arrRslt, under a
            // 1-based step number. The return value is true only when no step is added.
            bool bRtn = true;

            p_arrRslt.Clear();

            for (int nCnt = 0; nCnt < p_PrgInfo1.arrCmdList.Count || nCnt < p_PrgInfo2.arrCmdList.Count; nCnt++)
            {
                bool bIsDiff = false;
                bool bIsException = false;
                double dVal = 0;
                double dChkVal = 0;
                Common.PrgCollationRst prgCollationRst = new Common.PrgCollationRst();
                Common.CommandData Command1 = new Common.CommandData();
                Common.CommandData Command2 = new Common.CommandData();

                // A step missing from either program leaves an empty CommandData on that side and
                // sets bIsException, which forces all five flags to false. With 3 steps against 2,
                // step 3 is reported with every flag false.
                if (nCnt < p_PrgInfo1.arrCmdList.Count)
                {
                    Command1 = (Common.CommandData)p_PrgInfo1.arrCmdList[nCnt];
                }
                else
                {
                    bIsException = true;
                }

                if (nCnt < p_PrgInfo2.arrCmdList.Count)
                {
                    Command2 = (Common.CommandData)p_PrgInfo2.arrCmdList[nCnt];
                }
                else
                {
                    bIsException = true;
                }

                //# 照合情報登録
                prgCollationRst.nIdx = nCnt + 1;

                //# コマンド
                if (Command1.strCmd != Command2.strCmd || bIsException)
                {
                    prgCollationRst.arrRslt.Add(false);
                    bIsDiff = true;
                    bRtn = false;
                }
                else
                {
                    prgCollationRst.arrRslt.Add(true);
                }

                //# オペランド1
                if (double.TryParse(Command1.strOperation1, out dVal))
                {
                    //# 小数点表現対応により小数点として認識した際の判定
                    double.TryParse(Command2.strOperation1, out dChkVal);

                    // Operand 1 is compared as a number when the first program's text parses as
                    // one, so "1.0" matches "1". Otherwise the two texts must be equal.
                    if (dVal != dChkVal || bIsException)
                    {
                        prgCollationRst.arrRslt.Add(false);
                        bIsDiff = true;
                        bRtn = false;
                    }
                    else
                    {
                        prgCollationRst.arrRslt.Add(true);
                    }
                }
                else
                {
                    if (Command1.strOperation1 != Command2.strOperation1 || bIsException)
                    {
                        prgCollationRst.arrRslt.Add(false);
                        bIsDiff = true;
                        bRtn = false;
                    }
                    else
                    {
                        prgCollationRst.arrRslt.Add(true);
                    }
                }

                //# オペランド2
                if (double.TryParse(Command1.strOperation2, out dVal))
                {
                    //# 小数点表現対応により小数点として認識した際の判定
                    double.TryParse(Command2.strOperation2, out dChkVal);

                    // Operand 2 uses the same number-or-text rule as operand 1.
                    if (dVal != dChkVal || bIsException)
                    {
                        prgCollationRst.arrRslt.Add(false);
                        bIsDiff = true;
                        bRtn = false;
                    }
                    else
                    {
                        prgCollationRst.arrRslt.Add(true);
                    }
                }
                else
                {
                    if (Command1.strOperation2 != Command2.strOperation2 || bIsException)
                    {
                        prgCollationRst.arrRslt.Add(false);
                        bIsDiff = true;
                        bRtn = false;
                    }
                    else
                    {
                        prgCollationRst.arrRslt.Add(true);
                    }
                }

                //# コンディション
                if (Command1.strCondition != Command2.strCondition || bIsException)
                {
                    // Condition and result are always compared as plain text.
                    prgCollationRst.arrRslt.Add(false);
                    bIsDiff = true;
                    bRtn = false;
                }
                else
                {
                    prgCollationRst.arrRslt.Add(true);
                }

                //# 演算結果
                if (Command1.strResult != Command2.strResult || bIsException)
                {
                    prgCollationRst.arrRslt.Add(false);
                    bIsDiff = true;
                    bRtn = false;
                }
                else
                {
                    prgCollationRst.arrRslt.Add(true);
                }

                //# 相違が存在した場合は差異情報を格納
                if (bIsDiff)
                {
                    p_arrRslt.Add(prgCollationRst);
                }
            }

            return (bRtn);
        }


        #endregion ユーザ定義メソッド

        #region メニュー
        /// <summary>
        /// コントローラ制御 監視クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuMonitor_Click(object sender, EventArgs e)
        {
            //# アクティブウィンドウを待避
            System.Windows.Forms.Form[] forms = this.MdiChildren;
            // Reads every program from the controller and shows them in FrmPrgExec. The MDI
            // children, including the active one, are disabled first and re-enabled on each return
            // path through EnableMonitorForms. Nothing is read unless ErrorReset() succeeds. The
            // step counts and titles are read into the new form before any progress display
            // appears, so a failure there only re-enables the windows.
            System.Windows.Forms.Form pForm = this.ActiveMdiChild;

            //# 全ウィンドウを操作不可
            for (int nIdx = 0; nIdx < forms.Length; nIdx++)
            {
                forms[nIdx].Enabled = false;
            }

            //# アクティブフォームが存在したら、操作不可状態にしてフォーカス
            if (pForm != null)
            {
                pForm.Enabled = false;
                pForm.Focus();
            }

            //# エラー解除開始
            if (ErrorReset())
            {
                //# フォームをオブジェクトに取り込む
                FrmPrgExec pFrm = new FrmPrgExec(this);
                //# プログラムステップ数読込み
                if (!ReadPrgStepNum(pFrm.ProgramStep)) { EnableMonitorForms(forms); return; }

                //# プログラム名データ読出し
                if (!ReadPrgTitle(pFrm.ProgramTitle)) { EnableMonitorForms(forms); return; }

                //# プログレスバー設定
                ProgressSetting(Common.GetResourceStr(368), 0, pFrm.ProgramStep.Count);
                //# コントローラの状態によりメニューバーの書込みボタン有効/無効設定
                DispMenu(false);
                //# ステータスバー上のプログレスバー使用開始
                DispProgress(true, ProgressBarStyle.Marquee);
                //# ステータスバーのラベル幅調整
                lblProgress.Width = btnCancel.Left - lblProgress.Left - 10;
                //# キャンセルボタン表示する
                btnCancel.Visible = true;


                //# プログラム数分ループ
                for (int nProgramNum = 0; (nProgramNum < pFrm.ProgramStep.Count) && (!m_evConnectCancel.WaitOne(0, false)); nProgramNum++)
                {
                    // Both this loop and the inner step loop poll m_evConnectCancel with a zero
                    // timeout, so a set event stops reading without blocking. One ProgramInfo is
                    // built per program, and programs are numbered from 1 for the controller.
                    Common.ProgramInfo PrgInfo = new Common.ProgramInfo();
                    int nStepCount = (int)pFrm.ProgramStep[nProgramNum];
                    // Programs with fewer than 100 steps are read one step at a time. Larger ones
                    // are read in a single BatchReadPrgDataFromCtrl call.
                    if (nStepCount < 100)
                    {
                        //# ステップ数分ループ
                        for (int nStep = 0; (nStep < nStepCount) && (!m_evConnectCancel.WaitOne(0, false)); nStep++)
                        {
                            Common.CommandData cmdData = new Common.CommandData();
                            // DoEvents lets the form handle input, such as a click on the cancel
                            // button, between step reads.
                            System.Windows.Forms.Application.DoEvents();
                            //# プログラムステップの読み出し
                            if (ReadProgramStep(nProgramNum + 1, nStep + 1, cmdData))
                            {
                                PrgInfo.arrCmdList.Add(cmdData);
                            }
                            else
                            {
                                //# キャンセルボタン非表示
                                btnCancel.Visible = false;
                                //# プログレスバー非表示されるもとに戻す
                                DispProgress(false);
                                // A failed step read restores the menu and the disabled windows,
                                // then leaves without showing the dialog.
                                DispMenu(true);
                                EnableMonitorForms(forms);
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (!BatchReadPrgDataFromCtrl(nProgramNum + 1, nStepCount, PrgInfo))
                        {
                            //# コマンド群一括で取得できなかった場合
                            //# キャンセルボタン非表示
                            btnCancel.Visible = false;
                            //# プログレスバー非表示されるもとに戻す
                            DispProgress(false);
                            DispMenu(true);
                            EnableMonitorForms(forms);
                            return;
                        }
                    }

                    //# プログラムステップ情報を登録
                    pFrm.ProgramData.Add(PrgInfo);
                }

                //# プログレスバー非表示されるもとに戻す
                DispProgress(false);
                //# コントローラの状態によりメニューバーの書込みボタン有効/無効設定
                DispMenu(true);
                //# キャンセルボタン非表示
                btnCancel.Visible = false;

                // The dialog is shown only if reading was not cancelled. A cancel shows message
                // 425 and resets the event, so the next operation does not find it already set.
                if (!m_evConnectCancel.WaitOne(0, false))
                {
                    pFrm.ShowDialog();
                }
                else
                {
                    Common.DispMessage(425);
                    m_evConnectCancel.Reset();
                }
            }

            //# 待避したウィンドウを有効化
            EnableMonitorForms(forms);

        }

        /// <summary>
        /// 待避したウィンドウを有効化します。
        /// </summary>
        /// <param name="p_forms">待避したウィンドウ</param>
        private void EnableMonitorForms(System.Windows.Forms.Form[] p_forms)
        {
            // Re-enables each form in the array captured before the operation. Windows opened
            // since then are not touched.
            for (int nIdx = 0; nIdx < p_forms.Length; nIdx++)
            {
                p_forms[nIdx].Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Draws one page per call, keeping the paging state in m_PrintInfo between calls.
        /// nCurrentPage counts pages and nCurrentNo holds the next item to print. The header
        /// printer's return value is passed on to the data printer, which returns the next item
        /// index. Either the position or the program printers are used, chosen by PrintMode.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            //# 出力結果を格納
            long lRslt = 0;

            //# 現在の印刷出力ページをカウントアップ
            m_PrintInfo.nCurrentPage++;

            //# 印刷領域の取得
            RectangleF rcClip = e.Graphics.VisibleClipBounds;
            // Mono's printer Graphics has an empty clip and draws in points: it is scaled to
            // 1/100 inch and the page stands in for the clip.
            if (rcClip.IsEmpty)
            {
                e.Graphics.Transform = new System.Drawing.Drawing2D.Matrix(0.72f, 0, 0, 0.72f, 0, 0);
                rcClip = e.PageBounds;
            }
            // The drawing area is the clip inset by Common.D_SZ_PRINT_SPACE on every side. For
            // example, an 850-wide clip with a margin width of 50 gives a rectangle 750 wide that
            // starts 50 from the left.
            Rectangle rect = new Rectangle(
                (int)rcClip.Left + Common.D_SZ_PRINT_SPACE.Width, 
                (int)rcClip.Top + Common.D_SZ_PRINT_SPACE.Height, 
                (int)rcClip.Width - (Common.D_SZ_PRINT_SPACE.Width * 2), 
                (int)rcClip.Height - (Common.D_SZ_PRINT_SPACE.Height * 2));

            //# データ出力(現在の位置/印刷データ/印刷開始行/印刷終了行)
            if (m_PrintInfo.PrintMode == Common.PrintMode.Position)
            {
                //# 印刷ページヘッダ
                lRslt = PrintPosHeader(e.Graphics, rect, 
                    m_PrintInfo.arrDeviceData, m_PrintInfo.strFile);

                //# 印刷ページ内を出力
                m_PrintInfo.nCurrentNo = PrintPosData(e.Graphics, rect, lRslt, 
                    m_PrintInfo.PosInfo, m_PrintInfo.nCurrentNo, m_PrintInfo.nEndPos);
            }
            else if (m_PrintInfo.PrintMode == Common.PrintMode.Program)
            {
                //# 印刷ページヘッダ
                lRslt = PrintPrgHeader(e.Graphics, rect,
                    m_PrintInfo.ProgramData, m_PrintInfo.strFile);

                //# 印刷ページ内を出力
                m_PrintInfo.nCurrentNo = PrintPrgData(e.Graphics, rect, lRslt,
                    m_PrintInfo.ProgramData, m_PrintInfo.nCurrentNo, m_PrintInfo.nEndPos);
            }

            //# 現在位置が印刷終了位置よりも小さい(印刷対象データが残存)場合
            if (m_PrintInfo.nCurrentNo < m_PrintInfo.nEndPos + 1)
            {
                //# 次ページの印刷ジョブを発行
                e.HasMorePages = true;
            }
            else
            {
                // This branch is reached once nCurrentNo has passed nEndPos, which is the last
                // item index included. With nEndPos 49, a page that returns 50 ends the job.
                e.HasMorePages = false;
            }
        }

    }
}
