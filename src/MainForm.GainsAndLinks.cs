using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing.Drawing2D;

using BSE.Windows.Forms;

using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System.Net.NetworkInformation;
using System.Net;

namespace Demo.WindowsForms
{
    public partial class MainForm : Form
    {
        #region UI EVENTS

        /// <summary>
        /// Sends the roll outer-loop gains. While the serial port is closed, nothing happens and no
        /// message is shown, so the port must already be open for this handler to do anything.
        /// </summary>
        private void btnSendGainRollOuter_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                byte[] byteTx = new byte[20];
                float outFloat;
                bool error = false;
                // These preset arrays only fill the variables; on any parse failure the method
                // returns before they are used.
                byte[] bytesP = new byte[4];
                byte[] bytesI = new byte[4];
                byte[] bytesD = new byte[4];

                // TryParse follows the current culture, so the decimal separator the user must
                // type depends on system settings. All three fields are tried even after a
                // failure, so one message covers them all.
                if (float.TryParse(textBoxGainRollOuterP.Text, out outFloat))
                {
                    // GetBytes yields the IEEE 754 single-precision value in the machine's byte
                    // order; for example, 1.0f gives 00 00 80 3F on a little-endian PC.
                    bytesP = BitConverter.GetBytes(outFloat);
                }
                else
                {
                    error = true;
                }

                if (float.TryParse(textBoxGainRollOuterI.Text, out outFloat))
                {
                    bytesI = BitConverter.GetBytes(outFloat);
                }
                else
                {
                    error = true;
                }

                if (float.TryParse(textBoxGainRollOuterD.Text, out outFloat))
                {
                    bytesD = BitConverter.GetBytes(outFloat);
                }
                else
                {
                    error = true;
                }

                // On a parse failure nothing is written to the port or the log. If language is
                // neither KOR nor ENG, the method still returns, but no message is shown.
                if (error == true)
                {
                    if (language == KOR)
                        System.Windows.Forms.MessageBox.Show("보내려는 게인에 문제가 있습니다.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    else if (language == ENG)
                        System.Windows.Forms.MessageBox.Show("Something wrong in PID gain.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                    return;
                }

                // Convert.ToByte on a char gives its code: 'G' is 71 and 'S' is 83, the values
                // used in the checksum example below.
                byteTx[0] = Convert.ToByte('G');
                byteTx[1] = Convert.ToByte('S');
                // Loop identifier 1 marks roll outer; the other send handlers in this file put 2
                // to 5 here.
                byteTx[2] = 1;
                for (int i = 3; i < 7; i++)
                    byteTx[i] = bytesP[i - 3];
                for (int i = 7; i < 11; i++)
                    byteTx[i] = bytesI[i - 7];
                for (int i = 11; i < 15; i++)
                    byteTx[i] = bytesD[i - 11];

                // The checksum starts at 255 and subtracts bytes 0–17 with byte wraparound, so
                // those bytes plus byte 19 add up to 255 modulo 256. With all gains 0.0 the result
                // is 255 − 71 − 83 − 1 = 100.
                byte sum = 255;
                for (int i = 0; i < 18; i++)
                {
                    sum -= byteTx[i];
                }
                byteTx[19] = sum;

                // Each Write call sends a single byte at the given offset, so the frame goes out
                // as twenty consecutive one-byte writes in index order.
                for (int i = 0; i < byteTx.Length; i++)
                {
                    serialPort.Write(byteTx, i, 1);
                }

                // The log records the text as typed rather than the parsed value. It is
                // tab-separated, ends with the local time, and is written only after the whole
                // frame has gone to the port.
                swGainRollOuter.WriteLine("Roll Outer:\t" + textBoxGainRollOuterP.Text + "\t" + textBoxGainRollOuterI.Text + "\t" + textBoxGainRollOuterD.Text + "\t" + DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Shared by both format radio buttons. The newline option applies only to ASCII sending,
        /// so it is disabled together with the ASCII box in hex mode. If neither button is checked,
        /// the enablement stays as it was.
        /// </summary>
        private void radioButtonTxFormat_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonTxHEX.Checked)
            {
                textBoxSerialAsciiSend.Enabled = false;
                textBoxSerialHexSend.Enabled = true;
                checkBoxAddNL.Enabled = false;
            }
            else if (radioButtonTxASCII.Checked)
            {
                textBoxSerialAsciiSend.Enabled = true;
                textBoxSerialHexSend.Enabled = false;
                checkBoxAddNL.Enabled = true;
            }
        }

        /// <summary>
        /// Setting Handled to true drops the character. Accepted keys are 0–9, a–f, A–F, space and
        /// any control character.
        /// </summary>
        private void textBoxSerialHexSend_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 숫자(0~9), HEX 문자(a~f, A~F), 공백 외에는 입력되지 않도록
            if ((e.KeyChar < 0x30 || e.KeyChar > 0x39) && (e.KeyChar < 0x61 || e.KeyChar > 0x66) &&
               (e.KeyChar < 0x41 || e.KeyChar > 0x46) && !Char.IsControl(e.KeyChar) && e.KeyChar != 0x20)
            {
                // 백스페이스(BackSpace)는 Control 조건을 추가하여 사용해야 함.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows the license text in the selected language. When language matches neither constant,
        /// no dialog appears.
        /// </summary>
        private void buttonLicense_Click(object sender, EventArgs e)
        {
            if(language == KOR)
                System.Windows.Forms.MessageBox.Show("+++++ End User License Agreement V1.0 +++++\n\n1. 본 소프트웨어는 WELNOVEX PaulK가 제작한 강의용 GCS임.\n2. 본 소프트웨어는 드론과의 통신을 위해 FC↔GCS 통신 프로토콜 v0.9.1의 메시지 프레임을 따름.\n3. 본 소프트웨어의 목적은 드론의 상태를 눈으로 확인하기 위함임.\n4. 본 소프트웨어는 데이터 포스트 프로세싱용으로 적합하지 않음.\n5. 본 소프트웨어는 유료로 판매되거나 상업적으로 사용될 수 없음.\n6. 본 소프트웨어를 사용하다 발생하는 모든 문제는 사용자의 책임임.\n7. 본 소프트웨어는 비영리 목적으로 어디서든 사용할 수 있음.\n8. 본 소프트웨어의 맵 기능 사용시 인터넷 연결을 필요로 하며 사용하는 인터넷 환경에 따라 데이터 요금이 발생할 수 있음.\n9. 본 소프트웨어에서 사용되는 맵은 Gmap.net에서 제공하는 Google map이며 맵상의 정보가 정확하지 않을 수 있음.\n\n본 프로그램을 사용 시 위의 항목에 동의한 것으로 간주함\n\n사용된 라이브러리: Gmap.net, ZedGraph, BSE.Windows.Forms\n\nCopyright(c) 2020, PaulK\n", "End User License Agreement", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            else if(language == ENG)
                System.Windows.Forms.MessageBox.Show("+++++ End User License Agreement V1.0 +++++\n\n1. This software is a GCS for drone video course developed by WELNOVEX PaulK.\n2. This software follows FC↔GCS communication protocol v0.9.1 to communicate with drones.\n3. The purpose of this software is to visually check the state of the drone.\n4. This software is not suitable for data post processing.\n5. This software cannot be sold for a fee or used commercially.\n6. Any problems arising from the use of this software are the responsibility of the user.\n7. This software can be used anywhere for non-commercial purposes.\n8. This software requires Internet connection when using the map function, and costs may be incurred depending on the Internet environment used.\n9. The map used in this software is a Google map provided by Gmap.net and the information on the map may be inaccurate.\n\nWhen using this software, you are deemed to have agreed to the above items.\n\nLibrary used: Gmap.net, ZedGraph, BSE.Windows.Forms\n\nCopyright(c) 2020, PaulK\n", "End User License Agreement", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Follows the same parse, frame, checksum, send and log flow as the roll outer handler,
        /// reading the pitch inner boxes instead.
        /// </summary>
        private void btnSendGainPitchInner_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                byte[] byteTx = new byte[20];
                float outFloat;
                bool error = false;
                byte[] bytesP = new byte[4];
                byte[] bytesI = new byte[4];
                byte[] bytesD = new byte[4];

                if (float.TryParse(textBoxGainPitchInnerP.Text, out outFloat))
                {
                    bytesP = BitConverter.GetBytes(outFloat);
                }
                else
                {
                    error = true;
                }

                if (float.TryParse(textBoxGainPitchInnerI.Text, out outFloat))
                {
                    bytesI = BitConverter.GetBytes(outFloat);
                }
                else
                {
                    error = true;
                }

                if (float.TryParse(textBoxGainPitchInnerD.Text, out outFloat))
                {
                    bytesD = BitConverter.GetBytes(outFloat);
                }
                else
                {
                    error = true;
                }

                if (error == true)
                {
                    if(language == KOR)
                        System.Windows.Forms.MessageBox.Show("보내려는 게인에 문제가 있습니다.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    else if(language == ENG)
                        System.Windows.Forms.MessageBox.Show("Something wrong in PID gain.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                    return;
                }

                byteTx[0] = Convert.ToByte('G');
                byteTx[1] = Convert.ToByte('S');
                // Identifier 2 marks pitch inner, and this byte feeds the checksum: with all-zero
                // gains it becomes 255 − 71 − 83 − 2 = 99.
                byteTx[2] = 2;
                for (int i = 3; i < 7; i++)
                    byteTx[i] = bytesP[i - 3];
                for (int i = 7; i < 11; i++)
                    byteTx[i] = bytesI[i - 7];
                for (int i = 11; i < 15; i++)
                    byteTx[i] = bytesD[i - 11];

                byte sum = 255;
                for (int i = 0; i < 18; i++)
                {
                    sum -= byteTx[i];
                }
                byteTx[19] = sum;

                for (int i = 0; i < byteTx.Length; i++)
                {
                    serialPort.Write(byteTx, i, 1);
                }

                // Logged to the pitch inner writer, which is separate from the other loops'
                // writers.
                swGainPitchInner.WriteLine("Pitch Inner:\t" + textBoxGainPitchInnerP.Text + "\t" + textBoxGainPitchInnerI.Text + "\t" + textBoxGainPitchInnerD.Text + "\t" + DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Same flow as the roll outer handler, reading the pitch outer boxes.
        /// </summary>
        private void btnSendGainPitchOuter_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                byte[] byteTx = new byte[20];
                float outFloat;
                bool error = false;
                byte[] bytesP = new byte[4];
                byte[] bytesI = new byte[4];
                byte[] bytesD = new byte[4];

                if (float.TryParse(textBoxGainPitchOuterP.Text, out outFloat))
                {
                    bytesP = BitConverter.GetBytes(outFloat);
                }
                else
                {
                    error = true;
                }

                if (float.TryParse(textBoxGainPitchOuterI.Text, out outFloat))
                {
                    bytesI = BitConverter.GetBytes(outFloat);
                }
                else
                {
                    error = true;
                }

                if (float.TryParse(textBoxGainPitchOuterD.Text, out outFloat))
                {
                    bytesD = BitConverter.GetBytes(outFloat);
                }
                else
                {
                    error = true;
                }

                if (error == true)
                {
                    if (language == KOR)
                        System.Windows.Forms.MessageBox.Show("보내려는 게인에 문제가 있습니다.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    else if (language == ENG)
                        System.Windows.Forms.MessageBox.Show("Something wrong in PID gain.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                    return;
                }

                byteTx[0] = Convert.ToByte('G');
                byteTx[1] = Convert.ToByte('S');
                // Identifier 3 marks pitch outer; with all-zero gains the checksum is 98.
                byteTx[2] = 3;
                for (int i = 3; i < 7; i++)
                    byteTx[i] = bytesP[i - 3];
                for (int i = 7; i < 11; i++)
                    byteTx[i] = bytesI[i - 7];
                for (int i = 11; i < 15; i++)
                    byteTx[i] = bytesD[i - 11];

                byte sum = 255;
                for (int i = 0; i < 18; i++)
                {
                    sum -= byteTx[i];
                }
                byteTx[19] = sum;

                for (int i = 0; i < byteTx.Length; i++)
                {
                    serialPort.Write(byteTx, i, 1);
                }

                swGainPitchOuter.WriteLine("Pitch Outer:\t" + textBoxGainPitchOuterP.Text + "\t" + textBoxGainPitchOuterI.Text + "\t" + textBoxGainPitchOuterD.Text + "\t" + DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Same flow as the roll outer handler, reading the yaw angle boxes.
        /// </summary>
        private void btnSendGainYawAngle_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                byte[] byteTx = new byte[20];
                float outFloat;
                bool error = false;
                byte[] bytesP = new byte[4];
                byte[] bytesI = new byte[4];
                byte[] bytesD = new byte[4];

                if (float.TryParse(textBoxGainYawAngleP.Text, out outFloat))
                {
                    bytesP = BitConverter.GetBytes(outFloat);
                }
                else
                {
                    error = true;
                }

                if (float.TryParse(textBoxGainYawAngleI.Text, out outFloat))
                {
                    bytesI = BitConverter.GetBytes(outFloat);
                }
                else
                {
                    error = true;
                }

                if (float.TryParse(textBoxGainYawAngleD.Text, out outFloat))
                {
                    bytesD = BitConverter.GetBytes(outFloat);
                }
                else
                {
                    error = true;
                }

                if (error == true)
                {
                    if (language == KOR)
                        System.Windows.Forms.MessageBox.Show("보내려는 게인에 문제가 있습니다.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    else if (language == ENG)
                        System.Windows.Forms.MessageBox.Show("Something wrong in PID gain.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                byteTx[0] = Convert.ToByte('G');
                byteTx[1] = Convert.ToByte('S');
                // Identifier 4 marks yaw angle; with all-zero gains the checksum is 97.
                byteTx[2] = 4;
                for (int i = 3; i < 7; i++)
                    byteTx[i] = bytesP[i - 3];
                for (int i = 7; i < 11; i++)
                    byteTx[i] = bytesI[i - 7];
                for (int i = 11; i < 15; i++)
                    byteTx[i] = bytesD[i - 11];

                byte sum = 255;
                for (int i = 0; i < 18; i++)
                {
                    sum -= byteTx[i];
                }
                byteTx[19] = sum;

                for (int i = 0; i < byteTx.Length; i++)
                {
                    serialPort.Write(byteTx, i, 1);
                }

                swGainYawAngle.WriteLine("Yaw Angle:\t" + textBoxGainYawAngleP.Text + "\t" + textBoxGainYawAngleI.Text + "\t" + textBoxGainYawAngleD.Text + "\t" + DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Same flow as the roll outer handler, reading the yaw rate boxes.
        /// </summary>
        private void btnSendGainYawRate_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                byte[] byteTx = new byte[20];
                float outFloat;
                bool error = false;
                byte[] bytesP = new byte[4];
                byte[] bytesI = new byte[4];
                byte[] bytesD = new byte[4];

                if (float.TryParse(textBoxGainYawRateP.Text, out outFloat))
                {
                    bytesP = BitConverter.GetBytes(outFloat);
                }
                else
                {
                    error = true;
                }

                if (float.TryParse(textBoxGainYawRateI.Text, out outFloat))
                {
                    bytesI = BitConverter.GetBytes(outFloat);
                }
                else
                {
                    error = true;
                }

                if (float.TryParse(textBoxGainYawRateD.Text, out outFloat))
                {
                    bytesD = BitConverter.GetBytes(outFloat);
                }
                else
                {
                    error = true;
                }

                if (error == true)
                {
                    if (language == KOR)
                        System.Windows.Forms.MessageBox.Show("보내려는 게인에 문제가 있습니다.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    else if (language == ENG)
                        System.Windows.Forms.MessageBox.Show("Something wrong in PID gain.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                byteTx[0] = Convert.ToByte('G');
                byteTx[1] = Convert.ToByte('S');
                // Identifier 5 marks yaw rate; with all-zero gains the checksum is 96.
                byteTx[2] = 5;
                for (int i = 3; i < 7; i++)
                    byteTx[i] = bytesP[i - 3];
                for (int i = 7; i < 11; i++)
                    byteTx[i] = bytesI[i - 7];
                for (int i = 11; i < 15; i++)
                    byteTx[i] = bytesD[i - 11];

                byte sum = 255;
                for (int i = 0; i < 18; i++)
                {
                    sum -= byteTx[i];
                }
                byteTx[19] = sum;
                
                for (int i = 0; i < byteTx.Length; i++)
                {
                    serialPort.Write(byteTx, i, 1);
                }

                swGainYawRate.WriteLine("Yaw Rate:\t" + textBoxGainYawRateP.Text + "\t" + textBoxGainYawRateI.Text + "\t" + textBoxGainYawRateD.Text + "\t" + DateTime.Now.ToString());
            }
        }

        private void btnSendGainAltInner_Click(object sender, EventArgs e)
        {

        }

        private void btnSendGainAltOuter_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies each gain shown as received into the matching editable box: eighteen fields
        /// covering roll inner and outer, pitch inner and outer, and yaw angle and rate. Nothing is
        /// sent to the port here.
        /// </summary>
        private void buttonCopyGain_Click(object sender, EventArgs e)
        {
            // The coupling checkbox's state is saved and then cleared, so the copy runs with
            // coupling off. It is restored afterwards, before any error message.
            bool checkRP = checkBoxRPCoupling.Checked;
            checkBoxRPCoupling.Checked = false;

            float value;
            bool error = false;
            if (float.TryParse(textBoxReceivedGainRollInnerP.Text, out value))
            {
                // Formatting the parsed value with ToString normalizes the text; for example,
                // "1.500" becomes "1.5". A field that fails to parse leaves its target unchanged
                // while the remaining fields are still copied.
                textBoxGainRollInnerP.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainRollInnerI.Text, out value))
            {
                textBoxGainRollInnerI.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainRollInnerD.Text, out value))
            {
                textBoxGainRollInnerD.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainRollOuterP.Text, out value))
            {
                textBoxGainRollOuterP.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainRollOuterI.Text, out value))
            {
                textBoxGainRollOuterI.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainRollOuterD.Text, out value))
            {
                textBoxGainRollOuterD.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainPitchInnerP.Text, out value))
            {
                textBoxGainPitchInnerP.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainPitchInnerI.Text, out value))
            {
                textBoxGainPitchInnerI.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainPitchInnerD.Text, out value))
            {
                textBoxGainPitchInnerD.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainPitchOuterP.Text, out value))
            {
                textBoxGainPitchOuterP.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainPitchOuterI.Text, out value))
            {
                textBoxGainPitchOuterI.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainPitchOuterD.Text, out value))
            {
                textBoxGainPitchOuterD.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainYawAngleP.Text, out value))
            {
                textBoxGainYawAngleP.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainYawAngleI.Text, out value))
            {
                textBoxGainYawAngleI.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainYawAngleD.Text, out value))
            {
                textBoxGainYawAngleD.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainYawRateP.Text, out value))
            {
                textBoxGainYawRateP.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainYawRateI.Text, out value))
            {
                textBoxGainYawRateI.Text = value.ToString();
            }
            else
            {
                error = true;
            }

            if (float.TryParse(textBoxReceivedGainYawRateD.Text, out value))
            {
                textBoxGainYawRateD.Text = value.ToString();
            }
            else
            {
                error = true;
            }



            // Restored whether or not any field failed, so the user's coupling choice survives the
            // copy.
            checkBoxRPCoupling.Checked = checkRP;

            // One message covers any number of failed fields.
            if (error == true)
            {
                if(language == KOR)
                    System.Windows.Forms.MessageBox.Show("복사하려는 게인이 숫자가 아닙니다.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                else if(language == ENG)
                    System.Windows.Forms.MessageBox.Show("The PID gain is not a number.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens a fixed web page through the shell, with no language check.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://videos.example/playlist/drone-course");
        }

        /// <summary>
        /// Picks the page by language. When language matches neither constant, nothing opens.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if(language == KOR)
                System.Diagnostics.Process.Start("https://store.example/products/kit");
            else if(language == ENG)
                System.Diagnostics.Process.Start("https://store.example/products/kit");
        }

        /// <summary>
        /// The Korean and English settings open different course pages; any other language value
        /// opens nothing.
        /// </summary>
        private void linkLabelInflearnURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (language == KOR)
                System.Diagnostics.Process.Start("https://courses.example/ko/drone-course");
            else if (language == ENG)
                System.Diagnostics.Process.Start("https://courses.example/en/drone-course");
        }

        /// <summary>
        /// Picks the page by language, opening nothing for an unrecognised language value.
        /// </summary>
        private void linkLabelMHIVEURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (language == KOR)
                System.Diagnostics.Process.Start("https://store.example/products/board");
            else if (language == ENG)
                System.Diagnostics.Process.Start("https://store.example/products/board");
        }
        #endregion UI EVENTS

        /// <summary>
        /// Rotates b by angle degrees about its center into a new bitmap whose width and height are
        /// swapped from b's, which fits exactly for quarter turns. For a 100×50 image at 90°, the
        /// target is 50×100 and the origin moves to (25,50) before rotating. The drawing is then
        /// shifted by (−50,−25), so b's center (50,25) lands on the target's center.
        /// </summary>
        private Bitmap rotateImage(Bitmap b, float angle)
        {
            //create a new empty bitmap to hold rotated image
            Bitmap returnBitmap = new Bitmap(b.Height, b.Width);
            //make a graphics object from the empty bitmap
            Graphics g = Graphics.FromImage(returnBitmap);
            //move rotation point to center of image
            g.TranslateTransform((float)returnBitmap.Width / 2, (float)returnBitmap.Height / 2);
            //rotate
            g.RotateTransform(angle);
            //move image back
            g.TranslateTransform(-(float)b.Width / 2, -(float)b.Height / 2);
            //draw passed in image onto graphics object
            g.DrawImage(b, new Point(0, 0));
            // The Graphics object is released here. The returned bitmap belongs to the caller, and
            // b is not disposed.
            g.Dispose();
            return returnBitmap;
        }

        /// <summary>
        /// Probes connectivity by opening a read stream to a well-known web address and returns
        /// true once the stream opens. Any exception, including name-lookup or timeout failures,
        /// gives false. The call blocks the calling thread until the request completes or fails,
        /// and the response body is never read.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            try
            {
                // The using blocks dispose both the stream and the client before the result is
                // returned.
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Releases the designer components only on an explicit dispose, when disposing is true. It
        /// then always lets the base Form finish its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       
    }
}
