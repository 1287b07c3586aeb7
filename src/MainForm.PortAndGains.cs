using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using ZedGraph;

namespace Demo.WindowsForms
{
    public partial class MainForm : Form
    {
        #region Serial port
        /// <summary>
        /// Opens the port chosen in the combo boxes, then unlocks the controls that need a link and
        /// starts the reader thread, the graph thread and the once-a-second link check. If opening
        /// fails, it returns before any of that, so the controls stay locked and no thread is
        /// started.
        /// </summary>
        private void initOpenPort()
        {
            // Set baudrate and portname as the selected item.
            try
            {
                serialPort.PortName = comboBoxComPort.Text;
                // Throws if no baud rate is selected. It is inside the try, so that case ends in
                // the same warning as a port that will not open.
                serialPort.BaudRate = int.Parse(comboBoxBaudRate.SelectedItem.ToString());

                // Open the port.
                serialPort.Open();
            }
            catch (Exception)
            {
                label5.BackColor = Color.Red;

                // Any language other than KOR or ENG shows no text.
                if (this.language == KOR)
                {
                    label5.Text = "통신포트를 연결할 수 없습니다!!";
                    MessageBox.Show("통신포트를 연결할 수 없습니다!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (this.language == ENG)
                {
                    label5.Text = "Cannot open serial port!!";
                    MessageBox.Show("Cannot open serial port!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Returning here keeps every gain, log and send button disabled while the port is
                // closed.
                return;
            }

            // Enable or disable components.
            // Open/close button
            comboBoxComPort.Enabled = false;
            comboBoxBaudRate.Enabled = false;
            buttonRescan.Enabled = false;

            // Buttons about gain sending
            btnSendGainRollInner.Enabled = true;
            btnSendGainRollOuter.Enabled = true;
            btnSendGainPitchInner.Enabled = true;
            btnSendGainPitchOuter.Enabled = true;
            btnSendGainYawAngle.Enabled = true;
            btnSendGainYawRate.Enabled = true;

            // Buttons about gain requests
            btnRequestGainRollInner.Enabled = true;
            btnRequestGainRollOuter.Enabled = true;
            btnRequestGainPitchInner.Enabled = true;
            btnRequestGainPitchOuter.Enabled = true;
            btnRequestGainYawAngle.Enabled = true;
            btnRequestGainYawRate.Enabled = true;
            buttonRequestAllGain.Enabled = true;

            // Data logging buttons
            buttonFileSave.Enabled = true;

            // Send button of the HEX serial port
            btnSendData.Enabled = true;

            // Touch the push button(Open button).
            buttonOpenPort.Text = "Disconnect";

            // Change the label5's color and text. It means the port is opened.
            label5.Text = "Serial Connected";
            label8.Text = "Drone Connection Waiting..";
            label5.BackColor = Color.Blue;

            // Start the thread of getting the FC data.
            ThreadGetAHRS = new Thread(new ThreadStart(GetFCData));
            // The reader thread is started after the port is open, so it never runs against a
            // closed port on this path.
            ThreadGetAHRS.Start();

            // Start the thread of Drawing the graphs.
            ThreadDrawGraph = new Thread(new ThreadStart(DrawGraph));
            ThreadDrawGraph.Start();

            // Start the timer about communication.
            timerCount = 0;
            // One tick each second. The link check counts these ticks, so 3 ticks with no data
            // means about 3 seconds of silence.
            timerCheckComm.Interval = 1000;   // Stop watch operates per 1000ms.
            timerCheckComm.Elapsed += new System.Timers.ElapsedEventHandler(this.timerCheckComm_Elapsed);
            timerCheckComm.Start();

            // Initialize the flag.
            IsFirstGPS = true;

            // Sound alarm stop
            CommFailAlert.Stop();
            LowBattAlert.Stop();
            FailSafeAlert.Stop();
        }

        /// <summary>
        /// If you click the open button,
        /// The existence of the serial port given from user is checked.
        /// If the port is existed, open the port.
        /// Else, make the warning messagebox.
        /// </summary>
        private void buttonOpenPort_Click(object sender, EventArgs e)
        {
            // The same button both connects and disconnects, chosen by the current port state.
            if (serialPort.IsOpen)  // Close port.
            {
                initClosePort();
            }
            else   // Open port.
            {
                initOpenPort();
            }
        }

        private void buttonDeviceMgr_Click(object sender, EventArgs e)
        {
            // 장치 관리자 실행
            Process.Start("devmgmt.msc");
        }

        /// <summary>
        /// Writes the 18 gain text boxes to Latest.ini, one value per line, then closes the six
        /// gain log files. Anything that reads the file back must use the same order: roll, pitch,
        /// yaw; within each, inner or angle before outer or rate; and P, I, D in turn. Box text is
        /// written as typed, so an empty or partly typed box gives an empty or partial line.
        /// </summary>
        private void SaveGainFile()
        {
            // File stream
            fsIni = new FileStream("Gain Log//Latest.ini", FileMode.Create);
            swIni = new StreamWriter(fsIni, Encoding.UTF8);
            // Gain 레지스터 설정
            // - ESC Calibration 모드에서 게인이 일부 바뀌기 때문에,
            // - 우리가 쓰는 게인들을 다 모아서 Gain.ini 파일로 저장하고, 
            // - 그 게인 파일을 읽으면서 게인을 보내면 오류의 가능성이 더 적음.
            // Roll 게인
            swIni.WriteLine(this.textBoxGainRollInnerP.Text);
            swIni.WriteLine(this.textBoxGainRollInnerI.Text);
            swIni.WriteLine(this.textBoxGainRollInnerD.Text);
            swIni.WriteLine(this.textBoxGainRollOuterP.Text);
            swIni.WriteLine(this.textBoxGainRollOuterI.Text);
            swIni.WriteLine(this.textBoxGainRollOuterD.Text);
            // Pitch 게인
            swIni.WriteLine(this.textBoxGainPitchInnerP.Text);
            swIni.WriteLine(this.textBoxGainPitchInnerI.Text);
            swIni.WriteLine(this.textBoxGainPitchInnerD.Text);
            swIni.WriteLine(this.textBoxGainPitchOuterP.Text);
            swIni.WriteLine(this.textBoxGainPitchOuterI.Text);
            swIni.WriteLine(this.textBoxGainPitchOuterD.Text);
            // Yaw 게인
            swIni.WriteLine(this.textBoxGainYawAngleP.Text);
            swIni.WriteLine(this.textBoxGainYawAngleI.Text);
            swIni.WriteLine(this.textBoxGainYawAngleD.Text);
            swIni.WriteLine(this.textBoxGainYawRateP.Text);
            swIni.WriteLine(this.textBoxGainYawRateI.Text);
            swIni.WriteLine(this.textBoxGainYawRateD.Text);
            swIni.Close();
            fsIni.Close();
            // Log 파일 닫기
            swGainRollInner.Close();
            fsGainRollInner.Close();

            swGainRollOuter.Close();
            fsGainRollOuter.Close();

            swGainPitchInner.Close();
            fsGainPitchInner.Close();

            swGainPitchOuter.Close();
            fsGainPitchOuter.Close();

            swGainYawAngle.Close();
            fsGainYawAngle.Close();

            swGainYawRate.Close();
            fsGainYawRate.Close();
        }

        #endregion

        

        /// <summary>
        /// If user terminate this program,
        /// this callback function is called.
        /// What to be done before termination should be written in this function.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 포트가 열려있는 상태에서 폼 닫을 경우, exception 발생하고 다시 열 때 오류 발생한다.
            // 그러니 닫기 전에 포트를 닫아준다.
            if (serialPort.IsOpen)
            {
                // The port is closed first, as the comment above says, so it can be opened again
                // on the next run.
                serialPort.Close();         // Disconnect the serial port.
            }

            // Gains are written out on every close, whether or not a port was ever opened.
            this.SaveGainFile();

            // Close the sensor logs only if logging is running, because otherwise these writers
            // may never have been created.
            if (IsFileSaving == true)
            {
                IsFileSaving = false;
                swSensorData.Close();
                fsSensorData.Close();
                swSensorData2.Close();
                fsSensorData2.Close();
            }

            // Stop threads by aborting it.
            if (ThreadDrawGraph != null && ThreadDrawGraph.IsAlive) ThreadDrawGraph.Abort();
            // Both threads are stopped by Abort; the reader first gets the time to end by itself,
            // as in initClosePort.
            if (ThreadGetAHRS != null && ThreadGetAHRS.IsAlive) ThreadGetAHRS.Join(500);
            if (ThreadGetAHRS != null && ThreadGetAHRS.IsAlive) ThreadGetAHRS.Abort();
            // Mono plays a looping alarm on a thread of its own that would keep the program alive.
            CommFailAlert.Stop();
            LowBattAlert.Stop();
            FailSafeAlert.Stop();

            // Close the marker image streams.
            msRedDot.Close();
            msGreenDot.Close();
        }

        /// <summary>
        /// When you clicked a button named "Start File Logging",
        /// a text file about sensor values will be made.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFileSave_Click(object sender, EventArgs e)
        {
            // One button starts and stops logging. IsFileSaving chooses the branch and must stay
            // in step with the open or closed state of the four log streams.
            if (IsFileSaving == false)   // 로깅 안할때, 로깅 시작
            {
                IsFileSaving = true;
                buttonFileSave.Text = "Stop Log";

                // 센서 데이터 로깅 파일 열기
                fsSensorData = new FileStream("Sensor Log//AHRS_"
                    + DateTime.Now.Year.ToString()
                    + DateTime.Now.Month.ToString("D2")
                    + DateTime.Now.Day.ToString("D2") + "_"
                    + DateTime.Now.Hour.ToString("D2")
                    + DateTime.Now.Minute.ToString("D2")
                    + DateTime.Now.Second.ToString("D2") + ".txt"
                    , FileMode.Create);
                // The file name is the prefix plus the local time as yyyyMMdd_HHmmss. Two starts
                // within the same second give the same name, and FileMode.Create overwrites the
                // earlier file.
                swSensorData = new StreamWriter(fsSensorData, Encoding.UTF8);
                // Header row. Each data row written elsewhere must follow the same tab-separated
                // column order.
                swSensorData.WriteLine("Roll\tPitch\tYaw\tAlt\tRollSetpoint\tPitchSetpoint\tYawSetpoint\tAltSetpoint");

                // GPS 데이터 로깅 파일 열기
                fsSensorData2 = new FileStream("Sensor Log//GPS_"
                    + DateTime.Now.Year.ToString()
                    + DateTime.Now.Month.ToString("D2")
                    + DateTime.Now.Day.ToString("D2") + "_"
                    + DateTime.Now.Hour.ToString("D2")
                    + DateTime.Now.Minute.ToString("D2")
                    + DateTime.Now.Second.ToString("D2") + ".txt"
                    , FileMode.Create);
                swSensorData2 = new StreamWriter(fsSensorData2, Encoding.UTF8);
                // The GPS log header uses Korean column names, whichever interface language is
                // selected.
                swSensorData2.WriteLine("위도(LAT)\t경도(LNG)\t배터리(V)\tiBus.SwA\tiBus.SwC\tFailsafe");

            }
            else   // 로깅 중단.
            {
                // The flag is cleared before the streams are closed, so any writer that checks it
                // stops using them.
                IsFileSaving = false;
                swSensorData.Close();
                fsSensorData.Close();
                swSensorData2.Close();
                fsSensorData2.Close();
                buttonFileSave.Text = "Start Log";
            }
        }

        /// <summary>
        /// 그래프 변경. Roll, Pitch, Yaw angle, Altitude 중 선택.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // With the graph turned off, the axes and the sample lists are left as they were.
            if (radioButtonGraphOff.Checked == true) return;   // No graph.

            // Common x-axis scale setting
            SampleCount = 0;
            PointPairListSensors1.Clear();
            PointPairListSensors2.Clear();
            GraphPaneSensors.XAxis.Scale.Min = XAxisMin = 0;
            GraphPaneSensors.XAxis.Scale.Max = XAxisMax = MaxSampleCount;

            // Common y-axis scale setting (default value)
            GraphPaneSensors.YAxis.Scale.Min = 0;
            // Default range for the case where no mode below matches. Every listed mode replaces
            // it.
            GraphPaneSensors.YAxis.Scale.Max = 1;

            if (radioButtonRoll.Checked == true)
            {
                LineItemSensors1.Label.Text = "Roll Angle";
                // An empty label keeps the unused second curve out of the legend.
                LineItemSensors2.Label.Text = "";
                GraphPaneSensors.YAxis.Scale.Min = -25;
                GraphPaneSensors.YAxis.Scale.Max = 25;
            }
            else if (radioButtonPitch.Checked == true)
            {
                LineItemSensors1.Label.Text = "Pitch Angle";
                LineItemSensors2.Label.Text = "";
                GraphPaneSensors.YAxis.Scale.Min = -25;
                GraphPaneSensors.YAxis.Scale.Max = 25;
            }
            else if (radioButtonYaw.Checked == true)
            {
                LineItemSensors1.Label.Text = "Yaw Angle (Magnetic North)";
                LineItemSensors2.Label.Text = "";
                GraphPaneSensors.YAxis.Scale.Min = -5;
                // Heading runs 0 to 360, so a margin of 5 on each side keeps values at the ends
                // visible.
                GraphPaneSensors.YAxis.Scale.Max = 365;
            }
            else if (radioButtonRollPitch.Checked == true)
            {
                LineItemSensors1.Label.Text = "Roll Angle";
                LineItemSensors2.Label.Text = "Pitch Angle";
                GraphPaneSensors.YAxis.Scale.Min = -25;
                GraphPaneSensors.YAxis.Scale.Max = 25;
            }
            else if (radioButtonAlt.Checked == true)
            {
                LineItemSensors1.Label.Text = "Baro Alt";
                LineItemSensors2.Label.Text = "";
                GraphPaneSensors.YAxis.Scale.Min = 0;
                GraphPaneSensors.YAxis.Scale.Max = 50;
            }
            else if (radioButtonRollAndRef.Checked == true)
            {
                LineItemSensors1.Label.Text = "Roll Angle";
                LineItemSensors2.Label.Text = "Roll Setpoint";
                GraphPaneSensors.YAxis.Scale.Min = -25;
                GraphPaneSensors.YAxis.Scale.Max = 25;
            }
            else if (radioButtonPitchAndRef.Checked == true)
            {
                LineItemSensors1.Label.Text = "Pitch Angle";
                LineItemSensors2.Label.Text = "Pitch Setpoint";
                GraphPaneSensors.YAxis.Scale.Min = -25;
                GraphPaneSensors.YAxis.Scale.Max = 25;
            }
            else if (radioButtonYawAndRef.Checked == true)
            {
                LineItemSensors1.Label.Text = "Yaw Angle (Magnetic North)";
                LineItemSensors2.Label.Text = "Yaw Setpoint";
                GraphPaneSensors.YAxis.Scale.Min = -5;
                GraphPaneSensors.YAxis.Scale.Max = 365;
            }
            else if (radioButtonAltAndRef.Checked == true)
            {
                LineItemSensors1.Label.Text = "Baro Alt";
                LineItemSensors2.Label.Text = "Baro Alt Setpoint";
                GraphPaneSensors.YAxis.Scale.Min = 0;
                GraphPaneSensors.YAxis.Scale.Max = 50;
            }

            // Revise the graph.
            GraphSensors.AxisChange();
            GraphSensors.Invalidate();
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Clear the combobox.
            comboBoxComPort.Items.Clear();

            // Rescan and add all the existed ports in the list of it's items.
            comboBoxComPort.BeginUpdate();
            // Each port found is also set as the text, so the last port returned ends up selected.
            // If no ports are found, the list is empty and the text keeps its old value.
            foreach (string s in SerialPort.GetPortNames())
            {
                comboBoxComPort.Items.Add(s);
                comboBoxComPort.Text = s;
            }
            comboBoxComPort.EndUpdate();
        }

        /// <summary>
        /// Every 1000ms, this function is called.
        /// Count the number of getting the data from the serialport.
        /// If the count value reaches 3, print the message says that the FC is not connected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void timerCheckComm_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Avoid inter-thread call error.
            Control.CheckForIllegalCrossThreadCalls = false;

            // timerCount only feeds the on-screen counter. CommCount is the one that drives the
            // link check.
            timerCount++;    // Count the number of calling this function.
            CommCount++;     // It'll be zeroed if data receiving is done.

            // 통신 정상 표시.
            // 조건:
            // 1. 360 프로토콜 수신함.
            // 2. 타이머 돌아가서 계산하기 전에 데이터로 인해 타이머 변수 수정시 오류 발생할 수 있으므로 이전에 받은 값으로 param.
            label23.Text = "Communication counting..." + Convert.ToString(timerCount);
            // IsCommReceived is set when data arrives and is consumed here once per tick, so data
            // has to arrive again before the next tick to keep the link shown as up.
            if (IsCommReceived)
            {
                IsCommConnected = true;
                IsCommReceived = false;
                // Clearing CommCount restarts the 3-tick countdown to "no data".
                CommCount = 0;
                label8.BackColor = Color.Green;
                label8.Text = "FC Data Received..OK";

                // 통신두절 경고음 종료
                if (!isPlayingFailsafe) CommFailAlert.Stop();

                // 저전압 체크
                if (!isPlayingFailsafe && FCData.Battery <= 10.0f)
                {
                    // The battery reading at or below 10.0 triggers the alarm on every tick that
                    // has data, unless the user has muted it.
                    if (!checkBoxLowBattAlertOff.Checked) LowBattAlert.PlayLooping();
                    else LowBattAlert.Stop();
                }
            }
            // 통신 안됨 체크
            else if (CommCount >= 3)
            {
                IsCommConnected = false;
                label8.BackColor = Color.Red;
                label8.Text = "NO DATA FROM FC!!";

                if (!isPlayingFailsafe && !checkBoxCommFailAlertOff.Checked) CommFailAlert.PlayLooping();
            }
        }
        
        /// <summary>
        /// Send the roll inner PID gains to the FC.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendGainRollInner_Click(object sender, EventArgs e)
        {
            // Check whether the serial port is open or not.
            if (serialPort.IsOpen)
            {
                byte[] NewGain = new byte[20];
                float tmp_float;
                bool gainError = false;

                // Byte 배열로 변환
                byte[] SP = new byte[4];
                byte[] IP = new byte[4];
                byte[] DP = new byte[4];
                // All three boxes are parsed before anything is sent, so one bad value sends
                // nothing at all rather than a frame with some gains set to zero.
                if (float.TryParse(textBoxGainRollInnerP.Text, out tmp_float) == true)
                {
                    // BitConverter writes the float in this machine's byte order, so the receiver
                    // must read it in the same order.
                    SP = BitConverter.GetBytes(tmp_float);
                }
                else gainError = true;
                if (float.TryParse(textBoxGainRollInnerI.Text, out tmp_float) == true)
                {
                    IP = BitConverter.GetBytes(tmp_float);
                }
                else gainError = true;
                if (float.TryParse(textBoxGainRollInnerD.Text, out tmp_float) == true)
                {
                    DP = BitConverter.GetBytes(tmp_float);
                }
                else gainError = true;
                
                if (gainError)
                {
                    if (this.language == KOR)
                    {
                        MessageBox.Show("보내려는 게인에 문제가 있습니다.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (this.language == ENG)
                    {
                        MessageBox.Show("Something wrong in PID gain.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                NewGain[0] = 0x47;
                NewGain[1] = 0x53;
                NewGain[2] = 0x00;
                for (int i = 3; i < (3 + 4); i++)
                    NewGain[i] = SP[i - 3];
                for (int i = 7; i < (7 + 4); i++)
                    NewGain[i] = IP[i - 7];
                for (int i = 11; i < (11 + 4); i++)
                    NewGain[i] = DP[i - 11];

                // Checksum is 0xFF minus bytes 0 to 17, wrapping modulo 256. Byte 18 is not
                // included. Example for a roll-inner request: 0xFF - 0x47 - 0x53 - 0x10 - 0x00 =
                // 255 - 71 - 83 - 16 = 85 = 0x55.
                byte checkSum = 0xff;
                for (int i = 0; i < 18; i++)
                {
                    checkSum = (byte)(checkSum - NewGain[i]);
                }
                NewGain[19] = checkSum;

                // Request Gain MSG
                for (int i = 0; i < (NewGain.Length); i++)
                {
                    // The frame is written one byte per call, in order, bytes 0 to 19.
                    serialPort.Write(NewGain, i, 1);
                }

                // Store the gain by outputting the strings into physical files.
                swGainRollInner.WriteLine("Roll Inner:\t" + textBoxGainRollInnerP.Text + "\t" + textBoxGainRollInnerI.Text + "\t" + textBoxGainRollInnerD.Text + "\t" + DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Stop the low battery alarm when it is disabled.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxLowBattAlertOff_CheckedChanged(object sender, EventArgs e)
        {
            // Only stops the sound. Unchecking it does not restart the alarm; the next timer tick
            // with data does that.
            if (this.checkBoxLowBattAlertOff.Checked) LowBattAlert.Stop();
        }

        /// <summary>
        /// Stop the communication fail alarm when it is disabled.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxCommFailAlertOff_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCommFailAlertOff.Checked) CommFailAlert.Stop();
        }

        private void buttonClearTextBox_Click(object sender, EventArgs e)
        {
            textBoxSerialReceive.Clear();
        }

        private void btnSendData_Click(object sender, EventArgs e)
        {
            if (this.radioButtonTxASCII.Checked == true)  // ASCII format
            {
                // In ASCII mode an empty box is rejected. Other text is sent as it is, with an
                // optional newline.
                if (this.textBoxSerialAsciiSend.Text == "")
                {
                    if (this.language == KOR)
                    {
                        MessageBox.Show("보내려는 메시지에 문제가 있습니다.");
                    }
                    else if (this.language == ENG)
                    {
                        MessageBox.Show("Something wrong in the message.");
                    }
                    return;
                }
                
                // 문자열 송신
                serialPort.Write(textBoxSerialAsciiSend.Text);
                // 가볍게 줄바꿈(\n 0x0a) 보내기
                if(this.checkBoxAddNL.Checked == true)
                    serialPort.Write("\n");
            }
            else if (this.radioButtonTxHEX.Checked)  // HEX format
            {
                // 빈 Tx Data 검사
                // (문자+숫자+공백) 이외 문자 입력 제한은 되지 않음.
                // MCU로 전송하는 종료문자를 " "(공백문자)로 하므로.
                if (this.textBoxSerialHexSend.Text == "")
                {
                    if (this.language == KOR)
                    {
                        MessageBox.Show("보내려는 메시지에 문제가 있습니다.");
                    }
                    else if (this.language == ENG)
                    {
                        MessageBox.Show("Something wrong in the message.");
                    }
                    return;
                }

                // 입력받은 Tx data에서 선행 공백 삭제 및
                // 사이 사이에 2 이상의 공백문자가 있는 경우, 1개의 공백문자만 있도록 삭제
                char[] txString = textBoxSerialHexSend.Text.ToCharArray();

                // 뒷부분 공백 모두 제거
                while (txString.Length > 0 && txString[txString.Length - 1] == ' ')
                {
                    this.textBoxSerialHexSend.Text = this.textBoxSerialHexSend.Text.Remove(txString.Length - 1, 1);
                    txString = this.textBoxSerialHexSend.Text.ToCharArray();
                }
                // 앞부분 공백 모두 제거
                while (txString.Length > 0 && txString[0] == ' ')
                {
                    this.textBoxSerialHexSend.Text = this.textBoxSerialHexSend.Text.Remove(0, 1);
                    txString = this.textBoxSerialHexSend.Text.ToCharArray();
                }
                // 중간부분에서 2개 이상의 연속적인 공백은 1개만 남기고 모두 제거
                for (int i = 0; i < (txString.Length - 1); i++)
                {
                    if (txString[i] == ' ' && txString[i + 1] == ' ' )
                    {
                        this.textBoxSerialHexSend.Text = this.textBoxSerialHexSend.Text.Remove(i, 1);
                        txString = this.textBoxSerialHexSend.Text.ToCharArray();
                        i = 0;
                    }
                }
                // 공백을 기준으로 쪼개서 Byte형 배열에 저장.
                try
                {
                    // Split with an empty separator array splits on any whitespace. Each token is
                    // parsed as base 16, so "0A 1F ff" becomes {0x0A, 0x1F, 0xFF}. A token above
                    // ff, or one that is not hex, throws, and nothing is sent.
                    byte[] TxData = this.textBoxSerialHexSend.Text.Split(new char[0])
                        .Select(s => Convert.ToByte(s, 16))
                        .ToArray();
                    // Serial Port 열려있으면 보냄.
                    if (serialPort.IsOpen) serialPort.Write(TxData, 0, TxData.Length);
                }
                catch
                {
                    if (this.language == KOR)
                    {
                        MessageBox.Show("보낼 데이터가 0부터 ff 사이여야 함!");
                    }
                    else if (this.language == ENG)
                    {
                        MessageBox.Show("The data should be between 0x00 to 0xff");
                    }
                }
            }
        }

        private void buttonOpenGainLogFolder_Click(object sender, EventArgs e)
        {
            // 로깅 폴더 열기
            Process.Start("Gain Log");
        }

        /// <summary>
        /// When roll/pitch coupling is checked, each roll box copies into its pitch twin and each
        /// pitch box copies back. Setting Text to the value it already holds raises no TextChanged,
        /// so the copying stops after one round.
        /// </summary>
        private void textBoxGainRollInnerP_TextChanged(object sender, EventArgs e)
        {
            if (checkBoxRPCoupling.Checked == true)
            {
                textBoxGainPitchInnerP.Text = textBoxGainRollInnerP.Text;
            }
        }

        private void textBoxGainRollInnerI_TextChanged(object sender, EventArgs e)
        {
            if (checkBoxRPCoupling.Checked == true)
            {
                textBoxGainPitchInnerI.Text = textBoxGainRollInnerI.Text;
            }
        }

        private void textBoxGainRollInnerD_TextChanged(object sender, EventArgs e)
        {
            if (checkBoxRPCoupling.Checked == true)
            {
                textBoxGainPitchInnerD.Text = textBoxGainRollInnerD.Text;
            }
        }

        private void textBoxGainRollOuterP_TextChanged(object sender, EventArgs e)
        {
            if (checkBoxRPCoupling.Checked == true)
            {
                textBoxGainPitchOuterP.Text = textBoxGainRollOuterP.Text;
            }
        }

        private void textBoxGainRollOuterI_TextChanged(object sender, EventArgs e)
        {
            if (checkBoxRPCoupling.Checked == true)
            {
                textBoxGainPitchOuterI.Text = textBoxGainRollOuterI.Text;
            }
        }

        private void textBoxGainRollOuterD_TextChanged(object sender, EventArgs e)
        {
            if (checkBoxRPCoupling.Checked == true)
            {
                textBoxGainPitchOuterD.Text = textBoxGainRollOuterD.Text;
            }
        }

        private void textBoxGainPitchInnerP_TextChanged(object sender, EventArgs e)
        {
            if (checkBoxRPCoupling.Checked == true)
            {
                textBoxGainRollInnerP.Text = textBoxGainPitchInnerP.Text;
            }
        }

        private void textBoxGainPitchInnerI_TextChanged(object sender, EventArgs e)
        {
            if (checkBoxRPCoupling.Checked == true)
            {
                textBoxGainRollInnerI.Text = textBoxGainPitchInnerI.Text;
            }
        }

        private void textBoxGainPitchInnerD_TextChanged(object sender, EventArgs e)
        {
            if (checkBoxRPCoupling.Checked == true)
            {
                textBoxGainRollInnerD.Text = textBoxGainPitchInnerD.Text;
            }
        }

        private void textBoxGainPitchOuterP_TextChanged(object sender, EventArgs e)
        {
            if (checkBoxRPCoupling.Checked == true)
            {
                textBoxGainRollOuterP.Text = textBoxGainPitchOuterP.Text;
            }
        }

        private void textBoxGainPitchOuterI_TextChanged(object sender, EventArgs e)
        {
            if (checkBoxRPCoupling.Checked == true)
            {
                textBoxGainRollOuterI.Text = textBoxGainPitchOuterI.Text;
            }
        }

        private void textBoxGainPitchOuterD_TextChanged(object sender, EventArgs e)
        {
            if (checkBoxRPCoupling.Checked == true)
            {
                textBoxGainRollOuterD.Text = textBoxGainPitchOuterD.Text;
            }
        }

        /// <summary>
        /// Shared key filter for the gain boxes. Control keys such as backspace always pass.
        /// Otherwise only digits and one each of '.', '-' and '+' are accepted. Their position is
        /// not checked, and pasted text does not go through this filter.
        /// </summary>
        private void textBoxGain_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsControl(e.KeyChar))
                && !(Char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.')
                && (e.KeyChar != '-')
                && (e.KeyChar != '+'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }
            // only allow one minus
            if ((e.KeyChar == '-') && ((sender as TextBox).Text.IndexOf('-') > -1))
            {
                e.Handled = true;
            }
            // only allow one plus
            if ((e.KeyChar == '+') && ((sender as TextBox).Text.IndexOf('+') > -1))
            {
                e.Handled = true;
            }
        }

        private void buttonRequestAllGain_Click(object sender, EventArgs e)
        {
            // Check whether the serial port is open or not.
            if (serialPort.IsOpen)
            {
                // Request frame: byte 2 = 0x10 marks a request, and byte 3 selects the loop. Here
                // it is 0x06, for all of them; 0x00 to 0x05 are used by the single-loop buttons
                // below. The remaining bytes up to 18 are zero. For this frame the checksum is
                // 0x55 - 0x06 = 0x4F.
                byte[] GainRequest = new byte[20];
                GainRequest[0] = 0x47;  // G
                GainRequest[1] = 0x53;  // S
                GainRequest[2] = 0x10;  // Request/Response
                GainRequest[3] = 0x06;  // Gain FUNC type/Kp

                // Checksum
                byte checkSum = 0xff;
                for (int i = 0; i < 18; i++)
                {
                    checkSum = (byte)(checkSum - GainRequest[i]);
                }
                GainRequest[19] = checkSum;

                // Request Gain MSG
                for (int i = 0; i < (GainRequest.Length); i++)
                {
                    serialPort.Write(GainRequest, i, 1);
                }
            }
        }

        private void btnRequestGainRollInner_Click(object sender, EventArgs e)
        {
            // Check whether the serial port is open or not.
            if (serialPort.IsOpen)
            {
                byte[] GainRequest = new byte[20];
                GainRequest[0] = 0x47;  // G
                GainRequest[1] = 0x53;  // S
                GainRequest[2] = 0x10;  // Request/Response
                // 0x00 selects roll inner. The checksum works out to 0x55.
                GainRequest[3] = 0x00;  // Gain FUNC type/Kp

                // Checksum
                byte checkSum = 0xff;
                for (int i = 0; i < 18; i++)
                {
                    checkSum = (byte)(checkSum - GainRequest[i]);
                }
                GainRequest[19] = checkSum;

                // Request Gain MSG
                for (int i = 0; i < (GainRequest.Length); i++)
                {
                    serialPort.Write(GainRequest, i, 1);
                }
            }
        }

        private void btnRequestGainRollOuter_Click(object sender, EventArgs e)
        {
            // Check whether the serial port is open or not.
            if (serialPort.IsOpen)
            {
                byte[] GainRequest = new byte[20];
                GainRequest[0] = 0x47;  // G
                GainRequest[1] = 0x53;  // S
                GainRequest[2] = 0x10;  // Request/Response
                // 0x01 selects roll outer. The checksum is 0x54.
                GainRequest[3] = 0x01;  // Gain FUNC type/Kp

                // Checksum
                byte checkSum = 0xff;
                for (int i = 0; i < 18; i++)
                {
                    checkSum = (byte)(checkSum - GainRequest[i]);
                }
                GainRequest[19] = checkSum;

                // Request Gain MSG
                for (int i = 0; i < (GainRequest.Length); i++)
                {
                    serialPort.Write(GainRequest, i, 1);
                }
            }
        }

        private void btnRequestGainPitchInner_Click(object sender, EventArgs e)
        {
            // Check whether the serial port is open or not.
            if (serialPort.IsOpen)
            {
                byte[] GainRequest = new byte[20];
                GainRequest[0] = 0x47;  // G
                GainRequest[1] = 0x53;  // S
                GainRequest[2] = 0x10;  // Request/Response
                // 0x02 selects pitch inner. The checksum is 0x53.
                GainRequest[3] = 0x02;  // Gain FUNC type/Kp

                // Checksum
                byte checkSum = 0xff;
                for (int i = 0; i < 18; i++)
                {
                    checkSum = (byte)(checkSum - GainRequest[i]);
                }
                GainRequest[19] = checkSum;

                // Request Gain MSG
                for (int i = 0; i < (GainRequest.Length); i++)
                {
                    serialPort.Write(GainRequest, i, 1);
                }
            }
        }

        private void btnRequestGainPitchOuter_Click(object sender, EventArgs e)
        {
            // Check whether the serial port is open or not.
            if (serialPort.IsOpen)
            {
                byte[] GainRequest = new byte[20];
                GainRequest[0] = 0x47;  // G
                GainRequest[1] = 0x53;  // S
                GainRequest[2] = 0x10;  // Request/Response
                // 0x03 selects pitch outer. The checksum is 0x52.
                GainRequest[3] = 0x03;  // Gain FUNC type/Kp

                // Checksum
                byte checkSum = 0xff;
                for (int i = 0; i < 18; i++)
                {
                    checkSum = (byte)(checkSum - GainRequest[i]);
                }
                GainRequest[19] = checkSum;

                // Request Gain MSG
                for (int i = 0; i < (GainRequest.Length); i++)
                {
                    serialPort.Write(GainRequest, i, 1);
                }
            }
        }

        private void btnRequestGainYawAngle_Click(object sender, EventArgs e)
        {
            // Check whether the serial port is open or not.
            if (serialPort.IsOpen)
            {
                byte[] GainRequest = new byte[20];
                GainRequest[0] = 0x47;  // G
                GainRequest[1] = 0x53;  // S
                GainRequest[2] = 0x10;  // Request/Response
                // 0x04 selects yaw angle. The checksum is 0x51.
                GainRequest[3] = 0x04;  // Gain FUNC type/Kp

                // Checksum
                byte checkSum = 0xff;
                for (int i = 0; i < 18; i++)
                {
                    checkSum = (byte)(checkSum - GainRequest[i]);
                }
                GainRequest[19] = checkSum;

                // Request Gain MSG
                for (int i = 0; i < (GainRequest.Length); i++)
                {
                    serialPort.Write(GainRequest, i, 1);
                }
            }
        }

        private void btnRequestGainYawRate_Click(object sender, EventArgs e)
        {
            // Check whether the serial port is open or not.
            if (serialPort.IsOpen)
            {
                byte[] GainRequest = new byte[20];
                GainRequest[0] = 0x47;  // G
                GainRequest[1] = 0x53;  // S
                GainRequest[2] = 0x10;  // Request/Response
                // 0x05 selects yaw rate. The checksum is 0x50.
                GainRequest[3] = 0x05;  // Gain FUNC type/Kp

                // Checksum
                byte checkSum = 0xff;
                for (int i = 0; i < 18; i++)
                {
                    checkSum = (byte)(checkSum - GainRequest[i]);
                }
                GainRequest[19] = checkSum;

                // Request Gain MSG
                for (int i = 0; i < (GainRequest.Length); i++)
                {
                    serialPort.Write(GainRequest, i, 1);
                }
            }
        }

        private void btnRequestGainAltInner_Click(object sender, EventArgs e)
        {
        }

        private void btnRequestGainAltOuter_Click(object sender, EventArgs e)
        {
        }

        private void btnGraphExpand_Click(object sender, EventArgs e)
        {
            // Toggles between thick lines on a 650-pixel-high panel and thin lines on a 400-pixel
            // panel. The button text follows the current language.
            if (!GraphEnlarge)
            {
                GraphEnlarge = true;
                this.LineItemSensors1.Line.Width = 2.0f;
                this.LineItemSensors2.Line.Width = 2.0f;
                this.panelGCSMenu.Size = new Size(779, 650);

                if (this.language == KOR)
                {
                    this.btnGraphExpand.Text = "그래프 작게보기";
                }
                else if (this.language == ENG)
                {
                    this.btnGraphExpand.Text = "Reduce graph";
                }
            }
            else if (GraphEnlarge)
            {
                GraphEnlarge = false;
                this.LineItemSensors1.Line.Width = 1f;
                this.LineItemSensors2.Line.Width = 1f;
                this.panelGCSMenu.Size = new Size(779, 400);

                if (this.language == KOR)
                {
                    this.btnGraphExpand.Text = "그래프 크게보기";
                }
                else if (this.language == ENG)
                {
                    this.btnGraphExpand.Text = "Enlarge graph";
                }
            }
        }

        private void checkBoxFailSafeAlertOff_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxFailSafeAlertOff.Checked)
            {
                FailSafeAlert.Stop();
            }
            else
            {
                // Unmuting restarts the alarm at once if the fail-safe flag is still nonzero,
                // without waiting for new data.
                if (FCData.iBus_FailSafe != 0) FailSafeAlert.PlayLooping();
            }
        }

        private void buttonOpenSensorLogFolder_Click(object sender, EventArgs e)
        {
            // 로깅 폴더 열기
            Process.Start("Sensor Log");
        }

        private void buttonLangSel_Click(object sender, EventArgs e)
        {
            // Swaps between KOR and ENG and relabels the controls. Text set at other times,
            // such as status labels and message boxes, uses the language in force at that moment.
            if (this.language == KOR)
            {
                this.language = ENG;

                // Button
                buttonLangSel.Text = "Change to Korean";
                this.label9.Text = "Battery volt:";
                this.label34.Text = "Baro Alt:";
                this.checkBoxDroneCenterFix.Text = "Fix drone to center";
                this.checkBoxCommFailAlertOff.Text = "Disable communication fail alarm";
                this.checkBoxLowBattAlertOff.Text = "Disable low battery alarm";
                this.checkBoxFailSafeAlertOff.Text = "Disable fail-safe alarm";
                this.checkBoxEnableTerminal.Text = "Enable Terminal (Software slows down when enabled. Oops sorry)";
                this.buttonDeviceMgr.Text = "Dev mgr";
                this.label47.Text = "※ When entering HEX, values \u200B\u200Bare separated by space.";
                this.label49.Text = "※ When entering HEX, the prefix \"0x\" is not added.";
                this.label39.Text = "※ Only numbers available";
                // The graph button label follows the current enlarge state, so switching language
                // keeps its meaning.
                if (GraphEnlarge) this.btnGraphExpand.Text = "Reduce graph";
                else if (!GraphEnlarge) this.btnGraphExpand.Text = "Enlarge graph";
                linkLabelInflearnURL.Text = "STM32 Drone Programming course";
                linkLabel1.Text = "STM32F4 Tutorial course";
                linkLabelMHIVEURL.Text = "Buy MH-FC V2.2";
                linkLabel2.Text = "Buy STM32F4 Evaluation kit";
            }
            else if (this.language == ENG)
            {
                this.language = KOR;

                buttonLangSel.Text = "Change to English";
                this.label9.Text = "배터리 전압:";
                this.label34.Text = "기압 고도:";
                this.checkBoxDroneCenterFix.Text = "드론 중앙 고정";
                this.checkBoxCommFailAlertOff.Text = "통신두절 경고음 끄기";
                this.checkBoxLowBattAlertOff.Text = "저전압 경고음 끄기";
                this.checkBoxFailSafeAlertOff.Text = "Fail-safe 경고음 끄기";
                this.checkBoxEnableTerminal.Text = "Enable Terminal (켜면 프로그램 느려짐)";
                this.buttonDeviceMgr.Text = "장치관리자";
                this.label47.Text = "※ HEX 입력 시, 띄어쓰기로 값을 구분함.";
                this.label49.Text = "※ HEX 입력 시, 접두어 \"0x\" 는 붙이지 않음.";
                this.label39.Text = "※ 숫자만 입력 가능";
                if (GraphEnlarge) this.btnGraphExpand.Text = "그래프 작게보기";
                else if (!GraphEnlarge) this.btnGraphExpand.Text = "그래프 크게보기";
                linkLabelInflearnURL.Text = "자작드론 개발하기 강좌보기";
                linkLabel1.Text = "STM32F4 따라하기 강좌보기";
                linkLabelMHIVEURL.Text = "MH-FC V2.2 구매하기";
                linkLabel2.Text = "STM32F4 실습보드셋트 구매하기";
            }
        }
    } // public partial class MainForm : Form
} // namespace Demo.WindowsForms
