/*
 * Draws a parameter sheet onto a Graphics surface supplied by the caller. The sheet has a left
 * column of row labels and one value column per axis, grouped into homing, axis, PG, etc and SP
 * sections. PrintData moves a single vertical cursor down from the given top: it advances a fixed
 * 20 units per row and adds an extra 20 before each new section title, so rows appear in exactly
 * the order they are drawn. Per-axis values come from the parameter's detail array for axes below
 * the configured axis count, and every column past that count shows "---". Several rows turn
 * stored numbers into display text by reading the items of combo boxes on this form, including the
 * cmbAxis field declared here. Those controls must therefore exist and hold their items before
 * printing. The parameter's fields are only read; the only output is what is drawn and a result
 * code.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace SELNEFEN
{
    public partial class FrmParameter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Combo box whose item list PrintData reuses to turn the configured axis count into text.
        /// Item index n-1 is printed for an axis count of n, so the list must already be filled,
        /// with at least as many items as the largest axis count, when PrintData runs.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbAxis;
        /// <summary>
        /// Parameter를 Printing한다.
        /// </summary>
        /// <param name="p_Graphics">그래픽 객체</param>
        /// <param name="p_rtPrint">Printing할 영역.</param>
        /// <param name="p_nLineHeight">Printing을 시작할 Top 위치</param>
        /// <param name="p_Parameter">Parameter 구조체.</param>
        /// <returns>결과 코드</returns>
        public int PrintData(Graphics p_Graphics, Rectangle p_rtPrint, long p_nLineHeight, Common.Parameter p_Parameter)
        {
            // Result code handed back at the end. Nothing in the method assigns it again, so a
            // normal return always yields 0. Any failure in a lookup, cast or index leaves the
            // method through an exception instead of a code.
            int iRetCode = 0;
            string strPrint;
            // Vertical cursor that starts at the caller's top position and only grows. Each row is
            // drawn at its current value and then stepped. Starting at 100, the axis section title
            // lands at 240, the last row (PPUT Write) at 740, and the cursor ends at 760, a span
            // of 660. The final value stays local and is not returned.
            long nTopOfs = p_nLineHeight;
            // X of the first value column, 230 to the right of the label column. Axis column i is
            // drawn at this value plus 130*i: with a left edge of 50, axis 1 sits at 280 and axis
            // 3 at 540. The long values are passed to DrawString's float x/y overload through
            // implicit conversion.
            long rtOfsValue = p_rtPrint.Left + 230;
            long nTopDist = 20;     // Param별 Line간격
            long nLeftDist = 130;   // Axis별 Line간격
            System.Drawing.Font aFont;
            Common.DetailParam detailParam;

            // A single font instance is used for every string on the sheet. Changing its size here
            // changes all rows, but the fixed 20-unit row step does not follow the font height.
            aFont = new System.Drawing.Font("MS UI Gothic", 10);

            // < Home Parameter >
            strPrint = "<< HOMING PARAMETER >>";
            // The section title shares its row with the axis headings drawn next, so those
            // headings serve as column captions for the per-axis rows below.
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            // Print Axis Index
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                // Headings are one-based ("< AXIS 1 >" for i = 0). They are drawn for every
                // possible column, including those beyond the configured axis count, so the grid
                // width never changes.
                strPrint = "< AXIS " + (i + 1).ToString() + " >";
                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            // Moves to the next row. Every row below is followed by the same step, which keeps all
            // rows 20 units apart.
            nTopOfs += nTopDist;

            // < HOME OFFSET >
            strPrint = "1.OFFSET:";
            // The row label goes at the page's left edge; its values follow at the same y in the
            // axis columns.
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            // Per-axis row pattern repeated through the rest of the method. The loop covers all
            // D_MAX_AXIS_NUM columns, so each column gets either a value or the placeholder.
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                // Only columns below nAxis read arrDetail, so arrDetail needs at least min(nAxis,
                // D_MAX_AXIS_NUM) entries. With nAxis of 2 and four columns, for example, columns
                // 3 and 4 print the placeholder and arrDetail[2] and arrDetail[3] are never
                // touched.
                if (i < p_Parameter.nAxis)
                {
                    // The element is cast to Common.DetailParam, so an element of another type
                    // makes the cast throw.
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    strPrint = detailParam.nHomeOffset.ToString();
                }
                else
                {
                    // Placeholder for columns past the configured axis count; it is the same text
                    // in every per-axis row.
                    strPrint = "---";
                }

                // Draws column i on the current row at the x described for rtOfsValue.
                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            nTopOfs += nTopDist;

            // < HOME PUSH >
            strPrint = "2.PUSH:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    // Printed with default ToString formatting and no unit conversion, unlike the
                    // stroke row further down.
                    strPrint = detailParam.nHomePush.ToString();
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            nTopOfs += nTopDist;
            
            // < HOME VELOCITY >
            strPrint = "3.VEL:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            // The velocity is shown as stored, with no scaling.
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    strPrint = detailParam.nHomeVel.ToString();
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            nTopOfs += nTopDist;

            // < HOME OFFSET VELOCITY >
            strPrint = "4.OFSVEL:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            // Offset velocity follows the same raw-value pattern as the rows above.
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    strPrint = detailParam.nHomeOfsVel.ToString();
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            nTopOfs += nTopDist;

            // < HOME PUSH VELOCITY >
            strPrint = "5.PUSHVEL:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            // Push velocity follows the same raw-value pattern as the rows above.
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    strPrint = detailParam.nHomePushVel.ToString();
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            nTopOfs += nTopDist;

            // < HOME SEQUENCE >
            strPrint = "6.SEQ:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    // The sequence value is printed as stored.
                    strPrint = detailParam.nHomeSeq.ToString();
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            // The usual row step.
            nTopOfs += nTopDist;
            // This extra 20 units leaves one blank row height before the next section title. The
            // same pair of steps comes before every later section.
            nTopOfs += 20;

            // < Axis Parameter >
            strPrint = "<< AXIS PARAMETER >>";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);

            // Section titles have no per-axis values, so the cursor moves straight on to the first
            // data row.
            nTopOfs += nTopDist;

            // < AXIS STROKE >
            strPrint = "1.STROKE:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            // Stroke is the only per-axis row that converts its value before drawing it.
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    // A fresh DeviceData is built for each axis, so one axis's values never carry
                    // over to the next.
                    Common.DeviceData devdat = new Common.DeviceData();
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    // Only nDevLead and nDevPPR are set, from this axis's lead and pulse fields
                    // cast to int; any other DeviceData members keep whatever the constructor
                    // gives them.
                    devdat.nDevLead = (int)detailParam.nAxisLead;
                    devdat.nDevPPR = (int)detailParam.nAxisPulse;

                    // The stroke goes through Common.GetPulseToMm with those two values. "f3" then
                    // formats the result with exactly three decimals in the current culture, so
                    // 12.5 prints as 12.500.
                    strPrint = Common.GetPulseToMm(devdat, detailParam.nAxisStroke).ToString("f3");
                }
                else
                {    
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            nTopOfs += nTopDist;

            // < AXIS LEAD >
            strPrint = "2.LEAD:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    // Lead is printed raw here, although the stroke row above also uses it for
                    // conversion.
                    strPrint = detailParam.nAxisLead.ToString();
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            nTopOfs += nTopDist;

            // < AXIS PULSE >
            strPrint = "3.PULSE:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    // Pulse is printed raw as well; it is the value passed as nDevPPR for the
                    // stroke conversion.
                    strPrint = detailParam.nAxisPulse.ToString();
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            nTopOfs += nTopDist;

            // < AXIS JOG VELOCITY >
            strPrint = "4.JOG VEL:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    // Jog velocity is printed as stored.
                    strPrint = detailParam.nAxisJogVel.ToString();
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            nTopOfs += nTopDist;

            // < AUTO DRIVE MODE >
            strPrint = "5.AUTO DRIVE:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            // In this row the value is an index into a per-axis combo box rather than text to
            // print directly.
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    ComboBox cmbAutoDrv;
                    // Controls.Find with searchAllChildren set to true searches nested containers
                    // for the one-based name, e.g. cmbAutoDrive2 for the second axis. The result
                    // must be non-empty, because taking element [0] of an empty array throws.
                    var ctr = this.Controls.Find("cmbAutoDrive" + (i + 1).ToString(), true);
                    
                    // The first match must be a ComboBox, or the cast throws.
                    cmbAutoDrv = (ComboBox)ctr[0];
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    // The stored auto-drive value is used as an item index, so it must lie between
                    // 0 and the item count minus 1. A value of 1 prints the text of the combo's
                    // second item.
                    strPrint = cmbAutoDrv.Items[(int)detailParam.nAxisAutoDrv].ToString();
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            nTopOfs += nTopDist;

            // < AXIS TYPE >
            strPrint = "6.TYPE:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    // Every configured axis gets the same resource string; this row reads nothing
                    // from arrDetail.
                    strPrint = Common.GetResourceStr((int)RM.RES.RES_COMMON_ROTATE);
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            nTopOfs += nTopDist;

            // < AXIS ACTUATOR >
            strPrint = "7.ACTUATOR:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    // Actuator is already a string and is drawn without conversion.
                    strPrint = detailParam.strAxisActuator;
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            // Row step plus the extra section gap before the PG section title.
            nTopOfs += nTopDist;
            nTopOfs += 20;

            // < PG Parameter >
            strPrint = "<< PG PARAMETER >>";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);

            nTopOfs += nTopDist;

            // < PG FUNCTION >
            strPrint = "1.FUNCTION:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    ComboBox cmbPgFunc;
                    // Same lookup as the auto-drive row, using cmbFunction followed by the
                    // one-based axis number, with the same requirement that the control exists.
                    var ctr = this.Controls.Find("cmbFunction" + (i + 1).ToString(), true);

                    cmbPgFunc = (ComboBox)ctr[0];
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    // nPgFunc indexes that combo's items and must fall within its item count.
                    strPrint = cmbPgFunc.Items[(int)detailParam.nPgFunc].ToString();
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            nTopOfs += nTopDist;

            // < PG ALARM >
            strPrint = "2.ALM:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    // The PG alarm value is printed raw.
                    strPrint = detailParam.nPgAlarm.ToString();
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            // Row step plus section gap before the Etc section title.
            nTopOfs += nTopDist;
            nTopOfs += 20;

            // < Etc Parameter >
            strPrint = "<< Etc PARAMETER >>";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);

            nTopOfs += nTopDist;

            // < INPOSITION WIDTH >
            strPrint = "1.IN-P WID:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    // The in-position width is printed raw.
                    strPrint = detailParam.nInpWid.ToString();
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            nTopOfs += nTopDist;
            // < HOLD TIME >
            strPrint = "2.HOLD TIME:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    // The hold time is printed raw.
                    strPrint = detailParam.nHoldTime.ToString();
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            // Row step plus section gap before the SP section title.
            nTopOfs += nTopDist;
            nTopOfs += 20;

            // < SP Parameter >
            strPrint = "<< SP Parameter >>";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);

            nTopOfs += nTopDist;
            // < AutoPrg >
            strPrint = "1.AutoPrg No.:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            // One value for the whole parameter set, drawn once in the first value column rather
            // than per axis.
            strPrint = p_Parameter.nAutoPrg.ToString();
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  rtOfsValue,
                                  nTopOfs);

            nTopOfs += nTopDist;
            // < Selected Axis >
            strPrint = "2.AXIS:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            // The axis count becomes text through cmbAxis: an nAxis of 2 selects item index 1.
            // nAxis must be at least 1 and no greater than the item count, or the indexer throws.
            strPrint = cmbAxis.Items[(int)p_Parameter.nAxis - 1].ToString();
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  rtOfsValue,
                                  nTopOfs);

            nTopOfs += nTopDist;
            // < PG Timer >
            strPrint = "3.PG TIMER:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            // Back to per-axis rows inside the SP section, using the same placeholder rule.
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    strPrint = detailParam.nPgTimer.ToString();
                }
                else
                {    
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            nTopOfs += nTopDist;
            // < LS Timer >
            strPrint = "4.LS TIMER:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    // The LS timer is printed raw, just like the PG timer above.
                    strPrint = detailParam.nLsTimer.ToString();
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            nTopOfs += nTopDist;
            // < AXIS SOFT LIMIT >
            strPrint = "5.SOFT LIMIT:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                if (i < p_Parameter.nAxis)
                {
                    ComboBox cmbSoftLimit;
                    // Soft-limit text comes from the per-axis cmbSoftLimit combo, looked up and
                    // indexed the same way as auto drive.
                    var ctr = this.Controls.Find("cmbSoftLimit" + (i + 1).ToString(), true);

                    cmbSoftLimit = (ComboBox)ctr[0];
                    detailParam = (Common.DetailParam)p_Parameter.arrDetail[i];
                    // nSoftLimit must be a valid item index for that axis's combo.
                    strPrint = cmbSoftLimit.Items[(int)detailParam.nSoftLimit].ToString();
                }
                else
                {
                    strPrint = "---";
                }

                p_Graphics.DrawString(strPrint,
                                      aFont,
                                      System.Drawing.Brushes.Black,
                                      rtOfsValue + (nLeftDist * i),
                                      nTopOfs);
            }

            nTopOfs += nTopDist;
            // < EMG Logic >
            strPrint = "6.EMG LOGIC:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            // The raw number is followed by ". " and a resource string. Zero selects RES_EMG_ACONT
            // and any other value selects RES_EMG_BCONT, so an nEMGLogic of 1 prints "1. "
            // followed by the RES_EMG_BCONT text.
            strPrint = p_Parameter.nEMGLogic.ToString() + ". ";
            strPrint += p_Parameter.nEMGLogic == 0 ?
                        Common.GetResourceStr((int)RM.RES.RES_EMG_ACONT) : Common.GetResourceStr((int)RM.RES.RES_EMG_BCONT);
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  rtOfsValue,
                                  nTopOfs);

            nTopOfs += nTopDist;
            // < Alarm Clear >
            strPrint = "7.ALM1 CLEAR:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            // Only zero maps to the NO resource; any nonzero value, not just 1, prints YES. No raw
            // number is shown, unlike the EMG row.
            strPrint = p_Parameter.nAlarmClear == 0 ?
                       Common.GetResourceStr((int)RM.RES.RES_PARAMETER_NO) : Common.GetResourceStr((int)RM.RES.RES_PARAMETER_YES);
                                
            
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  rtOfsValue,
                                  nTopOfs);
            nTopOfs += nTopDist;

            // < PPUT Write Ofs >
            strPrint = "8.PPUT Write:";
            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  p_rtPrint.Left,
                                  nTopOfs);
            // nPputWrite uses the same zero/nonzero mapping as alarm clear.
            strPrint = p_Parameter.nPputWrite == 0 ?
                       Common.GetResourceStr((int)RM.RES.RES_PARAMETER_NO) : Common.GetResourceStr((int)RM.RES.RES_PARAMETER_YES);


            p_Graphics.DrawString(strPrint,
                                  aFont,
                                  System.Drawing.Brushes.Black,
                                  rtOfsValue,
                                  nTopOfs);
            // The advance after the last row stays local, so a caller that needs the bottom
            // position must add the sheet's height itself.
            nTopOfs += nTopDist;

            // Reached only if every lookup, cast and index above succeeded. The value returned is
            // the unchanged 0.
            return iRetCode;
        }
    }
}
