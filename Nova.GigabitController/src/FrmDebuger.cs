/*
 * Builds 11-byte driver-chip configuration payloads from two sets of bit spinners and sends each
 * as a write request through a service proxy. The result arrives later and is shown in a message
 * box. The Get* methods pack eight 0/1 spinners into one byte, and the ValueChanged handlers show
 * those same bytes as hex labels, so the display always matches what a click would send. A click
 * checks the proxy, chooses broadcast or typed addresses, fills the payload and hands the request
 * to the proxy along with the begin and complete callbacks. The completion handler switches to the
 * UI thread and checks the request tag before reporting. Both buttons use the port name last set
 * by the constructor or by the combo box's selection handler.
 */
namespace Nova.GigabitController
{
    using DistributeLoadProgram;
    using Nova.Control;
    using Nova.Drawing;
    using Nova.Equipment.Protocol.TGProtocol;
    using Nova.IO.Port;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.Message.Client;
    using Nova.Message.Common;
    using Nova.Resource.Language;
    using Nova.Windows.Forms;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Debug dialog that builds driver-chip configuration register payloads from bit spinners and
    /// sends them through the service proxy. It sends to every receiving card, or to one card
    /// addressed by sender card, port and receiving card number.
    /// </summary>
    public class FrmDebuger : Form
    {
        #region 字段

        /// <summary>
        /// Null until the full constructor supplies it. Sending and the port list both depend on
        /// it.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// Stays null when the parameterless constructor is used. The send handlers dereference it
        /// only after the proxy check, so a form without a proxy never reaches it.
        /// </summary>
        private ScanBoardProperty _scanBDProp;
        /// <summary>
        /// Stored only. The setter uses the proxy's equipment table, not this dictionary, to fill
        /// the port list.
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;

        #endregion 字段


        #region 属性
        /// <summary>
        /// Browsable(false) keeps this dictionary out of the designer's property grid, so the
        /// designer never tries to show or serialize it.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            // Setting the dictionary also rebuilds the port list from the proxy's equipment table.
            // Only entries whose module ID counts as a system controller are listed.
            set
            {
                // The value is stored before the proxy check, so the getter returns it even when
                // there is no proxy and the port list was not rebuilt.
                _allCommPortLedDisplayDic = value;
                // Without a proxy the combo box keeps whatever items it already had.
                if (_serverProxy != null)
                {
                    //对所有设备进行二次刷新显示
                    this.comboBox_SerilPort.Items.Clear();
                    // The equipment table is shared with the proxy, so it is read only while
                    // holding its lock object.
                    lock (_serverProxy.EquimentObject)
                    {
                        // The keys are copied to an array first, so the loop indexes a fixed
                        // snapshot instead of enumerating the live key collection.
                        string[] portNames = new string[_serverProxy.EquipmentTable.Keys.Count];
                        // CopyTo writes from index 0, and the array was sized from the same
                        // Keys.Count, so every slot is filled.
                        _serverProxy.EquipmentTable.Keys.CopyTo(portNames, 0);
                        for (int index = 0; index < portNames.Length; index++)
                        {
                            // Each key comes from the table's own key set, read under the same
                            // lock, so the lookup finds an entry.
                            EquipmentInfo equipInfo = _serverProxy.EquipmentTable[portNames[index]];
                            // Equipment that fails this module check is left out of the list, so
                            // the user can only pick ports whose equipment passes it.
                            if (CustomTransform.IsSystemController(equipInfo.ModuleID))
                            {
                                // The raw key string is the item, so the combo box's Text later
                                // gives back exactly the key used to address requests.
                                this.comboBox_SerilPort.Items.Add(portNames[index]);
                            }
                        }
                    }
                    // Selecting index 0 raises SelectedIndexChanged, which overwrites
                    // _selectedPortName with the first listed port. An empty list leaves the
                    // previous name unchanged.
                    if (this.comboBox_SerilPort.Items.Count > 0)
                    {
                        // This runs outside the lock, so the selection handler does not run while
                        // the equipment table is locked.
                        this.comboBox_SerilPort.SelectedIndex = 0;
                    }
                }
            }
            // Returns the last value assigned, or null if the setter was never called.
            get { return _allCommPortLedDisplayDic; }
        }
        #endregion

        //当前选择的串口名
        private string _selectedPortName = string.Empty;

        /// <summary>
        /// The parameterless constructor leaves the proxy null, so both send buttons only show the
        /// "not connected" warning.
        /// </summary>
        public FrmDebuger()
        {
            // The designer layout is all that is set up here. _selectedPortName stays an empty
            // string and _scanBDProp stays null.
            InitializeComponent();
        }

        /// <summary>
        /// Both send buttons read _scanBDProp for the driver chip type, so this constructor is the
        /// one that can actually send.
        /// </summary>
        public FrmDebuger(ILCTServerBaseProxy serverProxy, string selectedPortName, ScanBoardProperty scanBoardProp)
        {
            // The controls have to exist before the fields below are used, although nothing in
            // InitializeComponent reads these fields.
            InitializeComponent();

            // The port name passed in is used until the user picks one in the combo box or the
            // dictionary setter repopulates it.
            _selectedPortName = selectedPortName;
            // The proxy is stored as given. A null here behaves like the parameterless
            // constructor, and both send buttons show the warning.
            this._serverProxy = serverProxy;
            // Only its StandardLedModuleProp.DriverChipType is read, once per click, so later
            // changes to this object show up in the next send.
            _scanBDProp = scanBoardProp;
        }


        /// <summary>
        /// Empty, but passed to the parser as the begin callback so the request has both handlers.
        /// </summary>
        private void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
        {
        }

        /// <summary>
        /// Completion can arrive off the UI thread. It re-enters itself through Invoke so the
        /// message box and form access run on the UI thread.
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Checked first so the message box is always created on the thread that owns the form.
            if (this.InvokeRequired)
            {
                // After marshalling, return so the body doesn't also run on the calling thread.
                this.Invoke(new CompletePackageRequestEventHandler(CompleteRequestDealing), sender, e);
                // Invoke blocks until the re-entered call has shown and closed its message box, so
                // the background caller waits for the user.
                return;
            }

            // The tag set at send time tells RequestComplete which request this completion belongs
            // to.
            RequestComplete(e.Request.PackResult, e.Request.CommResult,
                            (AckResults)e.Request.AckCode, e.Request.Tag, e.Request);

        }

        /// <summary>
        /// Takes the three result codes that CompleteRequestDealing reads from the request, plus
        /// its tag. The ack code arrives as the request's raw AckCode cast to AckResults.
        /// </summary>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase pack)
        {
            // Starts empty and is set only inside the tag checks, so an unknown tag shows nothing.
            string strResult = string.Empty;
            // Success requires all three results to be OK: packing, communication and the card's
            // acknowledgement. Any single failure shows the failure box.
            if (ackType == AckResults.OK && comRes == CommResults.OK && packageRes == PackageResults.OK)
            {

                // Completions with any other tag are ignored silently.
                if (strTag == "SetConfigRegister")
                {
                    // Shown modally with the form as owner, so the dialog stays in front of this
                    // window.
                    strResult = "发送成功！";
                    CustomMessageBox.ShowCustomMessageBox(this, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
            else
            {
                // The same tag check as the success branch, so failed requests with other tags are
                // also ignored.
                if (strTag == "SetConfigRegister")
                {
                    strResult = "发送失败！";
                    // The warning icon is the only visual difference from the success box besides
                    // the text.
                    CustomMessageBox.ShowCustomMessageBox(this, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
        }

        /// <summary>
        /// Both radio buttons share this handler. The address box is shown only for "send to
        /// specified", and it starts hidden because "send to all" is checked by default.
        /// </summary>
        private void radioButton_sendScanBDSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Switching options raises CheckedChanged on both radio buttons, one losing and one
            // gaining the check. The handler reads the state instead of the sender, so both calls
            // give the same visibility.
            if (radioButton_sendScanBDAll.Checked)
            {
                // Hiding the box does not reset the spinners, so the typed address comes back when
                // the user switches to "send to specified" again.
                groupBox_address.Visible = false;
            }
            else
            {
                // Visibility only affects the display. The send handlers read the spinners based
                // on radioButton_sendToSpecial, not on this box.
                groupBox_address.Visible = true;
            }


        }

        /// <summary>
        /// Sends the first configuration set. The result arrives later in CompleteRequestDealing,
        /// not from SendRequestWriteData.
        /// </summary>
        private void crystalButton_SendChipCfg_Click(object sender, EventArgs e)
        {
            // Checked before anything is built. A form made with the parameterless constructor has
            // no proxy and always stops here.
            if (_serverProxy == null || !_serverProxy.IsRegisted)
            {
                // The warning text is fixed here and is the same for the second button.
                string cautionStr = "服务没有连接!";
                CustomMessageBox.ShowCustomMessageBox(this, cautionStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                // Returning here means nothing is queued and no completion callback follows.
                return;
            }

            // The broadcast addresses are sent when "send to all" is checked. Only the addressed
            // option overwrites them.
            byte senderNo = SystemAddress.SENDER_BROADCAST_ADDRESS;
            // The three broadcast constants travel together. Mixing one typed value with broadcast
            // values is not possible from this form.
            byte portNo = SystemAddress.PORT_BROADCAST_ADDRESS;
            ushort scanBDNO = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;

            // Only this radio button is tested. If neither option were checked, the broadcast
            // addresses would still be sent.
            if (radioButton_sendToSpecial.Checked)
            {
                // The casts can't overflow: the designer caps sender and port at 255 and the
                // receiving card at 65535, with minimum 0. An addressed card 255/255/65535 sends
                // the same address as "all".
                senderNo = (byte)(this.numericUpDown_sender.Value);
                // Decimal to byte conversion truncates any fraction, but the spinners show no
                // decimal places, so values are whole numbers.
                portNo = (byte)(this.numericUpDown_port.Value);
                // The receiving card number is 16-bit, which is why it uses a wider spinner and a
                // ushort cast.
                scanBDNO = (ushort)(this.numericUpDown_scanBD.Value);
            }


            // Payload layout, 11 bytes: [0] driver chip type, [1..2] 0xFF, [3..4] red low/high,
            // [5..6] green low/high, [7..8] blue low/high, [9..10] the red low/high pair again.
            // Receivers read bytes by position, so keep this order and length.
            byte[] data = new byte[11];
            // The chip type comes from the scan board property given at construction, not from
            // anything on this form.
            data[0] = (byte)_scanBDProp.StandardLedModuleProp.DriverChipType;
            // Bytes 1 and 2 are fixed, not user input. Both buttons write the same 0xFF pair.
            data[1] = data[2] = 0xFF;
            // Each Get* call reads the spinners at click time, so the payload matches the hex
            // labels shown at that moment.
            data[3] = GetRedLow();
            data[4] = GetRedHigh();
            data[5] = GetGreenLow();
            data[6] = GetGreenHigh();
            data[7] = GetBlueLow();
            data[8] = GetBlueHigh();
            // Bytes 9 and 10 repeat red, not a fourth colour; changing the red spinners changes
            // both positions.
            data[9] = data[3];
            // Copied from the already-built bytes, so the repeat always equals positions 3 and 4
            // of this same payload.
            data[10] = data[4];
            // The tag string must match the literal checked in RequestComplete, or no result box
            // is shown.
            PackageRequestWriteData pack = TGProtocolParser.SetConfigRegister(_selectedPortName, 
                                                                       senderNo, 
                                                                       portNo, 
                                                                       scanBDNO, 
                                                                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                       "SetConfigRegister", 
                                                                       false, 
                                                                       data,
                                                                       this.BeginRequestDealing, 
                                                                       CompleteRequestDealing);

            // Nothing here disables the button while a request is pending. Each click queues
            // another request with the same tag, and each completion shows its own box.
            this._serverProxy.SendRequestWriteData(pack);

        }

        /// <summary>
        /// Sends the second configuration set, with the same addressing and connection checks as
        /// the first button.
        /// </summary>
        private void crystalButton_SendChipCfgSecond_Click(object sender, EventArgs e)
        {
            // Same guard as the first button. A form without a proxy stops here.
            if (_serverProxy == null || !_serverProxy.IsRegisted)
            {
                string cautionStr = "服务没有连接!";
                CustomMessageBox.ShowCustomMessageBox(this, cautionStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                // No request is built, so no completion box follows the warning.
                return;
            }

            // Broadcast defaults again, replaced only when "send to specified" is checked.
            byte senderNo = SystemAddress.SENDER_BROADCAST_ADDRESS;
            byte portNo = SystemAddress.PORT_BROADCAST_ADDRESS;
            ushort scanBDNO = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;

            // The same address spinners serve both buttons, so one typed address applies to either
            // set.
            if (radioButton_sendToSpecial.Checked)
            {
                senderNo = (byte)(this.numericUpDown_sender.Value);
                portNo = (byte)(this.numericUpDown_port.Value);
                // The same ushort conversion as the first button, bounded by the spinner's 65535
                // maximum.
                scanBDNO = (ushort)(this.numericUpDown_scanBD.Value);
            }

            // Same 11-byte layout as the first set, filled from the second (RS/GS/BS) spinner
            // groups.
            byte[] data = new byte[11];
            // The chip type byte is the same for both sets, taken from the same scan board
            // property.
            data[0] = (byte) _scanBDProp.StandardLedModuleProp.DriverChipType;
            // The same fixed 0xFF pair as in the first set.
            data[1] = data[2] = 0xFF;
            // The second-set getters fill positions 3 to 8 in the same red, green, blue, low then
            // high order.
            data[3] = GetRedSLow();
            data[4] = GetRedSHigh();
            data[5] = GetGreenSLow();
            data[6] = GetGreenSHigh();
            data[7] = GetBlueSLow();
            data[8] = GetBlueSHigh();
            // The red pair of the second set is repeated here, just as the first set repeats its
            // own red pair.
            data[9] = data[3];
            data[10] = data[4];
            // The second set goes through SetConfigRegisterWrite3 but keeps the tag
            // "SetConfigRegister". RequestComplete shows the same success or failure box for both
            // buttons and can't tell them apart.
            PackageRequestWriteData pack = TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName, 
                                                                                    senderNo, 
                                                                                    portNo, 
                                                                                    scanBDNO, 
                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    "SetConfigRegister", 
                                                                                    false, 
                                                                                    data,
                                                                                    this.BeginRequestDealing, 
                                                                                    CompleteRequestDealing);

            // Completion comes back through the same CompleteRequestDealing, so both buttons share
            // one result path.
            this._serverProxy.SendRequestWriteData(pack);
        }

        /// <summary>
        /// Packs the eight red low-byte spinners into one byte, spinner N as bit N. The other Get*
        /// methods follow the same rule for their own group.
        /// </summary>
        private byte GetRedLow()
        {
            // Each spinner holds 0 or 1 (designer Maximum 1, default Minimum 0), so adding shifted
            // bits equals OR-ing them. Example: bits 7..0 = 1,0,1,0,0,0,0,1 gives 0x80+0x20+0x01 =
            // 0xA1. Raising a spinner's Maximum above 1 would let bits carry into their
            // neighbours.
            return (byte)(((byte)(numericUpDownR_low7.Value) << 7) + ((byte)(numericUpDownR_low6.Value) << 6)
                      + ((byte)(numericUpDownR_low5.Value) << 5) + ((byte)(numericUpDownR_low4.Value) << 4)
                      + ((byte)(numericUpDownR_low3.Value) << 3) + ((byte)(numericUpDownR_low2.Value) << 2)
                      + ((byte)(numericUpDownR_low1.Value) << 1) + ((byte)(numericUpDownR_low0.Value)));
        }

        /// <summary>
        /// Fills payload bytes 4 and 10 of the first set. Example: only high7 and high0 set gives
        /// 0x80 + 0x01 = 0x81.
        /// </summary>
        private byte GetRedHigh()
        {
            return (byte)(((byte)(numericUpDownR_high7.Value) << 7) + ((byte)(numericUpDownR_high6.Value) << 6)
                        + ((byte)(numericUpDownR_high5.Value) << 5) + ((byte)(numericUpDownR_high4.Value) << 4)
                        + ((byte)(numericUpDownR_high3.Value) << 3) + ((byte)(numericUpDownR_high2.Value) << 2)
                        + ((byte)(numericUpDownR_high1.Value) << 1) + ((byte)(numericUpDownR_high0.Value)));
        }

        /// <summary>
        /// Fills payload byte 5 of the first set. Its spinners are the G_low group wired to the
        /// first-set label handler.
        /// </summary>
        private byte GetGreenLow()
        {
            return (byte)(((byte)(numericUpDownG_low7.Value) << 7) + ((byte)(numericUpDownG_low6.Value) << 6)
                      + ((byte)(numericUpDownG_low5.Value) << 5) + ((byte)(numericUpDownG_low4.Value) << 4)
                      + ((byte)(numericUpDownG_low3.Value) << 3) + ((byte)(numericUpDownG_low2.Value) << 2)
                      + ((byte)(numericUpDownG_low1.Value) << 1) + ((byte)(numericUpDownG_low0.Value)));
        }

        /// <summary>
        /// Fills payload byte 6 of the first set. With all eight spinners at 1 the sum is 0xFF,
        /// which fits the byte cast.
        /// </summary>
        private byte GetGreenHigh()
        {
            return (byte)(((byte)(numericUpDownG_high7.Value) << 7) + ((byte)(numericUpDownG_high6.Value) << 6)
                        + ((byte)(numericUpDownG_high5.Value) << 5) + ((byte)(numericUpDownG_high4.Value) << 4)
                        + ((byte)(numericUpDownG_high3.Value) << 3) + ((byte)(numericUpDownG_high2.Value) << 2)
                        + ((byte)(numericUpDownG_high1.Value) << 1) + ((byte)(numericUpDownG_high0.Value)));
        }

        /// <summary>
        /// Fills payload byte 7 of the first set, packed from the B_low spinners.
        /// </summary>
        private byte GetBlueLow()
        {
            return (byte)(((byte)(numericUpDownB_low7.Value) << 7) + ((byte)(numericUpDownB_low6.Value) << 6)
                      + ((byte)(numericUpDownB_low5.Value) << 5) + ((byte)(numericUpDownB_low4.Value) << 4)
                      + ((byte)(numericUpDownB_low3.Value) << 3) + ((byte)(numericUpDownB_low2.Value) << 2)
                      + ((byte)(numericUpDownB_low1.Value) << 1) + ((byte)(numericUpDownB_low0.Value)));
        }

        /// <summary>
        /// Fills payload byte 8 of the first set, the last colour byte before the repeated red
        /// pair.
        /// </summary>
        private byte GetBlueHigh()
        {
            return (byte)(((byte)(numericUpDownB_high7.Value) << 7) + ((byte)(numericUpDownB_high6.Value) << 6)
                        + ((byte)(numericUpDownB_high5.Value) << 5) + ((byte)(numericUpDownB_high4.Value) << 4)
                        + ((byte)(numericUpDownB_high3.Value) << 3) + ((byte)(numericUpDownB_high2.Value) << 2)
                        + ((byte)(numericUpDownB_high1.Value) << 1) + ((byte)(numericUpDownB_high0.Value)));
        }

        /// <summary>
        /// The "S" getters read the second configuration set's spinners. They must stay separate
        /// from the first-set getters, because each button sends only its own set.
        /// </summary>
        private byte GetRedSLow()
        {
            // Fills payload bytes 3 and 9 of the second set. Example: low3 and low2 set gives 0x08
            // + 0x04 = 0x0C.
            return (byte)(((byte)(numericUpDownRS_low7.Value) << 7) + ((byte)(numericUpDownRS_low6.Value) << 6)
                      + ((byte)(numericUpDownRS_low5.Value) << 5) + ((byte)(numericUpDownRS_low4.Value) << 4)
                      + ((byte)(numericUpDownRS_low3.Value) << 3) + ((byte)(numericUpDownRS_low2.Value) << 2)
                      + ((byte)(numericUpDownRS_low1.Value) << 1) + ((byte)(numericUpDownRS_low0.Value)));
        }

        /// <summary>
        /// Fills payload bytes 4 and 10 of the second set.
        /// </summary>
        private byte GetRedSHigh()
        {
            return (byte)(((byte)(numericUpDownRS_high7.Value) << 7) + ((byte)(numericUpDownRS_high6.Value) << 6)
                        + ((byte)(numericUpDownRS_high5.Value) << 5) + ((byte)(numericUpDownRS_high4.Value) << 4)
                        + ((byte)(numericUpDownRS_high3.Value) << 3) + ((byte)(numericUpDownRS_high2.Value) << 2)
                        + ((byte)(numericUpDownRS_high1.Value) << 1) + ((byte)(numericUpDownRS_high0.Value)));
        }

        /// <summary>
        /// Fills payload byte 5 of the second set from the GS_low spinners.
        /// </summary>
        private byte GetGreenSLow()
        {
            return (byte)(((byte)(numericUpDownGS_low7.Value) << 7) + ((byte)(numericUpDownGS_low6.Value) << 6)
                      + ((byte)(numericUpDownGS_low5.Value) << 5) + ((byte)(numericUpDownGS_low4.Value) << 4)
                      + ((byte)(numericUpDownGS_low3.Value) << 3) + ((byte)(numericUpDownGS_low2.Value) << 2)
                      + ((byte)(numericUpDownGS_low1.Value) << 1) + ((byte)(numericUpDownGS_low0.Value)));
        }

        /// <summary>
        /// Fills payload byte 6 of the second set from the GS_high spinners.
        /// </summary>
        private byte GetGreenSHigh()
        {
            return (byte)(((byte)(numericUpDownGS_high7.Value) << 7) + ((byte)(numericUpDownGS_high6.Value) << 6)
                        + ((byte)(numericUpDownGS_high5.Value) << 5) + ((byte)(numericUpDownGS_high4.Value) << 4)
                        + ((byte)(numericUpDownGS_high3.Value) << 3) + ((byte)(numericUpDownGS_high2.Value) << 2)
                        + ((byte)(numericUpDownGS_high1.Value) << 1) + ((byte)(numericUpDownGS_high0.Value)));
        }

        /// <summary>
        /// Fills payload byte 7 of the second set from the BS_low spinners.
        /// </summary>
        private byte GetBlueSLow()
        {
            return (byte)(((byte)(numericUpDownBS_low7.Value) << 7) + ((byte)(numericUpDownBS_low6.Value) << 6)
                      + ((byte)(numericUpDownBS_low5.Value) << 5) + ((byte)(numericUpDownBS_low4.Value) << 4)
                      + ((byte)(numericUpDownBS_low3.Value) << 3) + ((byte)(numericUpDownBS_low2.Value) << 2)
                      + ((byte)(numericUpDownBS_low1.Value) << 1) + ((byte)(numericUpDownBS_low0.Value)));
        }

        /// <summary>
        /// Fills payload byte 8 of the second set from the BS_high spinners.
        /// </summary>
        private byte GetBlueSHigh()
        {
            return (byte)(((byte)(numericUpDownBS_high7.Value) << 7) + ((byte)(numericUpDownBS_high6.Value) << 6)
                        + ((byte)(numericUpDownBS_high5.Value) << 5) + ((byte)(numericUpDownBS_high4.Value) << 4)
                        + ((byte)(numericUpDownBS_high3.Value) << 3) + ((byte)(numericUpDownBS_high2.Value) << 2)
                        + ((byte)(numericUpDownBS_high1.Value) << 1) + ((byte)(numericUpDownBS_high0.Value)));
        }

        /// <summary>
        /// The designer wires all 48 first-set spinners (R, G and B, high and low) to this handler,
        /// whatever its name says. Any change refreshes all six hex labels.
        /// </summary>
        private void numericUpDownR_high_ValueChanged(object sender, EventArgs e)
        {
            // "x2" always gives two lowercase hex digits, e.g. 0x0a, which matches the designer's
            // "= 0x00" initial text.
            label_redLowValue.Text = "= 0x" + GetRedLow().ToString("x2");
            // Every label is recomputed on each change, not only the one whose spinner moved, so
            // all six stay consistent. Example: R_high bits 7 and 0 set shows "= 0x81".
            label_redHighValue.Text = "= 0x" + GetRedHigh().ToString("x2");
            label_greenLowValue.Text = "= 0x" + GetGreenLow().ToString("x2");
            label_greenHighValue.Text = "= 0x" + GetGreenHigh().ToString("x2");
            label_blueLowValue.Text = "= 0x" + GetBlueLow().ToString("x2");
            // The labels are refreshed only from ValueChanged. They read "= 0x00" until the first
            // change, which matches the spinners' initial zero values.
            label_blueHighValue.Text = "= 0x" + GetBlueHigh().ToString("x2");

        }

        /// <summary>
        /// Wired to all 48 second-set spinners. It refreshes only the second-set labels, so the two
        /// sets' displays stay independent.
        /// </summary>
        private void numericUpDownSecond_ValueChanged(object sender, EventArgs e)
        {
            // Same formatting as the first-set handler, writing only to the second-set labels.
            label_redSLowValue.Text = "= 0x" + GetRedSLow().ToString("x2");
            label_redSHighValue.Text = "= 0x" + GetRedSHigh().ToString("x2");
            label_greenSLowValue.Text = "= 0x" + GetGreenSLow().ToString("x2");
            label_greenSHighValue.Text = "= 0x" + GetGreenSHigh().ToString("x2");
            label_blueSLowValue.Text = "= 0x" + GetBlueSLow().ToString("x2");
            // Like the first set, these labels change only through ValueChanged, starting from the
            // designer's "= 0x00".
            label_blueSHighValue.Text = "= 0x" + GetBlueSHigh().ToString("x2");
        }



        /// <summary>
        /// Subscribed to Load in InitializeComponent, so deleting this method also means removing
        /// that subscription.
        /// </summary>
        private void FrmDebuger_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any change of selection, including the one forced by the dictionary setter, overwrites
        /// the port name used for the next send.
        /// </summary>
        private void comboBox_SerilPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box is DropDownList, so Text is the selected port key.
            _selectedPortName = this.comboBox_SerilPort.Text;
        }

        /// <summary>
        /// Standard form disposal. Child controls are released by the base Control disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is declared null and InitializeComponent does not assign it, so this
            // branch is skipped and only base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, whatever the disposing flag, so the base form cleans up its own
            // resources.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the two tab levels, the six colour group boxes, the address box and the port
        /// combo box. Every bit spinner gets Maximum 1 and one of the two ValueChanged handlers.
        /// The "send to all" radio button starts checked and the address box starts hidden. Layout
        /// is suspended and each NumericUpDown goes through BeginInit and EndInit, so none of their
        /// property assignments raise events partway through.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl_debuger = new System.Windows.Forms.TabControl();
            this.tabPage_chipConfig = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_blueSHighValue = new System.Windows.Forms.Label();
            this.label_blueSLowValue = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownBS_high7 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownBS_high6 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBS_high5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBS_low0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBS_high4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBS_low1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBS_high3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBS_low2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBS_high2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBS_low3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBS_high1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBS_low4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBS_high0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBS_low5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBS_low7 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBS_low6 = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_greenSHighValue = new System.Windows.Forms.Label();
            this.label_greenSLowValue = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownGS_high7 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDownGS_high6 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGS_high5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGS_low0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGS_high4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGS_low1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGS_high3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGS_low2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGS_high2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGS_low3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGS_high1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGS_low4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGS_high0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGS_low5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGS_low7 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGS_low6 = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label_redSHighValue = new System.Windows.Forms.Label();
            this.label_redSLowValue = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDownRS_high7 = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDownRS_high6 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRS_high5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRS_low0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRS_high4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRS_low1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRS_high3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRS_low2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRS_high2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRS_low3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRS_high1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRS_low4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRS_high0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRS_low5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRS_low7 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRS_low6 = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_SendChipCfgSecond = new Nova.Control.CrystalButton();
            this.groupBox_blue = new System.Windows.Forms.GroupBox();
            this.label_blueHighValue = new System.Windows.Forms.Label();
            this.label_blueLowValue = new System.Windows.Forms.Label();
            this.label_highB = new System.Windows.Forms.Label();
            this.numericUpDownB_high7 = new System.Windows.Forms.NumericUpDown();
            this.label_lowB = new System.Windows.Forms.Label();
            this.numericUpDownB_high6 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_high5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_low0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_high4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_low1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_high3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_low2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_high2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_low3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_high1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_low4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_high0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_low5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_low7 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_low6 = new System.Windows.Forms.NumericUpDown();
            this.groupBox_green = new System.Windows.Forms.GroupBox();
            this.label_greenHighValue = new System.Windows.Forms.Label();
            this.label_greenLowValue = new System.Windows.Forms.Label();
            this.label_highG = new System.Windows.Forms.Label();
            this.numericUpDownG_high7 = new System.Windows.Forms.NumericUpDown();
            this.label_lowG = new System.Windows.Forms.Label();
            this.numericUpDownG_high6 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_high5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_low0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_high4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_low1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_high3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_low2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_high2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_low3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_high1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_low4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_high0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_low5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_low7 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_low6 = new System.Windows.Forms.NumericUpDown();
            this.groupBox_red = new System.Windows.Forms.GroupBox();
            this.label_redHighValue = new System.Windows.Forms.Label();
            this.label_redLowValue = new System.Windows.Forms.Label();
            this.label_highR = new System.Windows.Forms.Label();
            this.numericUpDownR_high7 = new System.Windows.Forms.NumericUpDown();
            this.label_lowR = new System.Windows.Forms.Label();
            this.numericUpDownR_high6 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_high5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_low0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_high4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_low1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_high3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_low2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_high2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_low3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_high1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_low4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_high0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_low5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_low7 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_low6 = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_SendChipCfg = new Nova.Control.CrystalButton();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_SerilPort = new Nova.Control.ComboBoxWithTooltip();
            this.tabControl_boardSelect = new System.Windows.Forms.TabControl();
            this.tabPage_scanBDDebug = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_address = new System.Windows.Forms.GroupBox();
            this.numericUpDown_scanBD = new System.Windows.Forms.NumericUpDown();
            this.label_scanBd = new System.Windows.Forms.Label();
            this.numericUpDown_port = new System.Windows.Forms.NumericUpDown();
            this.label_port = new System.Windows.Forms.Label();
            this.numericUpDown_sender = new System.Windows.Forms.NumericUpDown();
            this.label_sender = new System.Windows.Forms.Label();
            this.radioButton_sendToSpecial = new System.Windows.Forms.RadioButton();
            this.radioButton_sendScanBDAll = new System.Windows.Forms.RadioButton();
            this.tabControl_debuger.SuspendLayout();
            this.tabPage_chipConfig.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_high7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_high6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_high5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_low0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_high4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_low1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_high3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_low2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_high2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_low3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_high1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_low4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_high0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_low5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_low7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_low6)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_high7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_high6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_high5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_low0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_high4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_low1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_high3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_low2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_high2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_low3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_high1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_low4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_high0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_low5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_low7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_low6)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_high7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_high6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_high5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_low0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_high4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_low1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_high3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_low2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_high2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_low3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_high1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_low4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_high0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_low5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_low7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_low6)).BeginInit();
            this.groupBox_blue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low6)).BeginInit();
            this.groupBox_green.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low6)).BeginInit();
            this.groupBox_red.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low6)).BeginInit();
            this.tabControl_boardSelect.SuspendLayout();
            this.tabPage_scanBDDebug.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_address.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scanBD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sender)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_debuger
            // 
            this.tabControl_debuger.Controls.Add(this.tabPage_chipConfig);
            this.tabControl_debuger.Location = new System.Drawing.Point(18, 96);
            this.tabControl_debuger.Name = "tabControl_debuger";
            this.tabControl_debuger.SelectedIndex = 0;
            this.tabControl_debuger.Size = new System.Drawing.Size(664, 529);
            this.tabControl_debuger.TabIndex = 4;
            // 
            // tabPage_chipConfig
            // 
            this.tabPage_chipConfig.Controls.Add(this.groupBox1);
            this.tabPage_chipConfig.Controls.Add(this.groupBox2);
            this.tabPage_chipConfig.Controls.Add(this.groupBox3);
            this.tabPage_chipConfig.Controls.Add(this.crystalButton_SendChipCfgSecond);
            this.tabPage_chipConfig.Controls.Add(this.groupBox_blue);
            this.tabPage_chipConfig.Controls.Add(this.groupBox_green);
            this.tabPage_chipConfig.Controls.Add(this.groupBox_red);
            this.tabPage_chipConfig.Controls.Add(this.crystalButton_SendChipCfg);
            this.tabPage_chipConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPage_chipConfig.Name = "tabPage_chipConfig";
            this.tabPage_chipConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_chipConfig.Size = new System.Drawing.Size(656, 503);
            this.tabPage_chipConfig.TabIndex = 0;
            this.tabPage_chipConfig.Text = "芯片配置";
            this.tabPage_chipConfig.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_blueSHighValue);
            this.groupBox1.Controls.Add(this.label_blueSLowValue);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.numericUpDownBS_high7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.numericUpDownBS_high6);
            this.groupBox1.Controls.Add(this.numericUpDownBS_high5);
            this.groupBox1.Controls.Add(this.numericUpDownBS_low0);
            this.groupBox1.Controls.Add(this.numericUpDownBS_high4);
            this.groupBox1.Controls.Add(this.numericUpDownBS_low1);
            this.groupBox1.Controls.Add(this.numericUpDownBS_high3);
            this.groupBox1.Controls.Add(this.numericUpDownBS_low2);
            this.groupBox1.Controls.Add(this.numericUpDownBS_high2);
            this.groupBox1.Controls.Add(this.numericUpDownBS_low3);
            this.groupBox1.Controls.Add(this.numericUpDownBS_high1);
            this.groupBox1.Controls.Add(this.numericUpDownBS_low4);
            this.groupBox1.Controls.Add(this.numericUpDownBS_high0);
            this.groupBox1.Controls.Add(this.numericUpDownBS_low5);
            this.groupBox1.Controls.Add(this.numericUpDownBS_low7);
            this.groupBox1.Controls.Add(this.numericUpDownBS_low6);
            this.groupBox1.Location = new System.Drawing.Point(17, 403);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(503, 63);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "蓝";
            // 
            // label_blueSHighValue
            // 
            this.label_blueSHighValue.AutoSize = true;
            this.label_blueSHighValue.Location = new System.Drawing.Point(451, 17);
            this.label_blueSHighValue.Name = "label_blueSHighValue";
            this.label_blueSHighValue.Size = new System.Drawing.Size(41, 12);
            this.label_blueSHighValue.TabIndex = 23;
            this.label_blueSHighValue.Text = "= 0x00";
            // 
            // label_blueSLowValue
            // 
            this.label_blueSLowValue.AutoSize = true;
            this.label_blueSLowValue.Location = new System.Drawing.Point(451, 42);
            this.label_blueSLowValue.Name = "label_blueSLowValue";
            this.label_blueSLowValue.Size = new System.Drawing.Size(41, 12);
            this.label_blueSLowValue.TabIndex = 22;
            this.label_blueSLowValue.Text = "= 0x00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "高字节:";
            // 
            // numericUpDownBS_high7
            // 
            this.numericUpDownBS_high7.Location = new System.Drawing.Point(93, 14);
            this.numericUpDownBS_high7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBS_high7.Name = "numericUpDownBS_high7";
            this.numericUpDownBS_high7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownBS_high7.TabIndex = 0;
            this.numericUpDownBS_high7.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "低字节:";
            // 
            // numericUpDownBS_high6
            // 
            this.numericUpDownBS_high6.Location = new System.Drawing.Point(134, 14);
            this.numericUpDownBS_high6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBS_high6.Name = "numericUpDownBS_high6";
            this.numericUpDownBS_high6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownBS_high6.TabIndex = 1;
            this.numericUpDownBS_high6.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownBS_high5
            // 
            this.numericUpDownBS_high5.Location = new System.Drawing.Point(175, 14);
            this.numericUpDownBS_high5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBS_high5.Name = "numericUpDownBS_high5";
            this.numericUpDownBS_high5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownBS_high5.TabIndex = 2;
            this.numericUpDownBS_high5.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownBS_low0
            // 
            this.numericUpDownBS_low0.Location = new System.Drawing.Point(404, 36);
            this.numericUpDownBS_low0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBS_low0.Name = "numericUpDownBS_low0";
            this.numericUpDownBS_low0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownBS_low0.TabIndex = 15;
            this.numericUpDownBS_low0.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownBS_high4
            // 
            this.numericUpDownBS_high4.Location = new System.Drawing.Point(216, 14);
            this.numericUpDownBS_high4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBS_high4.Name = "numericUpDownBS_high4";
            this.numericUpDownBS_high4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownBS_high4.TabIndex = 3;
            this.numericUpDownBS_high4.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownBS_low1
            // 
            this.numericUpDownBS_low1.Location = new System.Drawing.Point(363, 36);
            this.numericUpDownBS_low1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBS_low1.Name = "numericUpDownBS_low1";
            this.numericUpDownBS_low1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownBS_low1.TabIndex = 14;
            this.numericUpDownBS_low1.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownBS_high3
            // 
            this.numericUpDownBS_high3.Location = new System.Drawing.Point(281, 13);
            this.numericUpDownBS_high3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBS_high3.Name = "numericUpDownBS_high3";
            this.numericUpDownBS_high3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownBS_high3.TabIndex = 4;
            this.numericUpDownBS_high3.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownBS_low2
            // 
            this.numericUpDownBS_low2.Location = new System.Drawing.Point(322, 36);
            this.numericUpDownBS_low2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBS_low2.Name = "numericUpDownBS_low2";
            this.numericUpDownBS_low2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownBS_low2.TabIndex = 13;
            this.numericUpDownBS_low2.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownBS_high2
            // 
            this.numericUpDownBS_high2.Location = new System.Drawing.Point(322, 13);
            this.numericUpDownBS_high2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBS_high2.Name = "numericUpDownBS_high2";
            this.numericUpDownBS_high2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownBS_high2.TabIndex = 5;
            this.numericUpDownBS_high2.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownBS_low3
            // 
            this.numericUpDownBS_low3.Location = new System.Drawing.Point(281, 36);
            this.numericUpDownBS_low3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBS_low3.Name = "numericUpDownBS_low3";
            this.numericUpDownBS_low3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownBS_low3.TabIndex = 12;
            this.numericUpDownBS_low3.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownBS_high1
            // 
            this.numericUpDownBS_high1.Location = new System.Drawing.Point(363, 13);
            this.numericUpDownBS_high1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBS_high1.Name = "numericUpDownBS_high1";
            this.numericUpDownBS_high1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownBS_high1.TabIndex = 6;
            this.numericUpDownBS_high1.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownBS_low4
            // 
            this.numericUpDownBS_low4.Location = new System.Drawing.Point(216, 37);
            this.numericUpDownBS_low4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBS_low4.Name = "numericUpDownBS_low4";
            this.numericUpDownBS_low4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownBS_low4.TabIndex = 11;
            this.numericUpDownBS_low4.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownBS_high0
            // 
            this.numericUpDownBS_high0.Location = new System.Drawing.Point(404, 13);
            this.numericUpDownBS_high0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBS_high0.Name = "numericUpDownBS_high0";
            this.numericUpDownBS_high0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownBS_high0.TabIndex = 7;
            this.numericUpDownBS_high0.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownBS_low5
            // 
            this.numericUpDownBS_low5.Location = new System.Drawing.Point(175, 37);
            this.numericUpDownBS_low5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBS_low5.Name = "numericUpDownBS_low5";
            this.numericUpDownBS_low5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownBS_low5.TabIndex = 10;
            this.numericUpDownBS_low5.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownBS_low7
            // 
            this.numericUpDownBS_low7.Location = new System.Drawing.Point(93, 37);
            this.numericUpDownBS_low7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBS_low7.Name = "numericUpDownBS_low7";
            this.numericUpDownBS_low7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownBS_low7.TabIndex = 8;
            this.numericUpDownBS_low7.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownBS_low6
            // 
            this.numericUpDownBS_low6.Location = new System.Drawing.Point(134, 37);
            this.numericUpDownBS_low6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBS_low6.Name = "numericUpDownBS_low6";
            this.numericUpDownBS_low6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownBS_low6.TabIndex = 9;
            this.numericUpDownBS_low6.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_greenSHighValue);
            this.groupBox2.Controls.Add(this.label_greenSLowValue);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.numericUpDownGS_high7);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.numericUpDownGS_high6);
            this.groupBox2.Controls.Add(this.numericUpDownGS_high5);
            this.groupBox2.Controls.Add(this.numericUpDownGS_low0);
            this.groupBox2.Controls.Add(this.numericUpDownGS_high4);
            this.groupBox2.Controls.Add(this.numericUpDownGS_low1);
            this.groupBox2.Controls.Add(this.numericUpDownGS_high3);
            this.groupBox2.Controls.Add(this.numericUpDownGS_low2);
            this.groupBox2.Controls.Add(this.numericUpDownGS_high2);
            this.groupBox2.Controls.Add(this.numericUpDownGS_low3);
            this.groupBox2.Controls.Add(this.numericUpDownGS_high1);
            this.groupBox2.Controls.Add(this.numericUpDownGS_low4);
            this.groupBox2.Controls.Add(this.numericUpDownGS_high0);
            this.groupBox2.Controls.Add(this.numericUpDownGS_low5);
            this.groupBox2.Controls.Add(this.numericUpDownGS_low7);
            this.groupBox2.Controls.Add(this.numericUpDownGS_low6);
            this.groupBox2.Location = new System.Drawing.Point(17, 332);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(503, 68);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "绿";
            // 
            // label_greenSHighValue
            // 
            this.label_greenSHighValue.AutoSize = true;
            this.label_greenSHighValue.Location = new System.Drawing.Point(451, 17);
            this.label_greenSHighValue.Name = "label_greenSHighValue";
            this.label_greenSHighValue.Size = new System.Drawing.Size(41, 12);
            this.label_greenSHighValue.TabIndex = 21;
            this.label_greenSHighValue.Text = "= 0x00";
            // 
            // label_greenSLowValue
            // 
            this.label_greenSLowValue.AutoSize = true;
            this.label_greenSLowValue.Location = new System.Drawing.Point(451, 44);
            this.label_greenSLowValue.Name = "label_greenSLowValue";
            this.label_greenSLowValue.Size = new System.Drawing.Size(41, 12);
            this.label_greenSLowValue.TabIndex = 20;
            this.label_greenSLowValue.Text = "= 0x00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(28, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 12);
            this.label8.TabIndex = 16;
            this.label8.Text = "高字节:";
            // 
            // numericUpDownGS_high7
            // 
            this.numericUpDownGS_high7.Location = new System.Drawing.Point(93, 14);
            this.numericUpDownGS_high7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGS_high7.Name = "numericUpDownGS_high7";
            this.numericUpDownGS_high7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownGS_high7.TabIndex = 0;
            this.numericUpDownGS_high7.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(28, 44);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 12);
            this.label9.TabIndex = 17;
            this.label9.Text = "低字节:";
            // 
            // numericUpDownGS_high6
            // 
            this.numericUpDownGS_high6.Location = new System.Drawing.Point(134, 14);
            this.numericUpDownGS_high6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGS_high6.Name = "numericUpDownGS_high6";
            this.numericUpDownGS_high6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownGS_high6.TabIndex = 1;
            this.numericUpDownGS_high6.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownGS_high5
            // 
            this.numericUpDownGS_high5.Location = new System.Drawing.Point(175, 14);
            this.numericUpDownGS_high5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGS_high5.Name = "numericUpDownGS_high5";
            this.numericUpDownGS_high5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownGS_high5.TabIndex = 2;
            this.numericUpDownGS_high5.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownGS_low0
            // 
            this.numericUpDownGS_low0.Location = new System.Drawing.Point(404, 38);
            this.numericUpDownGS_low0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGS_low0.Name = "numericUpDownGS_low0";
            this.numericUpDownGS_low0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownGS_low0.TabIndex = 15;
            this.numericUpDownGS_low0.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownGS_high4
            // 
            this.numericUpDownGS_high4.Location = new System.Drawing.Point(216, 14);
            this.numericUpDownGS_high4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGS_high4.Name = "numericUpDownGS_high4";
            this.numericUpDownGS_high4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownGS_high4.TabIndex = 3;
            this.numericUpDownGS_high4.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownGS_low1
            // 
            this.numericUpDownGS_low1.Location = new System.Drawing.Point(363, 38);
            this.numericUpDownGS_low1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGS_low1.Name = "numericUpDownGS_low1";
            this.numericUpDownGS_low1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownGS_low1.TabIndex = 14;
            this.numericUpDownGS_low1.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownGS_high3
            // 
            this.numericUpDownGS_high3.Location = new System.Drawing.Point(281, 13);
            this.numericUpDownGS_high3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGS_high3.Name = "numericUpDownGS_high3";
            this.numericUpDownGS_high3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownGS_high3.TabIndex = 4;
            this.numericUpDownGS_high3.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownGS_low2
            // 
            this.numericUpDownGS_low2.Location = new System.Drawing.Point(322, 38);
            this.numericUpDownGS_low2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGS_low2.Name = "numericUpDownGS_low2";
            this.numericUpDownGS_low2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownGS_low2.TabIndex = 13;
            this.numericUpDownGS_low2.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownGS_high2
            // 
            this.numericUpDownGS_high2.Location = new System.Drawing.Point(322, 13);
            this.numericUpDownGS_high2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGS_high2.Name = "numericUpDownGS_high2";
            this.numericUpDownGS_high2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownGS_high2.TabIndex = 5;
            this.numericUpDownGS_high2.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownGS_low3
            // 
            this.numericUpDownGS_low3.Location = new System.Drawing.Point(281, 38);
            this.numericUpDownGS_low3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGS_low3.Name = "numericUpDownGS_low3";
            this.numericUpDownGS_low3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownGS_low3.TabIndex = 12;
            this.numericUpDownGS_low3.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownGS_high1
            // 
            this.numericUpDownGS_high1.Location = new System.Drawing.Point(363, 13);
            this.numericUpDownGS_high1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGS_high1.Name = "numericUpDownGS_high1";
            this.numericUpDownGS_high1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownGS_high1.TabIndex = 6;
            this.numericUpDownGS_high1.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownGS_low4
            // 
            this.numericUpDownGS_low4.Location = new System.Drawing.Point(216, 39);
            this.numericUpDownGS_low4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGS_low4.Name = "numericUpDownGS_low4";
            this.numericUpDownGS_low4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownGS_low4.TabIndex = 11;
            this.numericUpDownGS_low4.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownGS_high0
            // 
            this.numericUpDownGS_high0.Location = new System.Drawing.Point(404, 13);
            this.numericUpDownGS_high0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGS_high0.Name = "numericUpDownGS_high0";
            this.numericUpDownGS_high0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownGS_high0.TabIndex = 7;
            this.numericUpDownGS_high0.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownGS_low5
            // 
            this.numericUpDownGS_low5.Location = new System.Drawing.Point(175, 39);
            this.numericUpDownGS_low5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGS_low5.Name = "numericUpDownGS_low5";
            this.numericUpDownGS_low5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownGS_low5.TabIndex = 10;
            this.numericUpDownGS_low5.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownGS_low7
            // 
            this.numericUpDownGS_low7.Location = new System.Drawing.Point(93, 39);
            this.numericUpDownGS_low7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGS_low7.Name = "numericUpDownGS_low7";
            this.numericUpDownGS_low7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownGS_low7.TabIndex = 8;
            this.numericUpDownGS_low7.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownGS_low6
            // 
            this.numericUpDownGS_low6.Location = new System.Drawing.Point(134, 39);
            this.numericUpDownGS_low6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGS_low6.Name = "numericUpDownGS_low6";
            this.numericUpDownGS_low6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownGS_low6.TabIndex = 9;
            this.numericUpDownGS_low6.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label_redSHighValue);
            this.groupBox3.Controls.Add(this.label_redSLowValue);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.numericUpDownRS_high7);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.numericUpDownRS_high6);
            this.groupBox3.Controls.Add(this.numericUpDownRS_high5);
            this.groupBox3.Controls.Add(this.numericUpDownRS_low0);
            this.groupBox3.Controls.Add(this.numericUpDownRS_high4);
            this.groupBox3.Controls.Add(this.numericUpDownRS_low1);
            this.groupBox3.Controls.Add(this.numericUpDownRS_high3);
            this.groupBox3.Controls.Add(this.numericUpDownRS_low2);
            this.groupBox3.Controls.Add(this.numericUpDownRS_high2);
            this.groupBox3.Controls.Add(this.numericUpDownRS_low3);
            this.groupBox3.Controls.Add(this.numericUpDownRS_high1);
            this.groupBox3.Controls.Add(this.numericUpDownRS_low4);
            this.groupBox3.Controls.Add(this.numericUpDownRS_high0);
            this.groupBox3.Controls.Add(this.numericUpDownRS_low5);
            this.groupBox3.Controls.Add(this.numericUpDownRS_low7);
            this.groupBox3.Controls.Add(this.numericUpDownRS_low6);
            this.groupBox3.Location = new System.Drawing.Point(17, 264);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(503, 64);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "红";
            // 
            // label_redSHighValue
            // 
            this.label_redSHighValue.AutoSize = true;
            this.label_redSHighValue.Location = new System.Drawing.Point(451, 17);
            this.label_redSHighValue.Name = "label_redSHighValue";
            this.label_redSHighValue.Size = new System.Drawing.Size(41, 12);
            this.label_redSHighValue.TabIndex = 19;
            this.label_redSHighValue.Text = "= 0x00";
            // 
            // label_redSLowValue
            // 
            this.label_redSLowValue.AutoSize = true;
            this.label_redSLowValue.Location = new System.Drawing.Point(451, 43);
            this.label_redSLowValue.Name = "label_redSLowValue";
            this.label_redSLowValue.Size = new System.Drawing.Size(41, 12);
            this.label_redSLowValue.TabIndex = 18;
            this.label_redSLowValue.Text = "= 0x00";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(28, 17);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 12);
            this.label12.TabIndex = 16;
            this.label12.Text = "高字节:";
            // 
            // numericUpDownRS_high7
            // 
            this.numericUpDownRS_high7.Location = new System.Drawing.Point(93, 14);
            this.numericUpDownRS_high7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRS_high7.Name = "numericUpDownRS_high7";
            this.numericUpDownRS_high7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownRS_high7.TabIndex = 0;
            this.numericUpDownRS_high7.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(28, 43);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 12);
            this.label13.TabIndex = 17;
            this.label13.Text = "低字节:";
            // 
            // numericUpDownRS_high6
            // 
            this.numericUpDownRS_high6.Location = new System.Drawing.Point(134, 14);
            this.numericUpDownRS_high6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRS_high6.Name = "numericUpDownRS_high6";
            this.numericUpDownRS_high6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownRS_high6.TabIndex = 1;
            this.numericUpDownRS_high6.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownRS_high5
            // 
            this.numericUpDownRS_high5.Location = new System.Drawing.Point(175, 14);
            this.numericUpDownRS_high5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRS_high5.Name = "numericUpDownRS_high5";
            this.numericUpDownRS_high5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownRS_high5.TabIndex = 2;
            this.numericUpDownRS_high5.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownRS_low0
            // 
            this.numericUpDownRS_low0.Location = new System.Drawing.Point(404, 37);
            this.numericUpDownRS_low0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRS_low0.Name = "numericUpDownRS_low0";
            this.numericUpDownRS_low0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownRS_low0.TabIndex = 15;
            this.numericUpDownRS_low0.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownRS_high4
            // 
            this.numericUpDownRS_high4.Location = new System.Drawing.Point(216, 14);
            this.numericUpDownRS_high4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRS_high4.Name = "numericUpDownRS_high4";
            this.numericUpDownRS_high4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownRS_high4.TabIndex = 3;
            this.numericUpDownRS_high4.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownRS_low1
            // 
            this.numericUpDownRS_low1.Location = new System.Drawing.Point(363, 37);
            this.numericUpDownRS_low1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRS_low1.Name = "numericUpDownRS_low1";
            this.numericUpDownRS_low1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownRS_low1.TabIndex = 14;
            this.numericUpDownRS_low1.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownRS_high3
            // 
            this.numericUpDownRS_high3.Location = new System.Drawing.Point(281, 13);
            this.numericUpDownRS_high3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRS_high3.Name = "numericUpDownRS_high3";
            this.numericUpDownRS_high3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownRS_high3.TabIndex = 4;
            this.numericUpDownRS_high3.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownRS_low2
            // 
            this.numericUpDownRS_low2.Location = new System.Drawing.Point(322, 37);
            this.numericUpDownRS_low2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRS_low2.Name = "numericUpDownRS_low2";
            this.numericUpDownRS_low2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownRS_low2.TabIndex = 13;
            this.numericUpDownRS_low2.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownRS_high2
            // 
            this.numericUpDownRS_high2.Location = new System.Drawing.Point(322, 13);
            this.numericUpDownRS_high2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRS_high2.Name = "numericUpDownRS_high2";
            this.numericUpDownRS_high2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownRS_high2.TabIndex = 5;
            this.numericUpDownRS_high2.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownRS_low3
            // 
            this.numericUpDownRS_low3.Location = new System.Drawing.Point(281, 37);
            this.numericUpDownRS_low3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRS_low3.Name = "numericUpDownRS_low3";
            this.numericUpDownRS_low3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownRS_low3.TabIndex = 12;
            this.numericUpDownRS_low3.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownRS_high1
            // 
            this.numericUpDownRS_high1.Location = new System.Drawing.Point(363, 13);
            this.numericUpDownRS_high1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRS_high1.Name = "numericUpDownRS_high1";
            this.numericUpDownRS_high1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownRS_high1.TabIndex = 6;
            this.numericUpDownRS_high1.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownRS_low4
            // 
            this.numericUpDownRS_low4.Location = new System.Drawing.Point(216, 38);
            this.numericUpDownRS_low4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRS_low4.Name = "numericUpDownRS_low4";
            this.numericUpDownRS_low4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownRS_low4.TabIndex = 11;
            this.numericUpDownRS_low4.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownRS_high0
            // 
            this.numericUpDownRS_high0.Location = new System.Drawing.Point(404, 13);
            this.numericUpDownRS_high0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRS_high0.Name = "numericUpDownRS_high0";
            this.numericUpDownRS_high0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownRS_high0.TabIndex = 7;
            this.numericUpDownRS_high0.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownRS_low5
            // 
            this.numericUpDownRS_low5.Location = new System.Drawing.Point(175, 38);
            this.numericUpDownRS_low5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRS_low5.Name = "numericUpDownRS_low5";
            this.numericUpDownRS_low5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownRS_low5.TabIndex = 10;
            this.numericUpDownRS_low5.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownRS_low7
            // 
            this.numericUpDownRS_low7.Location = new System.Drawing.Point(93, 38);
            this.numericUpDownRS_low7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRS_low7.Name = "numericUpDownRS_low7";
            this.numericUpDownRS_low7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownRS_low7.TabIndex = 8;
            this.numericUpDownRS_low7.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // numericUpDownRS_low6
            // 
            this.numericUpDownRS_low6.Location = new System.Drawing.Point(134, 38);
            this.numericUpDownRS_low6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRS_low6.Name = "numericUpDownRS_low6";
            this.numericUpDownRS_low6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownRS_low6.TabIndex = 9;
            this.numericUpDownRS_low6.ValueChanged += new System.EventHandler(this.numericUpDownSecond_ValueChanged);
            // 
            // crystalButton_SendChipCfgSecond
            // 
            this.crystalButton_SendChipCfgSecond.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendChipCfgSecond.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendChipCfgSecond.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendChipCfgSecond.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SendChipCfgSecond.ButtonCornorRadius = 5;
            this.crystalButton_SendChipCfgSecond.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendChipCfgSecond.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendChipCfgSecond.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SendChipCfgSecond.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SendChipCfgSecond.IsButtonFoucs = false;
            this.crystalButton_SendChipCfgSecond.Location = new System.Drawing.Point(526, 437);
            this.crystalButton_SendChipCfgSecond.Name = "crystalButton_SendChipCfgSecond";
            this.crystalButton_SendChipCfgSecond.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_SendChipCfgSecond.TabIndex = 7;
            this.crystalButton_SendChipCfgSecond.Text = "发送第二组配置";
            this.crystalButton_SendChipCfgSecond.Transparency = 50;
            this.crystalButton_SendChipCfgSecond.UseVisualStyleBackColor = false;
            this.crystalButton_SendChipCfgSecond.Click += new System.EventHandler(this.crystalButton_SendChipCfgSecond_Click);
            // 
            // groupBox_blue
            // 
            this.groupBox_blue.Controls.Add(this.label_blueHighValue);
            this.groupBox_blue.Controls.Add(this.label_blueLowValue);
            this.groupBox_blue.Controls.Add(this.label_highB);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_high7);
            this.groupBox_blue.Controls.Add(this.label_lowB);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_high6);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_high5);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_low0);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_high4);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_low1);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_high3);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_low2);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_high2);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_low3);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_high1);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_low4);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_high0);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_low5);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_low7);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_low6);
            this.groupBox_blue.Location = new System.Drawing.Point(17, 145);
            this.groupBox_blue.Name = "groupBox_blue";
            this.groupBox_blue.Size = new System.Drawing.Size(503, 64);
            this.groupBox_blue.TabIndex = 2;
            this.groupBox_blue.TabStop = false;
            this.groupBox_blue.Text = "蓝";
            // 
            // label_blueHighValue
            // 
            this.label_blueHighValue.AutoSize = true;
            this.label_blueHighValue.Location = new System.Drawing.Point(451, 17);
            this.label_blueHighValue.Name = "label_blueHighValue";
            this.label_blueHighValue.Size = new System.Drawing.Size(41, 12);
            this.label_blueHighValue.TabIndex = 23;
            this.label_blueHighValue.Text = "= 0x00";
            // 
            // label_blueLowValue
            // 
            this.label_blueLowValue.AutoSize = true;
            this.label_blueLowValue.Location = new System.Drawing.Point(451, 42);
            this.label_blueLowValue.Name = "label_blueLowValue";
            this.label_blueLowValue.Size = new System.Drawing.Size(41, 12);
            this.label_blueLowValue.TabIndex = 22;
            this.label_blueLowValue.Text = "= 0x00";
            // 
            // label_highB
            // 
            this.label_highB.AutoSize = true;
            this.label_highB.Location = new System.Drawing.Point(28, 17);
            this.label_highB.Name = "label_highB";
            this.label_highB.Size = new System.Drawing.Size(47, 12);
            this.label_highB.TabIndex = 16;
            this.label_highB.Text = "高字节:";
            // 
            // numericUpDownB_high7
            // 
            this.numericUpDownB_high7.Location = new System.Drawing.Point(93, 14);
            this.numericUpDownB_high7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_high7.Name = "numericUpDownB_high7";
            this.numericUpDownB_high7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_high7.TabIndex = 0;
            this.numericUpDownB_high7.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // label_lowB
            // 
            this.label_lowB.AutoSize = true;
            this.label_lowB.Location = new System.Drawing.Point(28, 42);
            this.label_lowB.Name = "label_lowB";
            this.label_lowB.Size = new System.Drawing.Size(47, 12);
            this.label_lowB.TabIndex = 17;
            this.label_lowB.Text = "低字节:";
            // 
            // numericUpDownB_high6
            // 
            this.numericUpDownB_high6.Location = new System.Drawing.Point(134, 14);
            this.numericUpDownB_high6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_high6.Name = "numericUpDownB_high6";
            this.numericUpDownB_high6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_high6.TabIndex = 1;
            this.numericUpDownB_high6.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_high5
            // 
            this.numericUpDownB_high5.Location = new System.Drawing.Point(175, 14);
            this.numericUpDownB_high5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_high5.Name = "numericUpDownB_high5";
            this.numericUpDownB_high5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_high5.TabIndex = 2;
            this.numericUpDownB_high5.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_low0
            // 
            this.numericUpDownB_low0.Location = new System.Drawing.Point(404, 36);
            this.numericUpDownB_low0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_low0.Name = "numericUpDownB_low0";
            this.numericUpDownB_low0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_low0.TabIndex = 15;
            this.numericUpDownB_low0.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_high4
            // 
            this.numericUpDownB_high4.Location = new System.Drawing.Point(216, 14);
            this.numericUpDownB_high4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_high4.Name = "numericUpDownB_high4";
            this.numericUpDownB_high4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_high4.TabIndex = 3;
            this.numericUpDownB_high4.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_low1
            // 
            this.numericUpDownB_low1.Location = new System.Drawing.Point(363, 36);
            this.numericUpDownB_low1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_low1.Name = "numericUpDownB_low1";
            this.numericUpDownB_low1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_low1.TabIndex = 14;
            this.numericUpDownB_low1.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_high3
            // 
            this.numericUpDownB_high3.Location = new System.Drawing.Point(281, 13);
            this.numericUpDownB_high3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_high3.Name = "numericUpDownB_high3";
            this.numericUpDownB_high3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_high3.TabIndex = 4;
            this.numericUpDownB_high3.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_low2
            // 
            this.numericUpDownB_low2.Location = new System.Drawing.Point(322, 36);
            this.numericUpDownB_low2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_low2.Name = "numericUpDownB_low2";
            this.numericUpDownB_low2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_low2.TabIndex = 13;
            this.numericUpDownB_low2.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_high2
            // 
            this.numericUpDownB_high2.Location = new System.Drawing.Point(322, 13);
            this.numericUpDownB_high2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_high2.Name = "numericUpDownB_high2";
            this.numericUpDownB_high2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_high2.TabIndex = 5;
            this.numericUpDownB_high2.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_low3
            // 
            this.numericUpDownB_low3.Location = new System.Drawing.Point(281, 36);
            this.numericUpDownB_low3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_low3.Name = "numericUpDownB_low3";
            this.numericUpDownB_low3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_low3.TabIndex = 12;
            this.numericUpDownB_low3.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_high1
            // 
            this.numericUpDownB_high1.Location = new System.Drawing.Point(363, 13);
            this.numericUpDownB_high1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_high1.Name = "numericUpDownB_high1";
            this.numericUpDownB_high1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_high1.TabIndex = 6;
            this.numericUpDownB_high1.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_low4
            // 
            this.numericUpDownB_low4.Location = new System.Drawing.Point(216, 37);
            this.numericUpDownB_low4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_low4.Name = "numericUpDownB_low4";
            this.numericUpDownB_low4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_low4.TabIndex = 11;
            this.numericUpDownB_low4.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_high0
            // 
            this.numericUpDownB_high0.Location = new System.Drawing.Point(404, 13);
            this.numericUpDownB_high0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_high0.Name = "numericUpDownB_high0";
            this.numericUpDownB_high0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_high0.TabIndex = 7;
            this.numericUpDownB_high0.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_low5
            // 
            this.numericUpDownB_low5.Location = new System.Drawing.Point(175, 37);
            this.numericUpDownB_low5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_low5.Name = "numericUpDownB_low5";
            this.numericUpDownB_low5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_low5.TabIndex = 10;
            this.numericUpDownB_low5.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_low7
            // 
            this.numericUpDownB_low7.Location = new System.Drawing.Point(93, 37);
            this.numericUpDownB_low7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_low7.Name = "numericUpDownB_low7";
            this.numericUpDownB_low7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_low7.TabIndex = 8;
            this.numericUpDownB_low7.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_low6
            // 
            this.numericUpDownB_low6.Location = new System.Drawing.Point(134, 37);
            this.numericUpDownB_low6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_low6.Name = "numericUpDownB_low6";
            this.numericUpDownB_low6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_low6.TabIndex = 9;
            this.numericUpDownB_low6.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // groupBox_green
            // 
            this.groupBox_green.Controls.Add(this.label_greenHighValue);
            this.groupBox_green.Controls.Add(this.label_greenLowValue);
            this.groupBox_green.Controls.Add(this.label_highG);
            this.groupBox_green.Controls.Add(this.numericUpDownG_high7);
            this.groupBox_green.Controls.Add(this.label_lowG);
            this.groupBox_green.Controls.Add(this.numericUpDownG_high6);
            this.groupBox_green.Controls.Add(this.numericUpDownG_high5);
            this.groupBox_green.Controls.Add(this.numericUpDownG_low0);
            this.groupBox_green.Controls.Add(this.numericUpDownG_high4);
            this.groupBox_green.Controls.Add(this.numericUpDownG_low1);
            this.groupBox_green.Controls.Add(this.numericUpDownG_high3);
            this.groupBox_green.Controls.Add(this.numericUpDownG_low2);
            this.groupBox_green.Controls.Add(this.numericUpDownG_high2);
            this.groupBox_green.Controls.Add(this.numericUpDownG_low3);
            this.groupBox_green.Controls.Add(this.numericUpDownG_high1);
            this.groupBox_green.Controls.Add(this.numericUpDownG_low4);
            this.groupBox_green.Controls.Add(this.numericUpDownG_high0);
            this.groupBox_green.Controls.Add(this.numericUpDownG_low5);
            this.groupBox_green.Controls.Add(this.numericUpDownG_low7);
            this.groupBox_green.Controls.Add(this.numericUpDownG_low6);
            this.groupBox_green.Location = new System.Drawing.Point(17, 74);
            this.groupBox_green.Name = "groupBox_green";
            this.groupBox_green.Size = new System.Drawing.Size(503, 68);
            this.groupBox_green.TabIndex = 1;
            this.groupBox_green.TabStop = false;
            this.groupBox_green.Text = "绿";
            // 
            // label_greenHighValue
            // 
            this.label_greenHighValue.AutoSize = true;
            this.label_greenHighValue.Location = new System.Drawing.Point(451, 17);
            this.label_greenHighValue.Name = "label_greenHighValue";
            this.label_greenHighValue.Size = new System.Drawing.Size(41, 12);
            this.label_greenHighValue.TabIndex = 21;
            this.label_greenHighValue.Text = "= 0x00";
            // 
            // label_greenLowValue
            // 
            this.label_greenLowValue.AutoSize = true;
            this.label_greenLowValue.Location = new System.Drawing.Point(451, 44);
            this.label_greenLowValue.Name = "label_greenLowValue";
            this.label_greenLowValue.Size = new System.Drawing.Size(41, 12);
            this.label_greenLowValue.TabIndex = 20;
            this.label_greenLowValue.Text = "= 0x00";
            // 
            // label_highG
            // 
            this.label_highG.AutoSize = true;
            this.label_highG.Location = new System.Drawing.Point(28, 17);
            this.label_highG.Name = "label_highG";
            this.label_highG.Size = new System.Drawing.Size(47, 12);
            this.label_highG.TabIndex = 16;
            this.label_highG.Text = "高字节:";
            // 
            // numericUpDownG_high7
            // 
            this.numericUpDownG_high7.Location = new System.Drawing.Point(93, 14);
            this.numericUpDownG_high7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_high7.Name = "numericUpDownG_high7";
            this.numericUpDownG_high7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_high7.TabIndex = 0;
            this.numericUpDownG_high7.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // label_lowG
            // 
            this.label_lowG.AutoSize = true;
            this.label_lowG.Location = new System.Drawing.Point(28, 44);
            this.label_lowG.Name = "label_lowG";
            this.label_lowG.Size = new System.Drawing.Size(47, 12);
            this.label_lowG.TabIndex = 17;
            this.label_lowG.Text = "低字节:";
            // 
            // numericUpDownG_high6
            // 
            this.numericUpDownG_high6.Location = new System.Drawing.Point(134, 14);
            this.numericUpDownG_high6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_high6.Name = "numericUpDownG_high6";
            this.numericUpDownG_high6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_high6.TabIndex = 1;
            this.numericUpDownG_high6.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_high5
            // 
            this.numericUpDownG_high5.Location = new System.Drawing.Point(175, 14);
            this.numericUpDownG_high5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_high5.Name = "numericUpDownG_high5";
            this.numericUpDownG_high5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_high5.TabIndex = 2;
            this.numericUpDownG_high5.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_low0
            // 
            this.numericUpDownG_low0.Location = new System.Drawing.Point(404, 38);
            this.numericUpDownG_low0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_low0.Name = "numericUpDownG_low0";
            this.numericUpDownG_low0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_low0.TabIndex = 15;
            this.numericUpDownG_low0.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_high4
            // 
            this.numericUpDownG_high4.Location = new System.Drawing.Point(216, 14);
            this.numericUpDownG_high4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_high4.Name = "numericUpDownG_high4";
            this.numericUpDownG_high4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_high4.TabIndex = 3;
            this.numericUpDownG_high4.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_low1
            // 
            this.numericUpDownG_low1.Location = new System.Drawing.Point(363, 38);
            this.numericUpDownG_low1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_low1.Name = "numericUpDownG_low1";
            this.numericUpDownG_low1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_low1.TabIndex = 14;
            this.numericUpDownG_low1.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_high3
            // 
            this.numericUpDownG_high3.Location = new System.Drawing.Point(281, 13);
            this.numericUpDownG_high3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_high3.Name = "numericUpDownG_high3";
            this.numericUpDownG_high3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_high3.TabIndex = 4;
            this.numericUpDownG_high3.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_low2
            // 
            this.numericUpDownG_low2.Location = new System.Drawing.Point(322, 38);
            this.numericUpDownG_low2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_low2.Name = "numericUpDownG_low2";
            this.numericUpDownG_low2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_low2.TabIndex = 13;
            this.numericUpDownG_low2.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_high2
            // 
            this.numericUpDownG_high2.Location = new System.Drawing.Point(322, 13);
            this.numericUpDownG_high2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_high2.Name = "numericUpDownG_high2";
            this.numericUpDownG_high2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_high2.TabIndex = 5;
            this.numericUpDownG_high2.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_low3
            // 
            this.numericUpDownG_low3.Location = new System.Drawing.Point(281, 38);
            this.numericUpDownG_low3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_low3.Name = "numericUpDownG_low3";
            this.numericUpDownG_low3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_low3.TabIndex = 12;
            this.numericUpDownG_low3.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_high1
            // 
            this.numericUpDownG_high1.Location = new System.Drawing.Point(363, 13);
            this.numericUpDownG_high1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_high1.Name = "numericUpDownG_high1";
            this.numericUpDownG_high1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_high1.TabIndex = 6;
            this.numericUpDownG_high1.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_low4
            // 
            this.numericUpDownG_low4.Location = new System.Drawing.Point(216, 39);
            this.numericUpDownG_low4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_low4.Name = "numericUpDownG_low4";
            this.numericUpDownG_low4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_low4.TabIndex = 11;
            this.numericUpDownG_low4.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_high0
            // 
            this.numericUpDownG_high0.Location = new System.Drawing.Point(404, 13);
            this.numericUpDownG_high0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_high0.Name = "numericUpDownG_high0";
            this.numericUpDownG_high0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_high0.TabIndex = 7;
            this.numericUpDownG_high0.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_low5
            // 
            this.numericUpDownG_low5.Location = new System.Drawing.Point(175, 39);
            this.numericUpDownG_low5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_low5.Name = "numericUpDownG_low5";
            this.numericUpDownG_low5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_low5.TabIndex = 10;
            this.numericUpDownG_low5.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_low7
            // 
            this.numericUpDownG_low7.Location = new System.Drawing.Point(93, 39);
            this.numericUpDownG_low7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_low7.Name = "numericUpDownG_low7";
            this.numericUpDownG_low7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_low7.TabIndex = 8;
            this.numericUpDownG_low7.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_low6
            // 
            this.numericUpDownG_low6.Location = new System.Drawing.Point(134, 39);
            this.numericUpDownG_low6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_low6.Name = "numericUpDownG_low6";
            this.numericUpDownG_low6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_low6.TabIndex = 9;
            this.numericUpDownG_low6.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // groupBox_red
            // 
            this.groupBox_red.Controls.Add(this.label_redHighValue);
            this.groupBox_red.Controls.Add(this.label_redLowValue);
            this.groupBox_red.Controls.Add(this.label_highR);
            this.groupBox_red.Controls.Add(this.numericUpDownR_high7);
            this.groupBox_red.Controls.Add(this.label_lowR);
            this.groupBox_red.Controls.Add(this.numericUpDownR_high6);
            this.groupBox_red.Controls.Add(this.numericUpDownR_high5);
            this.groupBox_red.Controls.Add(this.numericUpDownR_low0);
            this.groupBox_red.Controls.Add(this.numericUpDownR_high4);
            this.groupBox_red.Controls.Add(this.numericUpDownR_low1);
            this.groupBox_red.Controls.Add(this.numericUpDownR_high3);
            this.groupBox_red.Controls.Add(this.numericUpDownR_low2);
            this.groupBox_red.Controls.Add(this.numericUpDownR_high2);
            this.groupBox_red.Controls.Add(this.numericUpDownR_low3);
            this.groupBox_red.Controls.Add(this.numericUpDownR_high1);
            this.groupBox_red.Controls.Add(this.numericUpDownR_low4);
            this.groupBox_red.Controls.Add(this.numericUpDownR_high0);
            this.groupBox_red.Controls.Add(this.numericUpDownR_low5);
            this.groupBox_red.Controls.Add(this.numericUpDownR_low7);
            this.groupBox_red.Controls.Add(this.numericUpDownR_low6);
            this.groupBox_red.Location = new System.Drawing.Point(17, 6);
            this.groupBox_red.Name = "groupBox_red";
            this.groupBox_red.Size = new System.Drawing.Size(503, 64);
            this.groupBox_red.TabIndex = 0;
            this.groupBox_red.TabStop = false;
            this.groupBox_red.Text = "红";
            // 
            // label_redHighValue
            // 
            this.label_redHighValue.AutoSize = true;
            this.label_redHighValue.Location = new System.Drawing.Point(451, 17);
            this.label_redHighValue.Name = "label_redHighValue";
            this.label_redHighValue.Size = new System.Drawing.Size(41, 12);
            this.label_redHighValue.TabIndex = 19;
            this.label_redHighValue.Text = "= 0x00";
            // 
            // label_redLowValue
            // 
            this.label_redLowValue.AutoSize = true;
            this.label_redLowValue.Location = new System.Drawing.Point(451, 43);
            this.label_redLowValue.Name = "label_redLowValue";
            this.label_redLowValue.Size = new System.Drawing.Size(41, 12);
            this.label_redLowValue.TabIndex = 18;
            this.label_redLowValue.Text = "= 0x00";
            // 
            // label_highR
            // 
            this.label_highR.AutoSize = true;
            this.label_highR.Location = new System.Drawing.Point(28, 17);
            this.label_highR.Name = "label_highR";
            this.label_highR.Size = new System.Drawing.Size(47, 12);
            this.label_highR.TabIndex = 16;
            this.label_highR.Text = "高字节:";
            // 
            // numericUpDownR_high7
            // 
            this.numericUpDownR_high7.Location = new System.Drawing.Point(93, 14);
            this.numericUpDownR_high7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_high7.Name = "numericUpDownR_high7";
            this.numericUpDownR_high7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_high7.TabIndex = 0;
            this.numericUpDownR_high7.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // label_lowR
            // 
            this.label_lowR.AutoSize = true;
            this.label_lowR.Location = new System.Drawing.Point(28, 43);
            this.label_lowR.Name = "label_lowR";
            this.label_lowR.Size = new System.Drawing.Size(47, 12);
            this.label_lowR.TabIndex = 17;
            this.label_lowR.Text = "低字节:";
            // 
            // numericUpDownR_high6
            // 
            this.numericUpDownR_high6.Location = new System.Drawing.Point(134, 14);
            this.numericUpDownR_high6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_high6.Name = "numericUpDownR_high6";
            this.numericUpDownR_high6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_high6.TabIndex = 1;
            this.numericUpDownR_high6.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_high5
            // 
            this.numericUpDownR_high5.Location = new System.Drawing.Point(175, 14);
            this.numericUpDownR_high5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_high5.Name = "numericUpDownR_high5";
            this.numericUpDownR_high5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_high5.TabIndex = 2;
            this.numericUpDownR_high5.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_low0
            // 
            this.numericUpDownR_low0.Location = new System.Drawing.Point(404, 37);
            this.numericUpDownR_low0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_low0.Name = "numericUpDownR_low0";
            this.numericUpDownR_low0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_low0.TabIndex = 15;
            this.numericUpDownR_low0.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_high4
            // 
            this.numericUpDownR_high4.Location = new System.Drawing.Point(216, 14);
            this.numericUpDownR_high4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_high4.Name = "numericUpDownR_high4";
            this.numericUpDownR_high4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_high4.TabIndex = 3;
            this.numericUpDownR_high4.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_low1
            // 
            this.numericUpDownR_low1.Location = new System.Drawing.Point(363, 37);
            this.numericUpDownR_low1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_low1.Name = "numericUpDownR_low1";
            this.numericUpDownR_low1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_low1.TabIndex = 14;
            this.numericUpDownR_low1.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_high3
            // 
            this.numericUpDownR_high3.Location = new System.Drawing.Point(281, 13);
            this.numericUpDownR_high3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_high3.Name = "numericUpDownR_high3";
            this.numericUpDownR_high3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_high3.TabIndex = 4;
            this.numericUpDownR_high3.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_low2
            // 
            this.numericUpDownR_low2.Location = new System.Drawing.Point(322, 37);
            this.numericUpDownR_low2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_low2.Name = "numericUpDownR_low2";
            this.numericUpDownR_low2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_low2.TabIndex = 13;
            this.numericUpDownR_low2.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_high2
            // 
            this.numericUpDownR_high2.Location = new System.Drawing.Point(322, 13);
            this.numericUpDownR_high2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_high2.Name = "numericUpDownR_high2";
            this.numericUpDownR_high2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_high2.TabIndex = 5;
            this.numericUpDownR_high2.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_low3
            // 
            this.numericUpDownR_low3.Location = new System.Drawing.Point(281, 37);
            this.numericUpDownR_low3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_low3.Name = "numericUpDownR_low3";
            this.numericUpDownR_low3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_low3.TabIndex = 12;
            this.numericUpDownR_low3.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_high1
            // 
            this.numericUpDownR_high1.Location = new System.Drawing.Point(363, 13);
            this.numericUpDownR_high1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_high1.Name = "numericUpDownR_high1";
            this.numericUpDownR_high1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_high1.TabIndex = 6;
            this.numericUpDownR_high1.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_low4
            // 
            this.numericUpDownR_low4.Location = new System.Drawing.Point(216, 38);
            this.numericUpDownR_low4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_low4.Name = "numericUpDownR_low4";
            this.numericUpDownR_low4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_low4.TabIndex = 11;
            this.numericUpDownR_low4.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_high0
            // 
            this.numericUpDownR_high0.Location = new System.Drawing.Point(404, 13);
            this.numericUpDownR_high0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_high0.Name = "numericUpDownR_high0";
            this.numericUpDownR_high0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_high0.TabIndex = 7;
            this.numericUpDownR_high0.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_low5
            // 
            this.numericUpDownR_low5.Location = new System.Drawing.Point(175, 38);
            this.numericUpDownR_low5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_low5.Name = "numericUpDownR_low5";
            this.numericUpDownR_low5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_low5.TabIndex = 10;
            this.numericUpDownR_low5.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_low7
            // 
            this.numericUpDownR_low7.Location = new System.Drawing.Point(93, 38);
            this.numericUpDownR_low7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_low7.Name = "numericUpDownR_low7";
            this.numericUpDownR_low7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_low7.TabIndex = 8;
            this.numericUpDownR_low7.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_low6
            // 
            this.numericUpDownR_low6.Location = new System.Drawing.Point(134, 38);
            this.numericUpDownR_low6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_low6.Name = "numericUpDownR_low6";
            this.numericUpDownR_low6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_low6.TabIndex = 9;
            this.numericUpDownR_low6.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // crystalButton_SendChipCfg
            // 
            this.crystalButton_SendChipCfg.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendChipCfg.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendChipCfg.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendChipCfg.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SendChipCfg.ButtonCornorRadius = 5;
            this.crystalButton_SendChipCfg.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendChipCfg.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendChipCfg.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SendChipCfg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SendChipCfg.IsButtonFoucs = false;
            this.crystalButton_SendChipCfg.Location = new System.Drawing.Point(526, 182);
            this.crystalButton_SendChipCfg.Name = "crystalButton_SendChipCfg";
            this.crystalButton_SendChipCfg.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_SendChipCfg.TabIndex = 3;
            this.crystalButton_SendChipCfg.Text = "发送芯片配置";
            this.crystalButton_SendChipCfg.Transparency = 50;
            this.crystalButton_SendChipCfg.UseVisualStyleBackColor = false;
            this.crystalButton_SendChipCfg.Click += new System.EventHandler(this.crystalButton_SendChipCfg_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 24;
            this.label1.Text = "串口选择:";
            // 
            // comboBox_SerilPort
            // 
            this.comboBox_SerilPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SerilPort.FormattingEnabled = true;
            this.comboBox_SerilPort.Location = new System.Drawing.Point(117, 71);
            this.comboBox_SerilPort.Name = "comboBox_SerilPort";
            this.comboBox_SerilPort.Size = new System.Drawing.Size(94, 20);
            this.comboBox_SerilPort.TabIndex = 3;
            this.comboBox_SerilPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_SerilPort_SelectedIndexChanged);
            // 
            // tabControl_boardSelect
            // 
            this.tabControl_boardSelect.Controls.Add(this.tabPage_scanBDDebug);
            this.tabControl_boardSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_boardSelect.Location = new System.Drawing.Point(0, 0);
            this.tabControl_boardSelect.Name = "tabControl_boardSelect";
            this.tabControl_boardSelect.SelectedIndex = 0;
            this.tabControl_boardSelect.Size = new System.Drawing.Size(714, 666);
            this.tabControl_boardSelect.TabIndex = 0;
            // 
            // tabPage_scanBDDebug
            // 
            this.tabPage_scanBDDebug.Controls.Add(this.panel1);
            this.tabPage_scanBDDebug.Location = new System.Drawing.Point(4, 22);
            this.tabPage_scanBDDebug.Name = "tabPage_scanBDDebug";
            this.tabPage_scanBDDebug.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_scanBDDebug.Size = new System.Drawing.Size(706, 640);
            this.tabPage_scanBDDebug.TabIndex = 0;
            this.tabPage_scanBDDebug.Text = "接收卡调试";
            this.tabPage_scanBDDebug.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboBox_SerilPort);
            this.panel1.Controls.Add(this.tabControl_debuger);
            this.panel1.Controls.Add(this.groupBox_address);
            this.panel1.Controls.Add(this.radioButton_sendToSpecial);
            this.panel1.Controls.Add(this.radioButton_sendScanBDAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 630);
            this.panel1.TabIndex = 1;
            // 
            // groupBox_address
            // 
            this.groupBox_address.Controls.Add(this.numericUpDown_scanBD);
            this.groupBox_address.Controls.Add(this.label_scanBd);
            this.groupBox_address.Controls.Add(this.numericUpDown_port);
            this.groupBox_address.Controls.Add(this.label_port);
            this.groupBox_address.Controls.Add(this.numericUpDown_sender);
            this.groupBox_address.Controls.Add(this.label_sender);
            this.groupBox_address.Location = new System.Drawing.Point(121, 17);
            this.groupBox_address.Name = "groupBox_address";
            this.groupBox_address.Size = new System.Drawing.Size(480, 49);
            this.groupBox_address.TabIndex = 2;
            this.groupBox_address.TabStop = false;
            this.groupBox_address.Text = "物理地址";
            this.groupBox_address.Visible = false;
            // 
            // numericUpDown_scanBD
            // 
            this.numericUpDown_scanBD.Location = new System.Drawing.Point(353, 15);
            this.numericUpDown_scanBD.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_scanBD.Name = "numericUpDown_scanBD";
            this.numericUpDown_scanBD.Size = new System.Drawing.Size(86, 21);
            this.numericUpDown_scanBD.TabIndex = 2;
            // 
            // label_scanBd
            // 
            this.label_scanBd.AutoSize = true;
            this.label_scanBd.Location = new System.Drawing.Point(300, 19);
            this.label_scanBd.Name = "label_scanBd";
            this.label_scanBd.Size = new System.Drawing.Size(47, 12);
            this.label_scanBd.TabIndex = 12;
            this.label_scanBd.Text = "接收卡:";
            // 
            // numericUpDown_port
            // 
            this.numericUpDown_port.Location = new System.Drawing.Point(215, 15);
            this.numericUpDown_port.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_port.Name = "numericUpDown_port";
            this.numericUpDown_port.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_port.TabIndex = 1;
            // 
            // label_port
            // 
            this.label_port.AutoSize = true;
            this.label_port.Location = new System.Drawing.Point(162, 19);
            this.label_port.Name = "label_port";
            this.label_port.Size = new System.Drawing.Size(35, 12);
            this.label_port.TabIndex = 10;
            this.label_port.Text = "网口:";
            // 
            // numericUpDown_sender
            // 
            this.numericUpDown_sender.Location = new System.Drawing.Point(70, 15);
            this.numericUpDown_sender.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_sender.Name = "numericUpDown_sender";
            this.numericUpDown_sender.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_sender.TabIndex = 0;
            // 
            // label_sender
            // 
            this.label_sender.AutoSize = true;
            this.label_sender.Location = new System.Drawing.Point(17, 19);
            this.label_sender.Name = "label_sender";
            this.label_sender.Size = new System.Drawing.Size(47, 12);
            this.label_sender.TabIndex = 8;
            this.label_sender.Text = "发送卡:";
            // 
            // radioButton_sendToSpecial
            // 
            this.radioButton_sendToSpecial.AutoSize = true;
            this.radioButton_sendToSpecial.Location = new System.Drawing.Point(18, 36);
            this.radioButton_sendToSpecial.Name = "radioButton_sendToSpecial";
            this.radioButton_sendToSpecial.Size = new System.Drawing.Size(83, 16);
            this.radioButton_sendToSpecial.TabIndex = 1;
            this.radioButton_sendToSpecial.TabStop = true;
            this.radioButton_sendToSpecial.Text = "发送给指定";
            this.radioButton_sendToSpecial.UseVisualStyleBackColor = true;
            this.radioButton_sendToSpecial.CheckedChanged += new System.EventHandler(this.radioButton_sendScanBDSelect_CheckedChanged);
            // 
            // radioButton_sendScanBDAll
            // 
            this.radioButton_sendScanBDAll.AutoSize = true;
            this.radioButton_sendScanBDAll.Checked = true;
            this.radioButton_sendScanBDAll.Location = new System.Drawing.Point(18, 6);
            this.radioButton_sendScanBDAll.Name = "radioButton_sendScanBDAll";
            this.radioButton_sendScanBDAll.Size = new System.Drawing.Size(83, 16);
            this.radioButton_sendScanBDAll.TabIndex = 0;
            this.radioButton_sendScanBDAll.TabStop = true;
            this.radioButton_sendScanBDAll.Text = "发送给所有";
            this.radioButton_sendScanBDAll.UseVisualStyleBackColor = true;
            this.radioButton_sendScanBDAll.CheckedChanged += new System.EventHandler(this.radioButton_sendScanBDSelect_CheckedChanged);
            // 
            // FrmDebuger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(714, 666);
            this.Controls.Add(this.tabControl_boardSelect);
            this.Name = "FrmDebuger";
            this.Text = "FrmDebuger";
            this.Load += new System.EventHandler(this.FrmDebuger_Load);
            this.tabControl_debuger.ResumeLayout(false);
            this.tabPage_chipConfig.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_high7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_high6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_high5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_low0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_high4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_low1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_high3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_low2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_high2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_low3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_high1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_low4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_high0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_low5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_low7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBS_low6)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_high7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_high6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_high5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_low0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_high4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_low1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_high3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_low2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_high2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_low3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_high1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_low4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_high0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_low5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_low7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGS_low6)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_high7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_high6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_high5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_low0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_high4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_low1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_high3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_low2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_high2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_low3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_high1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_low4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_high0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_low5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_low7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRS_low6)).EndInit();
            this.groupBox_blue.ResumeLayout(false);
            this.groupBox_blue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low6)).EndInit();
            this.groupBox_green.ResumeLayout(false);
            this.groupBox_green.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low6)).EndInit();
            this.groupBox_red.ResumeLayout(false);
            this.groupBox_red.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low6)).EndInit();
            this.tabControl_boardSelect.ResumeLayout(false);
            this.tabPage_scanBDDebug.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox_address.ResumeLayout(false);
            this.groupBox_address.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scanBD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sender)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Declared null and left null by InitializeComponent, so Dispose has no component
        /// container to release.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The inner tab control that holds the chip configuration page.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl_debuger;
        private System.Windows.Forms.TabPage tabPage_chipConfig;
        /// <summary>
        /// The outer tab control, docked to fill the form, holding the receiving-card debug page.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl_boardSelect;
        private System.Windows.Forms.TabPage tabPage_scanBDDebug;
        /// <summary>
        /// Holds the port selector, the addressing options and the inner tab control, docked to the
        /// top of the outer page.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// When checked, the typed sender, port and receiving card numbers replace the broadcast
        /// addresses.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_sendToSpecial;
        /// <summary>
        /// Checked by default, so a fresh form sends to the broadcast addresses.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_sendScanBDAll;
        /// <summary>
        /// Starts hidden and is shown or hidden only by the radio button handler.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_address;
        /// <summary>
        /// Range 0 to 65535, matching the ushort it is cast to.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_scanBD;
        private System.Windows.Forms.Label label_scanBd;
        /// <summary>
        /// Range 0 to 255, matching the byte it is cast to.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_port;
        private System.Windows.Forms.Label label_port;
        /// <summary>
        /// Range 0 to 255, matching the byte it is cast to.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_sender;
        private System.Windows.Forms.Label label_sender;
        /// <summary>
        /// The eight R_high spinners, index N giving bit N, packed by GetRedHigh.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownR_high0;
        private System.Windows.Forms.NumericUpDown numericUpDownR_high1;
        private System.Windows.Forms.NumericUpDown numericUpDownR_high2;
        private System.Windows.Forms.NumericUpDown numericUpDownR_high3;
        private System.Windows.Forms.NumericUpDown numericUpDownR_high4;
        private System.Windows.Forms.NumericUpDown numericUpDownR_high5;
        private System.Windows.Forms.NumericUpDown numericUpDownR_high6;
        private System.Windows.Forms.NumericUpDown numericUpDownR_high7;
        private System.Windows.Forms.Label label_lowR;
        private System.Windows.Forms.Label label_highR;
        /// <summary>
        /// The eight R_low spinners, packed by GetRedLow into payload byte 3 and its repeat at byte
        /// 9.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownR_low0;
        private System.Windows.Forms.NumericUpDown numericUpDownR_low1;
        private System.Windows.Forms.NumericUpDown numericUpDownR_low2;
        private System.Windows.Forms.NumericUpDown numericUpDownR_low3;
        private System.Windows.Forms.NumericUpDown numericUpDownR_low4;
        private System.Windows.Forms.NumericUpDown numericUpDownR_low5;
        private System.Windows.Forms.NumericUpDown numericUpDownR_low6;
        private System.Windows.Forms.NumericUpDown numericUpDownR_low7;
        /// <summary>
        /// Wired to crystalButton_SendChipCfg_Click, which sends the first set.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_SendChipCfg;
        /// <summary>
        /// The top group of the first set. Its spinners use the first-set label handler.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_red;
        /// <summary>
        /// The blue group of the first set, read by GetBlueLow and GetBlueHigh.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_blue;
        private System.Windows.Forms.Label label_highB;
        /// <summary>
        /// The B_high and B_low spinners follow the same bit order as red and green.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownB_high7;
        private System.Windows.Forms.Label label_lowB;
        private System.Windows.Forms.NumericUpDown numericUpDownB_high6;
        private System.Windows.Forms.NumericUpDown numericUpDownB_high5;
        private System.Windows.Forms.NumericUpDown numericUpDownB_low0;
        private System.Windows.Forms.NumericUpDown numericUpDownB_high4;
        private System.Windows.Forms.NumericUpDown numericUpDownB_low1;
        private System.Windows.Forms.NumericUpDown numericUpDownB_high3;
        private System.Windows.Forms.NumericUpDown numericUpDownB_low2;
        private System.Windows.Forms.NumericUpDown numericUpDownB_high2;
        private System.Windows.Forms.NumericUpDown numericUpDownB_low3;
        private System.Windows.Forms.NumericUpDown numericUpDownB_high1;
        private System.Windows.Forms.NumericUpDown numericUpDownB_low4;
        private System.Windows.Forms.NumericUpDown numericUpDownB_high0;
        private System.Windows.Forms.NumericUpDown numericUpDownB_low5;
        private System.Windows.Forms.NumericUpDown numericUpDownB_low7;
        private System.Windows.Forms.NumericUpDown numericUpDownB_low6;
        /// <summary>
        /// The green group of the first set, read by GetGreenLow and GetGreenHigh.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_green;
        private System.Windows.Forms.Label label_highG;
        private System.Windows.Forms.NumericUpDown numericUpDownG_high7;
        private System.Windows.Forms.Label label_lowG;
        private System.Windows.Forms.NumericUpDown numericUpDownG_high6;
        private System.Windows.Forms.NumericUpDown numericUpDownG_high5;
        private System.Windows.Forms.NumericUpDown numericUpDownG_low0;
        private System.Windows.Forms.NumericUpDown numericUpDownG_high4;
        private System.Windows.Forms.NumericUpDown numericUpDownG_low1;
        private System.Windows.Forms.NumericUpDown numericUpDownG_high3;
        private System.Windows.Forms.NumericUpDown numericUpDownG_low2;
        private System.Windows.Forms.NumericUpDown numericUpDownG_high2;
        private System.Windows.Forms.NumericUpDown numericUpDownG_low3;
        private System.Windows.Forms.NumericUpDown numericUpDownG_high1;
        private System.Windows.Forms.NumericUpDown numericUpDownG_low4;
        private System.Windows.Forms.NumericUpDown numericUpDownG_high0;
        private System.Windows.Forms.NumericUpDown numericUpDownG_low5;
        private System.Windows.Forms.NumericUpDown numericUpDownG_low7;
        private System.Windows.Forms.NumericUpDown numericUpDownG_low6;
        /// <summary>
        /// These six labels show the first-set bytes and are written only by
        /// numericUpDownR_high_ValueChanged.
        /// </summary>
        private System.Windows.Forms.Label label_greenHighValue;
        private System.Windows.Forms.Label label_greenLowValue;
        private System.Windows.Forms.Label label_redHighValue;
        private System.Windows.Forms.Label label_redLowValue;
        private System.Windows.Forms.Label label_blueHighValue;
        private System.Windows.Forms.Label label_blueLowValue;
        /// <summary>
        /// Set to DropDownList, so its Text can only be one of the listed port keys or empty.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBox_SerilPort;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Despite the generic name, this box holds the BS spinners of the second set and shows
        /// "蓝".
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_blueSHighValue;
        private System.Windows.Forms.Label label_blueSLowValue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownBS_high7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownBS_high6;
        private System.Windows.Forms.NumericUpDown numericUpDownBS_high5;
        private System.Windows.Forms.NumericUpDown numericUpDownBS_low0;
        private System.Windows.Forms.NumericUpDown numericUpDownBS_high4;
        private System.Windows.Forms.NumericUpDown numericUpDownBS_low1;
        private System.Windows.Forms.NumericUpDown numericUpDownBS_high3;
        private System.Windows.Forms.NumericUpDown numericUpDownBS_low2;
        private System.Windows.Forms.NumericUpDown numericUpDownBS_high2;
        private System.Windows.Forms.NumericUpDown numericUpDownBS_low3;
        private System.Windows.Forms.NumericUpDown numericUpDownBS_high1;
        private System.Windows.Forms.NumericUpDown numericUpDownBS_low4;
        private System.Windows.Forms.NumericUpDown numericUpDownBS_high0;
        private System.Windows.Forms.NumericUpDown numericUpDownBS_low5;
        private System.Windows.Forms.NumericUpDown numericUpDownBS_low7;
        private System.Windows.Forms.NumericUpDown numericUpDownBS_low6;
        /// <summary>
        /// Holds the GS spinners of the second set.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_greenSHighValue;
        private System.Windows.Forms.Label label_greenSLowValue;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDownGS_high7;
        /// <summary>
        /// Each second-set group has its own pair of high and low byte captions.
        /// </summary>
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDownGS_high6;
        private System.Windows.Forms.NumericUpDown numericUpDownGS_high5;
        private System.Windows.Forms.NumericUpDown numericUpDownGS_low0;
        private System.Windows.Forms.NumericUpDown numericUpDownGS_high4;
        private System.Windows.Forms.NumericUpDown numericUpDownGS_low1;
        private System.Windows.Forms.NumericUpDown numericUpDownGS_high3;
        private System.Windows.Forms.NumericUpDown numericUpDownGS_low2;
        private System.Windows.Forms.NumericUpDown numericUpDownGS_high2;
        private System.Windows.Forms.NumericUpDown numericUpDownGS_low3;
        private System.Windows.Forms.NumericUpDown numericUpDownGS_high1;
        private System.Windows.Forms.NumericUpDown numericUpDownGS_low4;
        private System.Windows.Forms.NumericUpDown numericUpDownGS_high0;
        private System.Windows.Forms.NumericUpDown numericUpDownGS_low5;
        private System.Windows.Forms.NumericUpDown numericUpDownGS_low7;
        private System.Windows.Forms.NumericUpDown numericUpDownGS_low6;
        /// <summary>
        /// Holds the RS spinners of the second set, whose low byte is also repeated into payload
        /// byte 9.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label_redSHighValue;
        private System.Windows.Forms.Label label_redSLowValue;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numericUpDownRS_high7;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numericUpDownRS_high6;
        private System.Windows.Forms.NumericUpDown numericUpDownRS_high5;
        private System.Windows.Forms.NumericUpDown numericUpDownRS_low0;
        private System.Windows.Forms.NumericUpDown numericUpDownRS_high4;
        private System.Windows.Forms.NumericUpDown numericUpDownRS_low1;
        private System.Windows.Forms.NumericUpDown numericUpDownRS_high3;
        private System.Windows.Forms.NumericUpDown numericUpDownRS_low2;
        private System.Windows.Forms.NumericUpDown numericUpDownRS_high2;
        private System.Windows.Forms.NumericUpDown numericUpDownRS_low3;
        private System.Windows.Forms.NumericUpDown numericUpDownRS_high1;
        private System.Windows.Forms.NumericUpDown numericUpDownRS_low4;
        private System.Windows.Forms.NumericUpDown numericUpDownRS_high0;
        private System.Windows.Forms.NumericUpDown numericUpDownRS_low5;
        private System.Windows.Forms.NumericUpDown numericUpDownRS_low7;
        private System.Windows.Forms.NumericUpDown numericUpDownRS_low6;
        /// <summary>
        /// Wired to crystalButton_SendChipCfgSecond_Click, which sends the second set through
        /// SetConfigRegisterWrite3.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_SendChipCfgSecond;

    }
}
