/*
 * Lets a user open a PLC link through one IPS7Lnk.IPS7 object, read ranges of a chosen data area
 * and list the values. Open parses the connection settings and calls OpenEx, and SetbOpened then
 * switches which controls are usable, so reads can only be started between Open and Close. Each
 * single-read button goes through UpdateData, calls Rd into one of four fixed typed buffers and
 * passes a type code to FillDataList, which formats the rows using GetAddrName. The multi read
 * builds a batch of requests, copies the results into the same buffers and lists them through
 * AddDataToList. m_Err carries the last result to ShowStatus, and a timer polls the connection
 * state for ConnectStatus.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;


namespace CsIPS7LnkDemo
{
    /// <summary>
    /// <para>Example programm for IPS7-LNK-Series in C#.</para>
    /// <para>Work with Net-Library</para>
    /// <para>Created with Visual C# .Net V. 2.0</para>
    /// </summary>
    public partial class Form1 : Form
    {

        /// <summary>
        /// The single IPS7 instance shared by every handler; OpenEx, Rd, RdMultiBuffered, Connect
        /// and Close all act on it.
        /// </summary>
        IPS7Lnk.IPS7 Plc = new IPS7Lnk.IPS7();
        /// <summary>
        /// Last connection state shown in ConnectStatus; btnConnect_Click and StatusTimer_Tick set
        /// it, and SetbOpened forces it to false on every open or close.
        /// </summary>
        bool m_bConnected;
        bool m_bOpened = false;
        /// <summary>
        /// Result buffers of 2048 elements each, one per element type, reused by every read;
        /// FillDataList and AddDataToList read the values back from here, so a read and its display
        /// must use the same buffer.
        /// </summary>
        ushort[] m_WordBuf = new ushort[2048];
        double[] m_DoubleBuf = new double[2048];
        uint[] m_DWordBuf = new uint[2048];
        byte[] m_ByteBuf = new byte[2048];
        /// <summary>
        /// Parsed copies of the text boxes and combo boxes; UpdateData and btnOpen_Click fill them
        /// just before each call, so they hold the values from the most recent click, not the live
        /// text.
        /// </summary>
        uint m_uStartAt, m_uCount, m_uDBNo, m_uRackNr, m_uSlotNr, m_uPlcType, m_uChannel;
        uint m_KeepAliveInterval;
        uint m_KeepAliveTime;
        bool m_bUseKeepAlive;
        char m_DataArea;
        /// <summary>
        /// Area letters indexed by cbDataArea.SelectedIndex; the order must match the combo items
        /// (input, output, flags, DB, timer, counter), so adding a combo item without adding a
        /// letter at the same position shifts every mapping.
        /// </summary>
        char[] m_DataAreas = { 'E', 'A', 'M', 'D', 'T', 'Z' };
        uint m_uAccessMode;
        /// <summary>
        /// Result of the last library call; ShowStatus colours it, and FillDataList and
        /// AddDataToList skip filling when it signals failure.
        /// </summary>
        int m_Err;
        BindingSource bsD = new BindingSource();


        /// <summary>
        /// Initializes the widgets in the form, and sets the m_bOpened member which shows
        /// if a device has been opened yet.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // Setting SelectedIndex from -1 to 0 raises cbDataArea_SelectedIndexChanged here;
            // because nothing is opened yet, that handler leaves every read button and DBNr
            // disabled.
            cbDataArea.SelectedIndex = 0;
            cbPlcType.SelectedIndex = 0;
            cbChannel.SelectedIndex = 0;
            // Starts in the closed state: read controls off, connection inputs on, ConnectStatus
            // showing not connected.
            SetbOpened(false);
            listData.GridLines = true;
            listData.Columns[0].Text = "Adr / Addr";
            listData.Columns[1].Text = "Wert/Value(dec.)";
            listData.Columns[2].Text = "Wert/Value(hex)";
            listData.Columns[3].Text = "ASCII";
            // HeaderSize fits each column to the header text just assigned, overriding the
            // designer widths.
            listData.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            listData.Columns[1].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            listData.Columns[2].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            listData.Columns[3].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);

            // The help file is looked up next to the executable rather than in the current
            // directory.
            FileInfo fiHelp = new FileInfo(Assembly.GetExecutingAssembly().Location);
            helpProvider.HelpNamespace = fiHelp.DirectoryName + "\\ips7lnk.chm";
            // Ticks every 2000 ms, the designer Interval, for the whole lifetime of the form, so
            // the connection is polled even while closed.
            StatusTimer.Start();
            // Relative path, so oem.bmp is resolved against the current working directory; if the
            // file is absent the logo stays empty.
            if (File.Exists("oem.bmp"))
            {
                Logo.Load("oem.bmp");
            }
        
        }

        /// <summary>
        /// Switches the form between closed and opened states. One chained assignment gives
        /// m_bOpened and all read controls the same value, and a second gives the connection inputs
        /// the opposite, so the two groups are never enabled together. All four single-read buttons
        /// are enabled whatever area is selected, until cbDataArea changes again. m_bConnected is
        /// reset so the display and the next timer tick start from not connected.
        /// </summary>
        private void SetbOpened(bool bOpened)
        {
            m_bConnected = false;
            m_bOpened = Start.Enabled = Count.Enabled =
            DBNr.Enabled = btnClose.Enabled = btnRdB.Enabled = cbDataArea.Enabled = btnRdReal.Enabled = btnRdDW.Enabled = btnRdW.Enabled =
            btnRdMulti.Enabled = btnConnect.Enabled = bOpened;
            cbChannel.Enabled = cbPlcType.Enabled = Rack.Enabled = Slot.Enabled = btnOpen.Enabled = IPAddress.Enabled = checkUseKeepAlive.Enabled =
            KeepAliveInterval.Enabled = KeepAliveTime.Enabled = !bOpened;
            ShowConnectStatus();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Only an empty address is rejected here; its format is left to OpenEx.
            if (IPAddress.Text.Length == 0)
            {
                MessageBox.Show("Bitte IP-Adresse eingeben. / Please enter ip address.", this.Text);
                return;
            }

            // uint.Parse throws on empty or non-numeric text and nothing here catches it; the text
            // boxes limit Rack to 1 character and Slot to 2.
            m_uRackNr = uint.Parse(Rack.Text);
            m_uSlotNr = uint.Parse(Slot.Text);
            m_uChannel = (uint)cbChannel.SelectedIndex;
            m_uPlcType = (uint)cbPlcType.SelectedIndex;
            m_bUseKeepAlive = checkUseKeepAlive.Checked;
            // Access mode from two combo indexes: type 0 with channel 0 gives OP_S7300_400, type 0
            // with channel 1 gives PG_S7300_400, and any other type gives S7200 whatever the
            // channel.
            if (m_uPlcType == 0)
            {
                if (m_uChannel == 0)
                {
                    m_uAccessMode = IPS7Lnk.IPS7.AM.OP_S7300_400;
                }
                else
                {
                    m_uAccessMode = IPS7Lnk.IPS7.AM.PG_S7300_400;
                }

            }else
            {
                m_uAccessMode = IPS7Lnk.IPS7.AM.S7200;
            }


            // Negative return values are error codes; any value of zero or above is folded to 0
            // below so ShowStatus reports success.
            int ret = Plc.OpenEx(IPAddress.Text,m_uRackNr, m_uSlotNr, 0,0,m_uAccessMode, 10000, 10000, 10000);
            if (ret < 0)
            {
                m_Err = ret;
            }
            else
            {
                m_Err = 0;
            }
            ShowStatus();
            // Controls switch to the opened state only after success, so a failed open leaves the
            // connection inputs editable for another attempt.
            if (m_Err == 0)
            {
                SetbOpened(true);
                if (m_bUseKeepAlive)
                {
                    // Keep-alive values are parsed only after a successful open and only when the
                    // box is ticked; an interval below 10 or a time below 100, the limits in the
                    // label texts, means SetKeepAlive is not called, so 5 and 1000 skip it with no
                    // message.
                    m_KeepAliveInterval = uint.Parse(KeepAliveInterval.Text);
                    m_KeepAliveTime = uint.Parse(KeepAliveTime.Text);
                    if ((m_KeepAliveInterval >= 10) && (m_KeepAliveTime >= 100) )
                    {
                        Plc.SetKeepAlive(m_KeepAliveInterval, m_KeepAliveTime);
                    }
                }

            }
        }

        /// <summary>
        /// Turns a library result code into a bilingual message; codes without a case fall to the
        /// default, which appends the raw number.
        /// </summary>
        String GetResultString(int Err)
        {
            int ErrSock;
            String s;
            switch (Err)
            {
                case IPS7Lnk.IPS7.Result.E_NOERR:
                    s = "Aktion erfolgreich. / Action was successfull!";
                    break;
                case IPS7Lnk.IPS7.Result.E_NODATA: s = "Datenbereich oder DB nicht vorhanden. / Data area DB does not exist!";
                    break;
                case IPS7Lnk.IPS7.Result.E_TIMEOUT: s = "Zeitüberlauf! / Timeout!";
                    break;
                case IPS7Lnk.IPS7.Result.E_SOCKERR:
                    // For a socket error the detailed number comes from a second call, GetSockErr,
                    // and is printed in both language halves.
                    ErrSock = Plc.GetSockErr();
                    s = String.Format("Socketfehler Nr: {0:D} aufgetreten. / Socket error no:{1:D} occurred!", ErrSock, ErrSock);
                    break;
                case IPS7Lnk.IPS7.Result.E_TYPE_NOTSUPPORTED: s = "Datentyp oder Format wird nicht unterstützt! / Data type or data format not supported!";
                    break;
                case IPS7Lnk.IPS7.Result.E_PC_BUFSIZE: s = "Das übergebene Array hat zuwenig Elemente. / The Array you passed is to small.";
                    break;
                case IPS7Lnk.IPS7.Result.E_ALREADY_OPENED: s = "Die Open-Funktion wurde bereits aufgerufen. / The Open was called already.";
                    break;
                case IPS7Lnk.IPS7.Result.E_BADDATATYPE:
                    s = "Multi-Access : Gewünschter SPS oder PC Datentyp nicht möglich / desired PLC or PC data type not available";
                    break;
                case IPS7Lnk.IPS7.Result.E_PC_S7_DATATYPE_BAD_REL:
                    s = "Multi-Access : PC und S7-Datentyp stehen int falscher Relation / PC and S7 -datatype beeing in bad relations";
                    break;
                case IPS7Lnk.IPS7.Result.E_BADDATACOUNT:
                    s = "Multi-Access : SPS liefert falsche Anzahl an Daten / PLC sends bad count of data";
                    break;

                // This literal code is matched alongside the named constants and gets its own
                // message.
                case 4660:
                    s = "Demozeit ist abgelaufen (neu starten). / The demo period has expired (restart).";
                    break;

                default:
                    s = String.Format("Unbekannter Fehler aufgetreten. / Unknown error occured! (Nummer/Number: {0:d})", Err);
                    break;
            }
            return s;

        }

        /// <summary>
        /// Only exactly 0 colours green; any other value, including a positive one, shows pink.
        /// </summary>
        private void ShowStatus()
        {
            Status.Text = GetResultString(m_Err);
            if (m_Err == 0)
            {
                Status.BackColor = Color.LightGreen;
            }
            else
            {
                Status.BackColor = Color.LightPink;
            }
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {

            Close();
        }

        private void btnRdW_Click(object sender, EventArgs e)
        {
            // If validation fails the read is skipped, but ShowStatus still runs and repeats the
            // message of the previous m_Err.
            if (UpdateData(true))
            {
                // Refresh paints the busy text at once, because Rd blocks the UI thread and no
                // repaint would happen until it returns.
                Status.Text = "Beschäftigt ... / busy ...";
                Status.Refresh(); 
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                m_Err = Plc.Rd(m_DataArea, m_uDBNo, m_uStartAt, m_uCount, m_WordBuf);
                // Type code 1 selects the word layout in FillDataList and the W suffix from
                // GetAddrName.
                FillDataList(1);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            ShowStatus();
        }

        private void btnRdReal_Click(object sender, EventArgs e)
        {
            if (UpdateData(true))
            {
                Status.Text = "Beschäftigt ... / busy ...";
                Status.Refresh();
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                m_Err = Plc.Rd(m_DataArea, m_uDBNo, m_uStartAt, m_uCount, m_DoubleBuf);
                // Type code 2 lists reals with only address and value columns.
                FillDataList(2);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            ShowStatus();
        }

        private void btnRdDW_Click(object sender, EventArgs e)
        {
            if (UpdateData(true))
            {
                Status.Text = "Beschäftigt ... / busy ...";
                Status.Refresh();
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                m_Err = Plc.Rd(m_DataArea, m_uDBNo, m_uStartAt, m_uCount, m_DWordBuf);
                // Type code 3 lists dwords with decimal, hex and four-character ASCII columns.
                FillDataList(3);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            ShowStatus();
        }

        /// <summary>
        /// Reads the area, DB number, count and start from the form into the m_ fields used by
        /// every single read. It shows a message box and returns false when a required field is
        /// empty, so the caller does not call Rd; with bGet false it returns false without reading
        /// anything. uint.Parse throws on non-numeric text.
        /// </summary>
        bool UpdateData(bool bGet)
        {

            if (bGet)
            {
                m_DataArea = m_DataAreas[cbDataArea.SelectedIndex];

                // Only the DB area needs a number; every other area forces m_uDBNo to 0, so a
                // leftover DBNr value is never passed.
                if (m_DataArea == 'D')
                {
                    if (DBNr.Text.Length == 0)
                    {
                        MessageBox.Show("Bitte DB-Nummer eingeben. / Please enter number of DB.", this.Text);
                        return false;
                    }
                    m_uDBNo = uint.Parse(DBNr.Text);
                }
                else
                {
                    m_uDBNo = 0;
                }

                if (Count.Text.Length == 0)
                {
                    MessageBox.Show("Bitte Anzahl eingeben. / Please enter a value for count.", this.Text);
                    return false;
                }
                m_uCount = uint.Parse(Count.Text);

                if (Start.Text.Length == 0)
                {
                    MessageBox.Show("Bitte Start eingeben. / Please enter a value for start.", this.Text);
                    return false;
                }
                m_uStartAt = uint.Parse(Start.Text);

                return true;
            }
            else
            {
                return false;
            }
        }
        private void btnRdB_Click(object sender, EventArgs e)
        {

            if (UpdateData(true))
            {
                Status.Text = "Beschäftigt ... / busy ...";
                Status.Refresh();
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                m_Err = Plc.Rd(m_DataArea, m_uDBNo, m_uStartAt, m_uCount, m_ByteBuf);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // Type code 0 selects the byte layout.
                FillDataList(0);
            }

            ShowStatus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The close result goes to m_Err and is shown, but the form returns to the closed
            // state whatever Close returns.
            m_Err = Plc.Close();
            SetbOpened(false);
            ShowStatus();
        }


        /// <summary>
        /// <para>Gets a S7-Address identifier.</para>
        /// <para>Converts the Address member variables in human readble format with the syntax of STEP7.</para>
        /// </summary>
        /// <param name="DataType">Datatype 0 = byte, 1 = word, 2 = real4, 3 = dword, 4 = bit</param>
        /// <param name="DataArea">Data Area</param>
        /// <param name="DBNo">Number of data block</param>
        String GetAddrName(int DataType, char DataArea, uint DBNo)
        {
            // Builds the address prefix, and the caller appends the offset. Examples: area 'D',
            // type 1, DB 10 gives DB10.DBW; area 'M', type 0 gives MB; area 'A', type 3 gives AD;
            // area 'A', type 4 gives A, later shown as A4.0. Timers and counters return "T " or "Z
            // " whatever the type, and an unknown type returns an empty string.
            if (DataArea == 'D')
            {
                if (DataType <= 1)
                {
                    return String.Format("DB{0}.DB{1}", DBNo, (DataType == 0) ? "B" : "W");
                }
                else
                    if ((DataType == 3) || (DataType == 2))
                    {
                        return String.Format("DB{0}.DBD", DBNo);
                    }
                    else
                        if (DataType == 4)
                        {
                            return String.Format("DB{0}.DBX", DBNo);
                        }
                        else
                        {
                            return "";
                        }
            }
            else
                if (DataArea == 'T')
                {
                    return "T ";
                }
                else
                    if (DataArea == 'Z')
                {
                    return "Z ";
                }
                else
                    if (DataType <= 1)
                {
                    return String.Format("{0}{1}", DataArea, (DataType == 0) ? 'B' : 'W');

                }
                else
                        if ((DataType == 3) || (DataType == 2))
                    {
                        return String.Format("{0}D", DataArea);
                    }
                    else
                        if (DataType == 4)
                    {
                        return String.Format("{0}", DataArea);
                    }
                    else
                    {
                        return "";
                    }
        }


        /// <summary>
        /// <para>Gets a S7-Address identifier.</para>
        /// </summary>
        /// <param name="DataType">Data type</param>
        String GetAddrName(int DataType)
        {
            // Uses the area and DB number stored by the last UpdateData call.
            return GetAddrName(DataType, m_DataArea, m_uDBNo);
        }

        /// <summary>
        /// Rebuilds listData from the buffer matching DataType (0 byte, 1 word, 2 real, 3 dword)
        /// for m_uCount elements starting at index 0. The list is cleared first, so after a failed
        /// read it stays empty. BeginUpdate and EndUpdate must stay paired so the control resumes
        /// drawing.
        /// </summary>
        void FillDataList(int DataType)
        {
            int i;
            String AddrName;

            listData.BeginUpdate();
            listData.Items.Clear();

            if (m_Err == 0)
            {
                AddrName = GetAddrName(DataType);
                if (DataType == 0)
                {
                    for (i = 0; i < m_uCount; i++)
                    {
                        // Byte addresses advance by one: DB 1 with start 10 and count 3 gives
                        // DB1.DBB10, DBB11, DBB12.
                        ListViewItem li = listData.Items.Add(AddrName + String.Format("{0}", m_uStartAt + i));
                        li.SubItems.Add(String.Format("{0:D}", m_ByteBuf[i]));
                        li.SubItems.Add(String.Format("0x{0:X2}", m_ByteBuf[i]));
                        // A zero byte is shown as a space, so no NUL character goes into the cell
                        // text.
                        Char AsciiB = Convert.ToChar(m_ByteBuf[i]);
                        li.SubItems.Add(String.Format("'{0}'", (AsciiB != 0) ? AsciiB : ' '));
                    }
                }
                else
                    if (DataType == 1)
                {
                    int incr;
                    // Counters are numbered per element. Every other area steps by 2 bytes, so
                    // start 0 with count 3 gives DB1.DBW0, DBW2, DBW4.
                    if (m_DataArea == 'Z')
                    {
                        incr = 1;
                    }
                    else
                    {
                        incr = 2;
                    }

                    for (i = 0; i < m_uCount; i++)
                    {
                        ListViewItem li = listData.Items.Add(AddrName + String.Format("{0}", m_uStartAt + (i * incr)));
                        li.SubItems.Add(String.Format("{0:D}", m_WordBuf[i]));
                        li.SubItems.Add(String.Format("0x{0:X4}", m_WordBuf[i]));
                        // The ASCII cell shows the high byte first: 0x4142 gives 'AB'.
                        Char LsbA = Convert.ToChar(m_WordBuf[i] & 0xff);
                        Char MsbA = Convert.ToChar(m_WordBuf[i] >> 8);
                        li.SubItems.Add(String.Format("'{0}{1}'", (MsbA != 0) ? MsbA : ' ', (LsbA != 0) ? LsbA : ' '));
                    }
                }
                else
                    if (DataType == 2)
                {
                    // Timers advance by one element number and every other area by 4 bytes, so
                    // start 0 with count 2 in M gives MD0, MD4.
                    int incr;
                    if (m_DataArea == 'T')
                    {
                        incr = 1;
                    }
                    else
                    {
                        incr = 4;
                    }
                    for (i = 0; i < m_uCount; i++)
                    {
                        ListViewItem li = listData.Items.Add(AddrName + String.Format("{0}", m_uStartAt + (i * incr)));
                        // The F format gives fixed-point text with the current culture's default
                        // number of decimals.
                        li.SubItems.Add(String.Format("{0:F}", m_DoubleBuf[i]));
                    }

                }
                else
                    if (DataType == 3)
                {
                    int incr;
                    if (m_DataArea == 'T')
                    {
                        incr = 1;
                    }
                    else
                    {
                        incr = 4;
                    }
                    for (i = 0; i < m_uCount; i++)
                    {
                        ListViewItem li = listData.Items.Add(AddrName + String.Format("{0}", m_uStartAt + (i * incr)));
                        li.SubItems.Add(String.Format("{0:D}", m_DWordBuf[i]));
                        li.SubItems.Add(String.Format("0x{0:X8}", m_DWordBuf[i]));
                        // Each byte is masked out, and the cell reads from the most significant
                        // byte down: 0x41424344 gives 'ABCD'.
                        Char LsbA = Convert.ToChar(m_DWordBuf[i] & 0xff);
                        Char MsbA = Convert.ToChar((m_DWordBuf[i] >> 8) & 0xff);
                        Char L2sbA = Convert.ToChar((m_DWordBuf[i] >> 16) & 0xff);
                        Char M2sbA = Convert.ToChar((m_DWordBuf[i] >> 24) & 0xff);
                        li.SubItems.Add(String.Format("'{0}{1}{2}{3}'", (M2sbA != 0) ? M2sbA : ' ', (L2sbA != 0) ? L2sbA : ' ', (MsbA != 0) ? MsbA : ' ', (LsbA != 0) ? LsbA : ' '));
                    }
                }
            }

            listData.EndUpdate();
        }


        /// <summary>
        /// Enables only the read buttons that suit the chosen area: timers allow only the dword
        /// read, counters only the word read, and every other area all four. DBNr is enabled only
        /// for the DB area. While closed everything stays disabled, and btnRdMulti is not touched
        /// here.
        /// </summary>
        private void cbDataArea_SelectedIndexChanged(object sender, EventArgs e)
        {

            m_DataArea = m_DataAreas[cbDataArea.SelectedIndex];
            btnRdReal.Enabled = btnRdB.Enabled = btnRdW.Enabled = DBNr.Enabled = btnRdDW.Enabled = false;
            if (m_bOpened)
            {
                if (m_DataArea == 'T')
                {
                    btnRdDW.Enabled = true;
                }
                else
                    if (m_DataArea == 'Z')
                {
                    btnRdW.Enabled = true;
                }
                else
                {
                    btnRdReal.Enabled = btnRdB.Enabled = btnRdW.Enabled = btnRdDW.Enabled = true;
                }

                if (m_DataArea == 'D')
                {
                    DBNr.Enabled = true;
                }
            }

        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Help.ShowHelp gets a bare file name, which is resolved against the current
            // directory, unlike helpProvider, which points at the executable's folder.
            Help.ShowHelp(this, "ips7lnk.chm");

        }

        /// <summary>
        /// <para>Executes a multi read with IPS7-OPEN-ETH.</para>
        /// <para>In this demo the read requests are added to the m_Rq[] array. Each request holds its own parameters,</para>
        /// <para>the S7-Addressing parameters and a reference to a data buffer to read the result into.</para>
        /// <para>Different PLC memory areas and datatypes are specified, e.g. 32 bits from the output area starting</para>
        /// <para>at byte 4 (("A", 0, 4, 0, 32), into m_ByteBuf).</para>
        /// <para>The UserData0 parameter determines if the request is a "byte" request (0), a "word" request (1),</para>
        /// <para>a "real" request (2), a "doubleword" request (3) or a "bit" request (4); UserData1 holds the start index</para>
        /// <para>in the destination array.</para>
        /// <para>After the last request definition the function IPS7.RdMultiBuffered is called, which creates all needed</para>
        /// <para>transfer objects and response objects in the first call and buffers them for later calls with the same</para>
        /// <para>request count. The result or error value is written in m_Err, the result data is copied into the</para>
        /// <para>arrays which are specified as destination in the definition sections of the requests.</para>
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">Event</param>
        private void btnRdMulti_Click(object sender, EventArgs e)
        {
            // cntMulti first sizes the array, then is reset and reused as the number of filled
            // requests, ending at 11; the other nineteen objects are never sent.
            int cntMulti = 30;
            int i;

            // prepare IPS7-OPEN-ETH multi read buffers for 30 orders
            IPS7Lnk.IPS7RdMulti[] m_Rq = new IPS7Lnk.IPS7RdMulti[cntMulti];
            for (i = 0; i < cntMulti; i++)
            {
                m_Rq[i] = new IPS7Lnk.IPS7RdMulti();
            }


            // multi read
            cntMulti = 0;
            // to: DB10 : 60 Int16
            m_Rq[cntMulti].Int16('D', 10, 0, 60, ref m_DoubleBuf[0]);
            // UserData0 is the display type code read by AddDataToList; code 2 shows these Int16
            // values through the real layout, since they land in m_DoubleBuf.
            m_Rq[cntMulti].UserData0 = 2;// multi type Int16
            m_Rq[cntMulti].UserData1 = 0;// Start index in m_DoubleBuf array
            cntMulti++;

            // to: Output 4Byte : 32 bits
            m_Rq[cntMulti].Bit('A', 0, 4, 0, 32, m_ByteBuf);
            // The 32 bits land one element per bit in m_ByteBuf[0..31]; AddDataToList moves one
            // index per bit.
            m_Rq[cntMulti].UserData0 = 4;// multi type Bit
            m_Rq[cntMulti].UserData1 = 0;// Start index in m_ByteBuf array
            cntMulti++;


            // to: Input 0 : 20 bytes
            m_Rq[cntMulti].Byte('E', 0, 0, 20, ref m_ByteBuf[40]);
            // Destination ranges do not overlap: bytes use 0..31 and 40..59, words 0, 10..159 and
            // 250..399, doubles 0..59 and 60..119, and dwords 0..19, 20..69, 100..109 and
            // 200..209.
            m_Rq[cntMulti].UserData0 = 0;// multi type Byte
            m_Rq[cntMulti].UserData1 = 40;// Start index in m_ByteBuf array
            cntMulti++;

            // to: Input 20 : 1 word
            m_Rq[cntMulti].Word('E', 0, 20, 1, ref m_WordBuf[0]);
            m_Rq[cntMulti].UserData0 = 1;// multi type Word
            m_Rq[cntMulti].UserData1 = 0;// Start index in m_WordBuf array
            cntMulti++;

            // to: DB10 : 150 words
            m_Rq[cntMulti].Word('D', 10, 0, 150, ref m_WordBuf[10]);
            m_Rq[cntMulti].UserData0 = 1;// multi type Word
            m_Rq[cntMulti].UserData1 = 10;// Start index in m_WordBuf array
            cntMulti++;


            // to: DB10 : 150 words
            m_Rq[cntMulti].Word('D', 10, 1, 150, ref m_WordBuf[250]);
            m_Rq[cntMulti].UserData0 = 1;// multi type Word
            m_Rq[cntMulti].UserData1 = 250;// Start index in m_WordBuf array
            cntMulti++;

            // to: DB10 : 60 doubles
            m_Rq[cntMulti].Real('D', 10, 0, 60, ref m_DoubleBuf[60]);
            m_Rq[cntMulti].UserData0 = 2;// multi type dobule
            m_Rq[cntMulti].UserData1 = 60;// Start index in m_DoubleBuf array
            cntMulti++;

            // to: DB10 : 20 DWordss
            m_Rq[cntMulti].DWord('D', 10, 200, 20, ref m_DWordBuf[0]);
            m_Rq[cntMulti].UserData0 = 3;// multi type DWord
            m_Rq[cntMulti].UserData1 = 0;// Start index in m_DWordBuf array
            cntMulti++;


            // to: DB310 : 50 DWords
            m_Rq[cntMulti].DWord('D', 310, 77, 50, ref m_DWordBuf[20]);
            m_Rq[cntMulti].UserData0 = 3;// multi type  DWord
            m_Rq[cntMulti].UserData1 = 20;// Start index in m_DWordBuf array
            cntMulti++;


            // Timer
            m_Rq[cntMulti].Timer('T', 0, 5, 10, ref m_DWordBuf[100]);
            // Timers use dword type 3, and AddDataToList numbers them by element, so start 5 with
            // count 10 lists T 5 to T 14.
            m_Rq[cntMulti].UserData0 = 3;// multi type Timer
            m_Rq[cntMulti].UserData1 = 100;// Start index in m_DWordBuf array
            cntMulti++;

            // Timer
            m_Rq[cntMulti].Timer('T', 0, 1, 10, ref m_DWordBuf[200]);
            m_Rq[cntMulti].UserData0 = 3;// multi type Timer
            m_Rq[cntMulti].UserData1 = 200;// Start index in m_DWordBuf array
            cntMulti++;


            // call multi read
            m_Err = Plc.RdMultiBuffered(m_Rq, (uint)cntMulti);

            // copy multi read results in arrays
            int idx = 0;
            // GetData copies each request's result into the destination its definition named; idx
            // walks the requests in definition order, so adding, removing or reordering a request
            // means changing this sequence to match. These copies run even when m_Err reports
            // failure.
            m_Rq[idx++].GetData(ref m_DoubleBuf[0]);// get data into m_DoubleBuf
            m_Rq[idx++].GetData(m_ByteBuf);// get data into m_ByteBuf
            m_Rq[idx++].GetData(ref m_ByteBuf[40]);// get data into m_ByteBuf
            m_Rq[idx++].GetData(ref m_WordBuf[0]);// get data into m_WordBuf
            m_Rq[idx++].GetData(ref m_WordBuf[10]);// get data into m_WordBuf
            m_Rq[idx++].GetData(ref m_WordBuf[250]);// get data into m_WordBuf
            m_Rq[idx++].GetData(ref m_DoubleBuf[60]);// get data into m_DoubleBuf
            m_Rq[idx++].GetData(ref m_DWordBuf[0]);// get data into m_DWordBuf
            m_Rq[idx++].GetData(ref m_DWordBuf[20]);// get data into m_DWordBuf
            m_Rq[idx++].GetData(ref m_DWordBuf[100]);// get data into m_DWordBuf
            m_Rq[idx++].GetData(ref m_DWordBuf[200]);// get data into m_DWordBuf




            // show results
            BeginDataListUpdate();
            // Only the cntMulti filled requests are listed, each by its own type code.
            for (i = 0; i < cntMulti; i++)
            {
                AddDataToList(m_Rq[i]);
            }
            EndDataListUpdate();

            // Shows the overall result; the result of each request appears inside the list
            // instead.
            ShowStatus();

        }

        /// <summary>
        /// Opens a batch of list additions; it must be followed by EndDataListUpdate or the list
        /// stops redrawing.
        /// </summary>
        void BeginDataListUpdate()
        {
            listData.BeginUpdate();
            listData.Items.Clear();
        }

        void EndDataListUpdate()
        {
            listData.EndUpdate();
        }

        /// <summary>
        /// <para>Adds the parameter of a <c>IPS7RdMulti</c> request to the parameter-list and the response to</para>
        /// <para>the result-list.</para>
        /// </summary>
        /// <param name="Rq">IPS7RdMulti-Request</param>
        void AddDataToList(IPS7Lnk.IPS7RdMulti Rq)
        {
            // Lists one multi-read request using its UserData0 type code and its UserData1 buffer
            // index, one row per element. Nothing is added when the overall m_Err is negative.
            // When the request's own Result is non-zero, each row gets the error text instead of
            // values, and that text is the only sub-item, so it appears in the value column.
            int cnt = Rq.Cnt;
            int start = Rq.Start;
            int userData1 = Rq.UserData1;
            int userData0 = Rq.UserData0;
            int DataArea = Rq.DataArea;
            int incr;
            String AddrName, resultText;

            if (m_Err >= 0)
            {
                AddrName = GetAddrName(userData0, (char)Rq.DataArea, (uint)(Rq.DBNr));
                if (userData0 == 4)
                {
                    // Bits are addressed as byte.bit, starting from Rq.Start and Rq.StartBit.
                    int startBit = Rq.StartBit;
                    int startByte = Rq.Start;

                    for (int i = 0; i < cnt; i++)
                    {
                        ListViewItem li = listData.Items.Add(AddrName + String.Format("{0}.{1}", startByte, startBit));
                        if (Rq.Result == 0)
                        {
                            li.SubItems.Add(String.Format("{0:D}", m_ByteBuf[userData1]));
                            li.SubItems.Add(String.Format("0x{0:X2}", m_ByteBuf[userData1]));
                            Char AsciiB = Convert.ToChar(m_ByteBuf[userData1]);
                            resultText = String.Format("'{0}'", (AsciiB != 0) ? AsciiB : ' ');
                        }
                        else
                        {
                            resultText = GetResultString(Rq.Result);
                        }
                        li.SubItems.Add(resultText);
                        // Bitzähler incrementieren
                        if (++startBit > 7)
                        {
                            // After bit 7 the counter wraps to bit 0 of the next byte: 32 bits
                            // from A4.0 run A4.0 to A4.7, then A5.0, and so on up to A7.7.
                            startBit = 0;
                            startByte++;
                        }
                        // Each bit has its own element in m_ByteBuf, so the buffer index moves
                        // once per bit.
                        userData1++;
                    }
                }
                else
                    if (userData0 == 0)
                {
                    for (int i = 0; i < cnt; i++)
                    {
                        ListViewItem li = listData.Items.Add(AddrName + String.Format("{0}", start + i));
                        if (Rq.Result == 0)
                        {
                            li.SubItems.Add(String.Format("{0:D}", m_ByteBuf[userData1]));
                            li.SubItems.Add(String.Format("0x{0:X2}", m_ByteBuf[userData1]));
                            Char AsciiB = Convert.ToChar(m_ByteBuf[userData1]);
                            resultText = String.Format("'{0}'", (AsciiB != 0) ? AsciiB : ' ');
                        }
                        else
                        {
                            resultText = GetResultString(Rq.Result);
                        }
                        li.SubItems.Add(resultText);
                        userData1++;
                    }
                }
                else
                        if (userData0 == 1)
                {
                    // Words always step by 2 here, counters included, unlike FillDataList, which
                    // steps counters by 1; start 0 with count 150 gives DB10.DBW0 to DBW298.
                    incr = 2;

                    for (int i = 0; i < cnt; i++)
                    {
                        ListViewItem li = listData.Items.Add(AddrName + String.Format("{0}", start + (i * incr)));
                        if (Rq.Result == 0)
                        {
                            li.SubItems.Add(String.Format("{0:D}", m_WordBuf[userData1]));
                            li.SubItems.Add(String.Format("0x{0:X4}", m_WordBuf[userData1]));
                            Char LsbA = Convert.ToChar(m_WordBuf[userData1] & 0xff);
                            Char MsbA = Convert.ToChar(m_WordBuf[userData1] >> 8);
                            resultText = String.Format("'{0}{1}'", (MsbA != 0) ? MsbA : ' ', (LsbA != 0) ? LsbA : ' ');
                        }
                        else
                        {
                            resultText = GetResultString(Rq.Result);
                        }
                        li.SubItems.Add(resultText);
                        userData1++;
                    }
                }
                else
                            if (userData0 == 2)
                {
                    // Timers and counters are numbered per element and other areas step by 4
                    // bytes.
                    if ((DataArea == 'T') || (DataArea == 'Z'))
                    {
                        incr = 1;
                    }
                    else
                    {
                        incr = 4;
                    }
                    for (int i = 0; i < cnt; i++)
                    {
                        ListViewItem li = listData.Items.Add(AddrName + String.Format("{0}", start + (i * incr)));
                        if (Rq.Result == 0)
                        {

                            li.SubItems.Add(String.Format("{0:F}", m_DoubleBuf[userData1]));
                        }
                        else
                        {
                            li.SubItems.Add(String.Format("{0}", GetResultString(Rq.Result)));
                        }
                        userData1++;
                    }
                }
                else
                                if (userData0 == 3)
                {
                    // Same stepping as for reals: DB310 from 77 lists DBD77, DBD81, DBD85 and so
                    // on.
                    if ((DataArea=='T') || (DataArea=='Z'))
                    {
                        incr = 1;
                    }
                    else
                    {
                        incr = 4;
                    }
                    for (int i = 0; i < cnt; i++)
                    {
                        ListViewItem li = listData.Items.Add(AddrName + String.Format("{0}", start + (i * incr)));
                        if (Rq.Result == 0)
                        {

                            li.SubItems.Add(String.Format("{0:D}", m_DWordBuf[userData1]));
                            li.SubItems.Add(String.Format("0x{0:X8}", m_DWordBuf[userData1]));
                            Char LsbA = Convert.ToChar(m_DWordBuf[userData1] & 0xff);
                            Char MsbA = Convert.ToChar((m_DWordBuf[userData1] >> 8) & 0xff);
                            Char L2sbA = Convert.ToChar((m_DWordBuf[userData1] >> 16) & 0xff);
                            Char M2sbA = Convert.ToChar((m_DWordBuf[userData1] >> 24) & 0xff);
                            resultText = String.Format("'{0}{1}{2}{3}'",
                                (M2sbA != 0) ? M2sbA : ' ',
                                (L2sbA != 0) ? L2sbA : ' ',
                                (MsbA != 0) ? MsbA : ' ',

                                (LsbA != 0) ? LsbA : ' ');
                        }
                        else
                        {
                            resultText = GetResultString(Rq.Result);
                        }
                        li.SubItems.Add(resultText);
                        userData1++;
                    }
                }
            }
        }

        /// <summary>
        /// Polls every tick; the state counts as connected only while opened and while
        /// GetConnectStatus returns exactly 1. The display is rewritten only when the state
        /// changes, not on every tick.
        /// </summary>
        private void StatusTimer_Tick(object sender, EventArgs e)
        {
            bool bIsConnected = false;

            if (m_bOpened && (Plc.GetConnectStatus() == 1))
            {
                bIsConnected = true;
            }

            if (bIsConnected != m_bConnected)
            {
                m_bConnected = bIsConnected;
                ShowConnectStatus();
            }
        }


        private void ShowConnectStatus()
        {
            if (m_bConnected)
            {
                ConnectStatus.Text = "verbunden / connected";

                ConnectStatus.BackColor = Color.LightGreen;
            }
            else
            {
                ConnectStatus.Text = "nicht verbunden / not connected";
                ConnectStatus.BackColor = Color.LightPink;
            }
        }

        /// <summary>
        /// Asks the opened device to connect, and only a return of 1 counts as connected; the timer
        /// may later overwrite m_bConnected from GetConnectStatus. While closed nothing is
        /// requested and only the display is refreshed.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (m_bOpened)
            {
                if (Plc.Connect() == 1)
                {
                    m_bConnected = true;
                }
                else
                {
                    m_bConnected = false;
                }
                
            }
            ShowConnectStatus();
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

    }
}
