/*
 * Exchanges 64-byte blocks, addressed by eepAddr, with a device on a serial port, either reading
 * them into a ClassTheRadioData object or writing them from it. DoIt runs HandShake and then
 * ReadCHData or WriteCHData, as chosen by the constructor's operation, and closes the port on
 * every path. Each of the three is a polling loop over the shared state field, paced by a
 * one-second timer whose handler only raises flagRetry; the loops count those ticks against
 * timesOfRetry and give up when the count runs out. The handshake fixes a four-byte key that both
 * transfer loops XOR into every block, and the Get/Set helpers convert between block bytes and the
 * data object's fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using System.Xml.Serialization;

namespace MIVOTIX
{
    /// <summary>
    /// The constructor fixes the port, the data object and the operation, so an instance performs
    /// one kind of transfer. The timer it creates keeps running between calls until a tick finds
    /// flagTransmitting false.
    /// </summary>
    class WriFreq
    {
        /// <summary>
        /// Index into hStable2_ModelType used by handshake step 1; 0 selects that array's only
        /// entry.
        /// </summary>
        readonly static UInt16 MODELTYPE_YF6800 = 0;  
       
        private readonly UInt16 MODELTYPE = MODELTYPE_YF6800;                                    //选择编程频率型号类型
        private OPERATION_TYPE op;                              //读写操作类型
        /// <summary>
        /// Close is called on this port at the end of every DoIt path, whether the transfer
        /// succeeded or not.
        /// </summary>
        private MySerialPort sP;                                //串口

        //握手协议需要的缓存
        private byte[] hSTable1 = { 80, 82, 79, 71, 82, 79, 77 };
        /// <summary>
        /// Only the entry at index MODELTYPE is sent, as ASCII bytes, in handshake step 1.
        /// </summary>
        private String[] hStable2_ModelType = { "PROGRAMBT80U" };              //型号类型

        //继电器传输标志及相关变量	
        public bool flagTransmitting = false;
        /// <summary>
        /// Written by Timer_Elapsed on a timer thread and read by the polling loops; a loop that
        /// sees it true takes its retry branch instead of advancing the state.
        /// </summary>
        private bool flagRetry = false;                                                           //重传标志
        /// <summary>
        /// Counts down once per tick while a step waits. resetRetryCount restores 5 after each
        /// acknowledged step, and a loop fails when a tick arrives with the count already 0, i.e.
        /// on the sixth tick without progress.
        /// </summary>
        private byte timesOfRetry = 5;                                                      //重传次数
        private System.Timers.Timer timer;                                                  //定时器
        /// <summary>
        /// Shared receive buffer for every step. The largest fixed read is one 68-byte data frame:
        /// 4 header bytes plus 64 data bytes.
        /// </summary>
        private byte[] bufForData = new byte[128];

        /// <summary>
        /// HandShake moves this from HandShakeStep1 to ReadStep1 or WriteStep1, which are the
        /// states the read and write loops start from, so HandShake has to run first.
        /// </summary>
        public STATE state = STATE.HandShakeStep1;                                                   //状态机
        /// <summary>
        /// Both transfer loops start it at 0 and advance it by 0x40 per block, with jumps between
        /// regions in the switch after each completed block.
        /// </summary>
        public UInt16 eepAddr = 0;                                                           //地址

        private ClassTheRadioData theRadioData;                                             //保存继电器参数设置
        private int ANICode = 0;
        /// <summary>
        /// Position, 1 to 10, within the random part of the handshake frame; the value found there
        /// picks the tblEncrySymbol entry.
        /// </summary>
        private int indexEncrySymbol = 0;
        /// <summary>
        /// Filled in handshake step 3 with the ASCII bytes of the chosen table entry; data byte i
        /// of a block uses key byte (i - 4) % 4.
        /// </summary>
        private byte[] encryKey = new byte[4];
        /// <summary>
        /// Twenty entries of four characters each; the handshake frame carries values 0..19, and
        /// one of them selects the entry that becomes encryKey.
        /// </summary>
        private String[] tblEncrySymbol = {
                                                         "BHT ","CO 7","A ES"," EIY","M PQ",
                                                         "XN Y","RVB "," HQP","W RC","MS N",
                                                         " SAT","K DH","ZO R","C SL","6RB ",
                                                         " JCG","PN V","J PK","EK L","I LZ"
                                                     };
        /// <summary>
        /// One character per nibble value 0..15; used to pack and unpack the six-character FhssCode
        /// in channel bytes 16 to 18.
        /// </summary>
        private String hexSymbol = "0123456789ABCDEF";
        /// <summary>
        /// One symbol per code 0..15; these strings are stored as one byte per symbol, holding the
        /// symbol's index here.
        /// </summary>
        private String dtmfSymbol = "0123456789ABCD*#";

        /// <summary>
        /// Keeps the references and starts the timer at once, since TimerInit enables it, so ticks
        /// can already set flagRetry before DoIt is called.
        /// </summary>
        public WriFreq(MySerialPort sP, ClassTheRadioData theRadioData, OPERATION_TYPE op, int aniCode)
        {
            this.op = op;
            this.sP = sP;
            this.theRadioData = theRadioData;

            this.ANICode = aniCode;

            TimerInit();                        //定时器
        }

        /// <summary>
        /// The Elapsed handler sets flagRetry, and the polling loops act on it; once the transfer
        /// has ended, it stops the timer. With a 1000 ms interval and five retries, a stalled step
        /// gives up after about six seconds.
        /// </summary>
        private void TimerInit()
        {
            timer = new System.Timers.Timer();
            timer.Interval = 1000;
          
            timer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);
            timer.AutoReset = true;             //false变为统计时间；true即为无限重传
            timer.Enabled = true;
        }

        /// <summary>
        /// Called after each acknowledged step, so the retry budget applies to one step at a time
        /// rather than to the whole transfer.
        /// </summary>
        private void resetRetryCount()
        {
            timesOfRetry = 5;
            flagRetry = false;
        }

        /// <summary>
        /// Returns true only when the handshake and the chosen read or write both succeed; any
        /// other operation value gives false after a successful handshake.
        /// </summary>
        public bool DoIt()
        {
            // Each loop exits as soon as this becomes false, so it has to be set before any of
            // them runs.
            flagTransmitting = true;
            // Restarting at step 1 makes HandShake send the model string first on every call.
            state = STATE.HandShakeStep1;

            if (HandShake())
            {
                if (op == OPERATION_TYPE.READ)
                {
                    if (ReadCHData())
                    {
                        sP.Close();
                        return true;
                    }
                    else
                    {
                        sP.Close();
                        return false;
                    }
                }
                else if (OPERATION_TYPE.WRITE == op)
                {
                    if (WriteCHData())
                    {
                        sP.Close();
                        return true;
                    }
                    else
                    {
                        sP.Close();
                        return false;
                    }
                }
                else
                {
                    sP.Close();
                    return false;
                }
            }
            else
            {
                sP.Close();
                return false;
            }
        }

        /// <summary>
        /// Runs four steps in order: send the model string; wait for 0x06 and answer 0x46; wait for
        /// 16 bytes and send a 25-byte frame that fixes the key; wait for 0x06 again. Returns true
        /// from step 4 with state set for the transfer, and false when retries run out or
        /// flagTransmitting becomes false.
        /// </summary>
        private bool HandShake()
        {
            byte[] buffer = null;

            while (flagTransmitting)
            {
                if (!flagRetry)
                {
                    switch (state)
                    {
                        case STATE.HandShakeStep1:
                            // MODELTYPE is 0, so this sends the single table entry as ASCII bytes.
                            byte[] bufModelType = Encoding.ASCII.GetBytes(hStable2_ModelType[MODELTYPE]);
                            sP.Write(bufModelType, 0, bufModelType.Length);          //握手步骤1

                            // From here on, each one-second tick sets flagRetry, and the loop
                            // below turns that into a retry. Only the flag is cleared: the count
                            // runs on when a timeout in step 2 sends the string again, so a port
                            // where nothing answers gives up once the retries are spent.
                            timer.Start();
                            flagRetry = false;
                            state = STATE.HandShakeStep2;
                            break;
                        case STATE.HandShakeStep2:
                            // A byte other than 0x06 is consumed and dropped, and the loop keeps
                            // waiting in this step.
                            if (sP.BytesToRead >= 1)
                            {
                                sP.Read(bufForData, 0, 1);

                                if (bufForData[0] == 0x06)
                                {
                                    resetRetryCount();

                                    // This is the byte that moves the exchange on to step 3; a
                                    // timeout in step 3 sends it again.
                                    sP.WriteByte(0x46);

                                    state = STATE.HandShakeStep3;
                                }
                            }

                            break;
                        case STATE.HandShakeStep3:
                            // The 16 bytes are taken out of the port buffer, but their contents
                            // are not checked.
                            if (sP.BytesToRead >= 16)
                            {
                                sP.Read(bufForData, 0, 16);

                                // Frame layout: bytes 0-3 the ASCII prefix, byte 4 a selector,
                                // bytes 5-23 random values 0..19, and byte 24 left at 0.
                                buffer = new byte[25];
                                byte[] bufPrefix = Encoding.ASCII.GetBytes("SEND");
                                for (int i = 0; i < 4; i++)
                                {
                                    buffer[i] = bufPrefix[i];
                                }

                                Random rdm = new Random(DateTime.Now.Millisecond);
                                // The high nibble is 1 or 2 and the low nibble 0..4, so byte 4 is
                                // one of 0x10-0x14 or 0x20-0x24.
                                buffer[4] = (byte)(rdm.Next(1, 3) << 4);
                                rdm.Next(0, 4);
                                buffer[4] |= (byte)rdm.Next(0, 5);
                                // Selector to key position: 0x2n gives 2n+1 and 0x1n gives 2n,
                                // then 1 is added, so 0x1n maps to 1,3,5,7,9 and 0x2n to
                                // 2,4,6,8,10. Example: 0x23 gives 3*2+1 = 7, plus 1 makes 8, so
                                // byte 12 (8 + 4) chooses the key.
                                if ((buffer[4] & 0x20) == 0x20)
                                {
                                    indexEncrySymbol = buffer[4] - 0x20;
                                    indexEncrySymbol = indexEncrySymbol * 2 + 1;
                                }
                                else
                                {
                                    indexEncrySymbol = buffer[4] - 0x10;
                                    indexEncrySymbol *= 2;
                                }
                                indexEncrySymbol += 1;

                                // Fills bytes 5 to 23, and every value is a valid tblEncrySymbol
                                // index. Because the chosen position is 1..10, the key always
                                // comes from one of bytes 5 to 14.
                                for (int i = 0; i < 19; i++)
                                {
                                    buffer[i + 4 + 1] = (byte)rdm.Next(0, 20);
                                }
                                // The key is fixed before the frame is sent and then serves every
                                // block of the transfer.
                                encryKey = System.Text.Encoding.ASCII.GetBytes(tblEncrySymbol[buffer[indexEncrySymbol + 4]]);
                                sP.Write(buffer, 0, buffer.Length);
                                // From here on, a timeout only uses up a retry; the retry branch
                                // resends nothing for step 4.
                                resetRetryCount();
                                state = STATE.HandShakeStep4;
                            }

                            break;
                        case STATE.HandShakeStep4:
                            // Same single-byte wait as step 2: any other byte is dropped.
                            if (sP.BytesToRead >= 1)
                            {
                                sP.Read(bufForData, 0, 1);

                                if (bufForData[0] == 0x06)
                                {
                                    // Stopping the timer and clearing the flag means the first
                                    // transfer step starts a full one-second interval when it
                                    // calls Start.
                                    timer.Stop();
                                    resetRetryCount();

                                    // With any other operation, state stays HandShakeStep4, and
                                    // DoIt returns false without running a transfer.
                                    if (op == OPERATION_TYPE.READ)
                                    {
                                        state = STATE.ReadStep1;
                                    }
                                    else if (OPERATION_TYPE.WRITE == op)
                                    {
                                        state = STATE.WriteStep1;
                                    }

                                    return true;
                                }
                            }

                            break;
                    }
                }
                else            //flag_Fail==true;(总是每秒检测一次)
                {
                    // Retry branch, taken once per tick. Step 2 goes back to step 1, so the model
                    // string is sent again; step 3 resends 0x46; other steps are only counted.
                    if (timesOfRetry > 0)
                    {
                        timesOfRetry--;
                        flagRetry = false;

                        switch (state)
                        {
                            case STATE.HandShakeStep2:
                                state = STATE.HandShakeStep1;
                                break;
                            case STATE.HandShakeStep3:
                                sP.WriteByte(0x46);
                                break;
                        }
                    }
                    else
                    {
                        // Out of retries. The timer is stopped here, and because flagTransmitting
                        // is now false, any later tick stops it as well.
                        timer.Stop();
                        flagTransmitting = false;
                        return false;
                    }
                }//end: if(!flag_Fail) else:
            }

            // Reached when flagTransmitting becomes false without this loop returning.
            return false;
        }

        //读通道信息
        private bool ReadCHData()
        {
            // Requests blocks in address order, decodes each 68-byte reply with the key and stores
            // it according to its address range; returns true after the block at 0xB2C0 is
            // handled. The request frame is a command byte, the address high and low bytes, and
            // length 0x40. Bytes 1 and 2 are rewritten for each block, and byte 3 is both the
            // reply's data length and the address step.
            byte[] buffer = { 0x52, 0x00, 0x00, 0x40 };
            // Next channel index; rises by two for each block in the channel region.
            int indexCH = 0;
            eepAddr = 0x0000;

            while (flagTransmitting)
            {
                if (!flagRetry)
                {
                    switch (state)
                    {
                        case STATE.ReadStep1:
                            sP.Write(buffer, 0, 4);

                            state = STATE.ReadStep2;

                            // Each request starts a fresh one-second wait, which ReadStep2 stops
                            // when a matching reply arrives.
                            timer.Start();
                            break;
                        case STATE.ReadStep2:
                            // Waits for the whole frame, 4 header bytes plus 0x40 data bytes, 68
                            // in all.
                            if (sP.BytesToRead >= (buffer[3] + 4))
                            {
                                sP.Read(bufForData, 0, (buffer[3] + 4));

                                int iEncrySymblIndex = 0;
                                // A byte is left alone when the key byte is a space, when the byte
                                // is 0x00 or 0xFF, or when it equals the key byte or its
                                // complement; every other byte is XORed. The excluded values map
                                // onto one another under XOR with the key, so the same rule both
                                // encodes and decodes, and the write loop uses it unchanged.
                                // Example: key 0x42 turns 0x10 into 0x52, and 0x52 XOR 0x42 gives
                                // 0x10 back.
                                for (int i = 4; i < 68; i++)
                                {
                                    if ((' ' != encryKey[iEncrySymblIndex])
                                        && (0x00 != bufForData[i]) && (0xff != bufForData[i]) &&
                                        (encryKey[iEncrySymblIndex] != bufForData[i]) && ((bufForData[i] ^ 0xff) != encryKey[iEncrySymblIndex]))
                                    {
                                        bufForData[i] ^= encryKey[iEncrySymblIndex];
                                    }
                                    // The pre-incremented index is taken modulo 4, so it cycles
                                    // 0,1,2,3.
                                    iEncrySymblIndex = ++iEncrySymblIndex % 4;
                                }

                                // A block is used only when the echoed address bytes match the
                                // request. Otherwise nothing is stored, the state stays at
                                // ReadStep2 and the timer runs on, so the retries run out.
                                if (bufForData[1] == buffer[1] && bufForData[2] == buffer[2])      //接收地址比较
                                {
                                    // Stopping here and restarting with the next request gives
                                    // each block its own one-second window.
                                    timer.Stop();
                                    resetRetryCount();

                                    // Splits the data into four 16-byte quarters, which the
                                    // configuration, DTMF and zone-name blocks use; channel and
                                    // VFO blocks replace the first two with 32-byte halves below.
                                    byte[][] bufCHIMF = { new byte[16], new byte[16], new byte[16], new byte[16] };

                                    for (int i = 0; i < 16; i++)
                                    {
                                        bufCHIMF[0][i] = bufForData[i + 4];
                                        bufCHIMF[1][i] = bufForData[i + 4 + 16];
                                        bufCHIMF[2][i] = bufForData[i + 4 + 32];
                                        bufCHIMF[3][i] = bufForData[i + 4 + 48];
                                    }

                                    // Address map: 0x0000–0x77FF holds channels, two 32-byte
                                    // records per 64-byte block. That makes 480 blocks, so indexCH
                                    // runs through channel indexes 0..959.
                                    if (eepAddr >= 0x0000 && eepAddr < 0x7800)
                                    {
                                        bufCHIMF[0] = new byte[32];
                                        bufCHIMF[1] = new byte[32];

                                        for (int i = 0; i < 32; i++)
                                        {
                                            bufCHIMF[0][i] = bufForData[i + 4];
                                            bufCHIMF[1][i] = bufForData[i + 4 + 32];
                                        }

                                        // Each channel block holds two 32-byte records. Example:
                                        // the block at 0x0040 gives channels 2 and 3.
                                        GetCHImfo_HexToStr(theRadioData, indexCH++, bufCHIMF[0]);       //参数存储(int CHnum,byte[] dat)
                                        GetCHImfo_HexToStr(theRadioData, indexCH++, bufCHIMF[1]);
                                    }
                                    else if (eepAddr == 0x8000)
                                    {
                                        bufCHIMF[0] = new Byte[32];
                                        bufCHIMF[1] = new Byte[32];

                                        for (int i = 0; i < 32; i++)
                                        {
                                            bufCHIMF[0][i] = bufForData[i + 4];
                                            bufCHIMF[1][i] = bufForData[i + 4 + 32];
                                        }

                                        // The VFO block carries VfoA in its first half and VfoB in
                                        // its second.
                                        GetVFO_Parameter(theRadioData.funCfgData.VfoA, bufCHIMF[0]);
                                        GetVFO_Parameter(theRadioData.funCfgData.VfoB, bufCHIMF[1]);
                                    }
                                    else if (eepAddr == 0x9000)
                                    {
                                        // The configuration block is read as four 16-byte
                                        // quarters, and each quarter is decoded by one part
                                        // method.
                                        GetFunCfgImf_Part1(theRadioData, bufCHIMF[0]);
                                        GetFunCfgImf_Part2(theRadioData, bufCHIMF[1]);
                                        GetFunCfgImf_Part3(theRadioData, bufCHIMF[2]);
                                        GetFunCfgImf_Part4(theRadioData, bufCHIMF[3]);
                                    }
                                    else if (eepAddr >= 0xA000 && eepAddr < 0xA110)
                                    {
                                        // The first block of this range holds AniCode and three
                                        // setting bytes in quarter 0, and groups 0 and 1 in
                                        // quarters 2 and 3. Each setting byte is masked and
                                        // reduced modulo its number of choices.
                                        if (eepAddr == 0xA000)
                                        {
                                            theRadioData.dtmfData.AniCode = ConvertHex2Str_DTMF(bufCHIMF[0]);
                                            theRadioData.dtmfData.Pttid = ((bufCHIMF[0][6] & 0x03) % 4);
                                            theRadioData.dtmfData.LastTimeSend = ((bufCHIMF[0][7] & 0x0f) % 5);
                                            theRadioData.dtmfData.LastTimeStop = ((bufCHIMF[0][8] & 0x0f) % 5);
                                            theRadioData.dtmfData.DtmfGroup[0] = ConvertHex2Str_DTMF(bufCHIMF[2]);
                                            theRadioData.dtmfData.DtmfGroup[1] = ConvertHex2Str_DTMF(bufCHIMF[3]);
                                        }
                                        else
                                        {
                                            // Later blocks carry four groups each, counting from
                                            // group 2: 0xA040 gives j = 0 and groups 2 to 5, and
                                            // 0xA100 gives j = 3 and groups 14 to 17.
                                            int j = (eepAddr - 0xA040) / 0x40;
                                            theRadioData.dtmfData.DtmfGroup[j * 4 + 2] = ConvertHex2Str_DTMF(bufCHIMF[0]);
                                            theRadioData.dtmfData.DtmfGroup[j * 4 + 2 + 1] = ConvertHex2Str_DTMF(bufCHIMF[1]);
                                            theRadioData.dtmfData.DtmfGroup[j * 4 + 2 + 2] = ConvertHex2Str_DTMF(bufCHIMF[2]);
                                            theRadioData.dtmfData.DtmfGroup[j * 4 + 2 + 3] = ConvertHex2Str_DTMF(bufCHIMF[3]);
                                        }
                                    }
                                    else if (eepAddr >= 0xA200 && eepAddr < 0xA300)
                                    {
                                        // Each block holds four names, read as up to 12 ASCII
                                        // bytes each: 0xA200 gives zones 0 to 3, and 0xA2C0 gives
                                        // zones 12 to 15.
                                        int tmp = (eepAddr - 0xA200) / 0x40;
                                        theRadioData.zoneName[tmp * 4] = GetNameString(bufCHIMF[0], 12);
                                        theRadioData.zoneName[tmp * 4 + 1] = GetNameString(bufCHIMF[1], 12);
                                        theRadioData.zoneName[tmp * 4 + 2] = GetNameString(bufCHIMF[2], 12);
                                        theRadioData.zoneName[tmp * 4 + 3] = GetNameString(bufCHIMF[3], 12);
                                    }

                                    // The test is on the address just handled, so the block at
                                    // 0xB2C0 is still read before the transfer ends.
                                    if (eepAddr < 0xB2C0)
                                    {
                                        eepAddr += buffer[3];                   //eepAddr=eepAddr+0x40

                                        // Jumps over the gaps between regions: after the last
                                        // channel block 0x77C0 comes 0x8000, then 0x9000, then
                                        // 0xA000, and after 0xA2C0 comes 0xB000. Other addresses
                                        // simply advance by 0x40, so the walk makes 480 + 1 + 1 +
                                        // 12 + 12 = 506 requests.
                                        switch (eepAddr)
                                        {
                                            case 0x7800:
                                                eepAddr = 0x8000;
                                                break;
                                            case 0x8040:
                                                eepAddr = 0x9000;
                                                break;
                                            case 0x9040:
                                                eepAddr = 0xA000;
                                                break;
                                            case 0xA300:
                                                eepAddr = 0xB000;
                                                break;
                                            default:
                                                break;
                                        }

                                        // Big-endian address for the next request; the reply's
                                        // echo is compared against these same bytes.
                                        buffer[1] = (byte)(eepAddr >> 8);
                                        buffer[2] = (byte)(eepAddr);

                                        timer.Start();
                                        state = STATE.ReadStep1;
                                    }
                                    else
                                    {
                                        // Sent once after the last block, in place of another
                                        // request.
                                        sP.WriteByte(0x45);
                                        flagTransmitting = false;
                                        return true;
                                    }
                                }//end: if(recevAddress)
                            }//end: if(Com.BytesToRead>=68)
                            break;
                    }//end: switch(state)
                }
                else            //flag_Fail==true;(总是每秒检测一次)
                {
                    // A tick here only uses up a retry. No request is resent, and state stays as
                    // it was.
                    if (timesOfRetry > 0)
                    {
                        timesOfRetry--;
                        flagRetry = false;
                    }
                    else
                    {
                        flagTransmitting = false;
                        return false;
                    }
                }//end: if(!flag_Fail) else:
            }

            return false;
        }

        //写通道信息
        private bool WriteCHData()
        {
            // Builds each 64-byte block from theRadioData in the same address order and layout the
            // read loop uses, XORs it with the key, sends it as a 68-byte frame, and waits for
            // 0x06 before moving on. Returns true after 0xB2C0 is acknowledged, false when retries
            // run out. Frame: command byte, two address bytes, length 0x40, then 64 data bytes.
            byte[] buffer = { 0x57, 0x00, 0x00, 0x40, 
                                          0xff,0xff,0xff,0xff,
                                          0xff,0xff,0xff,0xff,
                                          0xff,0xff,0xff,0xff,
                                          0xff,0xff,0xff,0xff,
                                          0xff,0xff,0xff,0xff,
                                          0xff,0xff,0xff,0xff,
                                          0xff,0xff,0xff,0xff,
                                          0xff,0xff,0xff,0xff,
                                          0xff,0xff,0xff,0xff,
                                          0xff,0xff,0xff,0xff,
                                          0xff,0xff,0xff,0xff,
                                          0xff,0xff,0xff,0xff,
                                          0xff,0xff,0xff,0xff,
                                          0xff,0xff,0xff,0xff,
                                          0xff,0xff,0xff,0xff,
                                          0xff,0xff,0xff,0xff };

            // Next channel to send; rises by two for each channel block.
            int indexCH = 0;

            // The two 32-byte halves of the block. They are reset to all 0xFF after each
            // acknowledgement, so any byte a branch does not set goes out as 0xFF.
            byte[] imf1 = new byte[32];
            byte[] imf2 = new byte[32];
            eepAddr = 0x00;

            while (flagTransmitting)
            {
                // Runs on every pass, including polling passes. Bytes 0-3 are untouched, so
                // buffer[3] still gives the 0x40 step after the acknowledgement.
                for (int i = 0; i < 64; i++)
                {
                    buffer[4 + i] = 0xff;
                }

                if (!flagRetry)
                {
                    switch (state)
                    {
                        case STATE.WriteStep1:
                            // Two consecutive channels per block, in the same record order the
                            // read side stores.
                            if (eepAddr >= 0x0000 && eepAddr < 0x7800)
                            {
                                imf1 = GetCHImf_StrToHex(theRadioData.ChannelData[indexCH++]);
                                imf2 = GetCHImf_StrToHex(theRadioData.ChannelData[indexCH++]);
                            }
                            else if (eepAddr == 0x8000)
                            {
                                imf1 = SetVFOData(theRadioData.funCfgData.VfoA);
                                imf2 = SetVFOData(theRadioData.funCfgData.VfoB);
                            }
                            else if (eepAddr == 0x9000)
                            {
                                // These 32 bytes become quarters 0 and 1 of the configuration
                                // block, matching GetFunCfgImf_Part1 (bytes 0-15) and
                                // GetFunCfgImf_Part2 (bytes 16-31).
                                imf1[0] = (byte)theRadioData.funCfgData.CbB_SQL;
                                imf1[1] = (byte)theRadioData.funCfgData.CbB_SaveMode;
                                imf1[2] = (byte)theRadioData.funCfgData.CbB_VOX;
                                imf1[3] = (byte)theRadioData.funCfgData.CbB_AutoBackLight;
                                imf1[4] = 0;
                                if (theRadioData.funCfgData.CB_TDR == true)
                                {
                                    imf1[4] = 1;
                                }
                                imf1[5] = (byte)theRadioData.funCfgData.CbB_TOT;
                                imf1[6] = 0;
                                if (theRadioData.funCfgData.CB_SoundOfBi == true)
                                {
                                    imf1[6] = 1;
                                }
                                imf1[7] = (byte)theRadioData.funCfgData.CbB_VoicSwitch;
                                imf1[8] = (byte)theRadioData.funCfgData.CbB_Language;
                                imf1[9] = (byte)theRadioData.funCfgData.CbB_DTMF;
                                imf1[10] = (byte)theRadioData.funCfgData.CbB_Scan;
                                imf1[11] = (byte)theRadioData.funCfgData.CbB_PTTID;
                                imf1[12] = (byte)theRadioData.funCfgData.CbB_SendIDDelay;
                                imf1[13] = (byte)theRadioData.funCfgData.CbB_CH_A_DisplayMode;
                                imf1[14] = (byte)theRadioData.funCfgData.CbB_CH_B_DisplayMode;
                                imf1[15] = (byte)(theRadioData.funCfgData.CB_StopSendOnBusy ? 1 : 0);

                                imf1[16] = (byte)theRadioData.funCfgData.CbB_AutoKeyLock;
                                imf1[17] = (byte)theRadioData.funCfgData.CbB_AlarmMode;
                                imf1[18] = 0;
                                if (theRadioData.funCfgData.CB_AlarmSound == true)
                                {
                                    imf1[18] = 1;
                                }
                                imf1[19] = (byte)theRadioData.funCfgData.CbB_TDRTx;
                                imf1[20] = (byte)theRadioData.funCfgData.CbB_TailNoiseClear;
                                imf1[21] = (byte)theRadioData.funCfgData.CbB_PassRepetNoiseClear;
                                imf1[22] = (byte)theRadioData.funCfgData.CbB_PassRepetNoiseDetect;
                                imf1[23] = (byte)theRadioData.funCfgData.CbB_SoundOfTxEnd;
                                imf1[24] = 0;
                                imf1[25] = 0;
                                // Stored inverted: 1 means CB_FMRadioEnable is false, and
                                // GetFunCfgImf_Part2 reads a nonzero byte back as false.
                                if (theRadioData.funCfgData.CB_FMRadioEnable == false)
                                {
                                    imf1[25] = 1;
                                }
                                // Mode B goes in the high nibble and mode A in the low one; the
                                // reader takes bit 4 and bit 0. Example: A = 1 and B = 1 give
                                // 0x11.
                                imf1[26] = (byte)((theRadioData.funCfgData.CbB_WorkModeB << 4) | theRadioData.funCfgData.CbB_WorkModeA);
                                imf1[27] = 0;
                                if (theRadioData.funCfgData.CB_LockKeyBoard == true)
                                {
                                    imf1[27] = 1;
                                }

                                imf1[28] = (byte)theRadioData.funCfgData.CbB_PowerOnMsg;
                                imf1[29] = 0;
                                imf1[30] = (byte)theRadioData.funCfgData.CbB_1750;
                                imf1[31] = 0xff;

                                // imf2 becomes quarters 2 and 3: bytes 0-15 match
                                // GetFunCfgImf_Part3 and bytes 16-31 match GetFunCfgImf_Part4.
                                // Bytes this branch does not set keep 0xFF.
                                imf2[0] = (byte)theRadioData.funCfgData.CbB_VoxDelay;
                                imf2[1] = (byte)theRadioData.funCfgData.CbB_TimerMenuQuit;
                                imf2[3] = 0;
                                imf2[4] = 0;
                                imf2[5] = 0;
                                imf2[6] = 0;
                                imf2[7] = (byte)theRadioData.funCfgData.CbB_WeatherNum;
                                imf2[8] = 0;
                                imf2[9] = (byte)theRadioData.funCfgData.CbB_SaveCTSDCSType;
                                imf2[10] = (byte)theRadioData.funCfgData.CbB_KeySide;
                                imf2[11] = (byte)theRadioData.funCfgData.CbB_KeySideL;
                                imf2[12] = (byte)theRadioData.funCfgData.CbB_KeySide2;
                                imf2[16] = (byte)theRadioData.funCfgData.CbB_SwRxModulation;
                                imf2[17] = 0;
                                if (theRadioData.funCfgData.NrSwitch == true)
                                {
                                    imf2[17] = 1;
                                }
                                imf2[18] = (byte)theRadioData.funCfgData.CbB_MicGain;
                            }
                            else if (eepAddr >= 0xA000 && eepAddr < 0xA110)
                            {
                                if (eepAddr == 0xA000)
                                {
                                    // AniCode goes from byte 0 of quarter 0 with its three setting
                                    // bytes at 6 to 8; groups 0 and 1 fill quarters 2 and 3
                                    // through imf2.
                                    SetDTMFTOHex(theRadioData.dtmfData.AniCode, imf1, 0);
                                    imf1[6] = (byte)theRadioData.dtmfData.Pttid;
                                    imf1[7] = (byte)theRadioData.dtmfData.LastTimeSend;
                                    imf1[8] = (byte)theRadioData.dtmfData.LastTimeStop;
                                    SetDTMFTOHex(theRadioData.dtmfData.DtmfGroup[0], imf2, 0);
                                    SetDTMFTOHex(theRadioData.dtmfData.DtmfGroup[1], imf2, 16);
                                }
                                else
                                {
                                    // Same group numbering as the read side: groups j*4+2 onward
                                    // fill the four quarters in order.
                                    int j = (eepAddr - 0xA040) / 0x40;
                                    SetDTMFTOHex(theRadioData.dtmfData.DtmfGroup[j * 4 + 2], imf1, 0);
                                    SetDTMFTOHex(theRadioData.dtmfData.DtmfGroup[j * 4 + 2 + 1], imf1, 16);
                                    SetDTMFTOHex(theRadioData.dtmfData.DtmfGroup[j * 4 + 2 + 2], imf2, 0);
                                    SetDTMFTOHex(theRadioData.dtmfData.DtmfGroup[j * 4 + 2 + 3], imf2, 16);
                                }
                            }
                            else if (eepAddr >= 0xA200 && eepAddr < 0xA300)
                            {
                                // Each name's ASCII bytes are copied to the start of its 16-byte
                                // quarter. The rest of the quarter stays 0xFF, which GetNameString
                                // treats as the end of the name.
                                int tmp = (eepAddr - 0xA200) / 0x40;
                                byte[] bufZnName0 = System.Text.Encoding.ASCII.GetBytes(theRadioData.zoneName[tmp * 4]);
                                byte[] bufZnName1 = System.Text.Encoding.ASCII.GetBytes(theRadioData.zoneName[tmp * 4 + 1]);
                                byte[] bufZnName2 = System.Text.Encoding.ASCII.GetBytes(theRadioData.zoneName[tmp * 4 + 2]);
                                byte[] bufZnName3 = System.Text.Encoding.ASCII.GetBytes(theRadioData.zoneName[tmp * 4 + 3]);
                                Array.Copy(bufZnName0, 0, imf1, 0, bufZnName0.Length);
                                Array.Copy(bufZnName1, 0, imf1, 16, bufZnName1.Length);
                                Array.Copy(bufZnName2, 0, imf2, 0, bufZnName2.Length);
                                Array.Copy(bufZnName3, 0, imf2, 16, bufZnName3.Length);
                            }
                            // imf1 fills data bytes 0-31 and imf2 fills bytes 32-63.
                            for (int i = 0; i < 32; i++)            //构造数据	
                            {
                                buffer[i + 4] = imf1[i];
                                buffer[i + 4 + 32] = imf2[i];
                            }

                            // Same XOR rule as the read loop, so the bytes sent are in the form
                            // that ReadStep2 turns back.
                            int jEncrySymblIndex = 0;
                            for (int i = 4; i < 68; i++)
                            {
                                if ((' ' != encryKey[jEncrySymblIndex])
                                    && (0x00 != buffer[i]) && (0xff != buffer[i]) &&
                                    (encryKey[jEncrySymblIndex] != buffer[i]) && ((buffer[i] ^ 0xff) != encryKey[jEncrySymblIndex]))
                                {
                                    buffer[i] ^= encryKey[jEncrySymblIndex];
                                }
                                jEncrySymblIndex = ++jEncrySymblIndex % 4;
                            }

                            // buffer[3] + 4 = 68 bytes.
                            sP.Write(buffer, 0, (buffer[3] + 4));

                            // Starts the wait for the acknowledgement.
                            timer.Start();

                            state = STATE.WriteStep2;
                            break;
                        case STATE.WriteStep2:
                            if (sP.BytesToRead >= 1)
                            {
                                // Takes every waiting byte and checks only the first one.
                                sP.Read(bufForData, 0, sP.BytesToRead);

                                // With any other first byte, nothing is resent. The loop keeps
                                // waiting in this step until the ticks use up the retries.
                                if (bufForData[0] == 0x06)
                                {
                                    timer.Stop();
                                    resetRetryCount();

                                    imf1 = new byte[32];
                                    imf2 = new byte[32];
                                    for (int i = 0; i < 0x20; i++)
                                    {
                                        imf1[i] = 0xff;
                                        imf2[i] = 0xff;
                                    }

                                    // Same address walk as the read loop, including the jumps.
                                    // After 0xB2C0 is acknowledged, the write ends with true and
                                    // no closing byte is sent.
                                    if (eepAddr < 0xB2C0)
                                    {
                                        eepAddr += buffer[3];           //eepAddr=eepAddr+0x40

                                        switch (eepAddr)
                                        {
                                            case 0x7800:
                                                eepAddr = 0x8000;
                                                break;
                                            case 0x8040:
                                                eepAddr = 0x9000;
                                                break;
                                            case 0x9040:
                                                eepAddr = 0xA000;
                                                break;
                                            case 0xA300:
                                                eepAddr = 0xB000;
                                                break;
                                            default:
                                                break;
                                        }

                                        buffer[1] = (byte)(eepAddr >> 8);
                                        buffer[2] = (byte)(eepAddr);

                                        state = STATE.WriteStep1;
                                    }
                                    else
                                    {
                                        flagTransmitting = false;
                                        return true;
                                    }
                                }//end: if(RevUART1[0]==0x06)
                            }//end: if(Com.BytesToRead>=1)
                            break;
                    }//end: switch(state)
                }
                else            //flag_Fail==true;(总是每秒检测一次)
                {
                    if (timesOfRetry > 0)
                    {
                        timesOfRetry--;
                        flagRetry = false;
                    }
                    else
                    {
                        flagTransmitting = false;
                        return false;
                    }
                }//end: if(!flag_Fail) else:
            }

            return false;
        }

        //每个通道设置参数
        private byte[] GetCHImf_StrToHex(Channel channel)
        {
            // Produces one 32-byte channel record. A channel without RxFreq stays all 0xFF, which
            // GetCHImfo_HexToStr reads back as an empty channel. An empty TxFreq leaves bytes 4-7
            // at 0xFF, which read back as a null TxFreq.
            byte[] dat = { 0xff, 0xff, 0xff, 0xff,
                                 0xff, 0xff, 0xff, 0xff,
                                 0xff, 0xff, 0xff, 0xff,
                                 0xff, 0xff, 0xff, 0xff,
                                 0xff, 0xff, 0xff, 0xff,
                                 0xff, 0xff, 0xff, 0xff,
                                 0xff, 0xff, 0xff, 0xff,
                                 0xff, 0xff, 0xff, 0xff };

            if (null != channel.RxFreq && channel.RxFreq != "")
            {
                byte[] datConvert = CaculateFreq_StrToHex(channel.RxFreq);

                for (int i = 0; i < 4; i++)
                {
                    dat[i] = datConvert[i];
                }

                if (null != channel.TxFreq && channel.TxFreq != "")
                {
                    datConvert = CaculateFreq_StrToHex(channel.TxFreq);

                    for (int i = 0; i < 4; i++)
                    {
                        dat[i + 4] = datConvert[i];
                    }
                }

                // Tones, flags, FhssCode and name are written only for channels that have an RX
                // frequency.
                SetChannelCFG_StrToHex(channel, dat, 0);

            }
            return dat;
        }

        /// <summary>
        /// Fills bytes 8-31 of a channel record at offset: tones at 8-11, SignalGroup at 12, Pttid
        /// at 13, Scram and TxPower at 14, flag bits at 15, FhssCode at 16-19 and the name at
        /// 20-31.
        /// </summary>
        private void SetChannelCFG_StrToHex(Channel channel, Byte[] buf, int offset)
        {
            Byte[] qt_RX = CaculateSubaudio_StrToHex(channel.StrRxCtsDcs);
            Byte[] qt_TX = CaculateSubaudio_StrToHex(channel.StrTxCtsDcs);

            buf[8 + offset] = qt_RX[0];
            buf[9 + offset] = qt_RX[1];
            buf[10 + offset] = qt_TX[0];
            buf[11 + offset] = qt_TX[1];

            buf[12 + offset] = (byte)channel.SignalGroup;
            buf[13 + offset] = (byte)channel.Pttid;

            // Scram goes in the high nibble and TxPower in the low one, and GetCHOtherImf splits
            // them the same way. Example: Scram 1 and TxPower 2 give 0x12.
            buf[14 + offset] = (byte)channel.Scram;
            buf[14 + offset] = (byte)(buf[14 + offset] << 4);
            buf[14 + offset] |= (byte)channel.TxPower;

            // Bit 6 Bandwide, bits 5-4 Fhss, bit 3 BusyLock, bit 2 ScanAdd, and Learning ORed into
            // the low bits; the reader takes only bit 0 for Learning.
            buf[15 + offset] = (byte)((channel.Bandwide << 6) | (channel.Fhss << 4) | (channel.BusyLock << 3)
														| (channel.ScanAdd << 2) | (channel.Learning));

            buf[19 + offset] = 0xff;
            buf[18 + offset] = 0xff;
            buf[17 + offset] = 0xff;
            buf[16 + offset] = 0xff;
            // Six hex characters are packed two per byte, from byte 18 down to byte 16, with 0xA0
            // in byte 19 as the marker GetDecoderCode looks for. Example: "12AB3F" gives 0x12,
            // 0xAB, 0x3F in bytes 18, 17, 16.
            if (null != channel.FhssCode && "" != channel.FhssCode)
            {
                buf[19 + offset] = 0xa0;
                buf[18 + offset] = (byte)hexSymbol.IndexOf(channel.FhssCode[0]);
                buf[18 + offset] = (byte)(buf[18 + offset] << 4);
                buf[18 + offset] |= (byte)hexSymbol.IndexOf(channel.FhssCode[1]);
                buf[17 + offset] = (byte)hexSymbol.IndexOf(channel.FhssCode[2]);
                buf[17 + offset] = (byte)(buf[17 + offset] << 4);
                buf[17 + offset] |= (byte)hexSymbol.IndexOf(channel.FhssCode[3]);
                buf[16 + offset] = (byte)hexSymbol.IndexOf(channel.FhssCode[4]);
                buf[16 + offset] = (byte)(buf[16 + offset] << 4);
                buf[16 + offset] |= (byte)hexSymbol.IndexOf(channel.FhssCode[5]);

            }

            // Names are GB2312; the 12-byte limit can cut a two-byte character in half, and
            // GetTheNameOfCH drops such a half when reading.
            Encoding chineseEncoding = Encoding.GetEncoding("gb2312");

            Byte[] buffList = chineseEncoding.GetBytes(channel.Name);

            int bytsLen = 0;

            if (buffList.Length > 12)
            {
                bytsLen = 12;
            }
            else
            {
                bytsLen = buffList.Length;
            }//end: if(buffList.Length>0x0c)	//小于12个字节

            // Bytes past the name are not written. In a record from GetCHImf_StrToHex they stay
            // 0xFF, which ends the name when it is read.
            for (int i = 0; i < bytsLen; i++)
            {
                buf[20 + offset + i] = buffList[i];
            }

        }

        //* ： 信道频率转换成对应的存储格式
        private byte[] CaculateFreq_StrToHex(string strDat)
        {
            // Turns a frequency string into four packed BCD bytes, lowest two digits first. An
            // integer part shorter than three digits gets a leading 0 here, so the point sits at
            // index 3 when Remove(3, 1) deletes it.
            if (strDat.Substring(0, strDat.IndexOf(".")).Length < 3)
            {
                strDat = "0" + strDat;
            }

            byte[] buf = new byte[4];
            int tem = int.Parse(strDat.Remove(3, 1));

            // Each pass takes the lowest two decimal digits as one BCD byte. Example: "446.00625"
            // gives 44600625 and bytes 0x25, 0x06, 0x60, 0x44; "50.12345" is padded to "050.12345"
            // and gives 0x45, 0x23, 0x01, 0x05.
            for (int i = 0; i < 4; i++)
            {
                int yu = tem % 100;
                tem /= 100;
                buf[i] = (byte)(((yu / 10) << 4) | (yu % 10));
            }

            return buf;
        }

        //* ： SQ-CT-DCS的代码
        private byte[] CaculateSubaudio_StrToHex(String strDat)
        {
            // Returns the two tone bytes for a channel or VFO, low byte first. A CTCSS value of
            // 256 tenths or more has a nonzero high byte, which is what GetTypeOfSubaudio_HexToStr
            // uses to tell it apart from DCS.
            byte[] buff = new byte[2];

            // DCS is stored as the 1-based position in CTCSS_DCS_TABLE.DCS_Table, with a zero high
            // byte. If no entry matches, the loop ends with i = 210, the table length.
            if ('D' == strDat[0])
            {
                int i = 0;
                for (; i < CTCSS_DCS_TABLE.DCS_Table.Length; i++)
                {
                    if (CTCSS_DCS_TABLE.DCS_Table[i] == strDat)
                    {
                        i++;
                        break;
                    }

                }
                buff[0] = (byte)i;		//从1开始的不是从0开始
                buff[1] = 0;
            }
            else
            {
                if (strDat != "OFF")
                {
                    // Deletes the character before the last, the point of a one-decimal tone, and
                    // stores tenths. Example: "88.5" gives 885 = 0x0375, stored as 0x75, 0x03.
                    strDat = strDat.Remove(strDat.Length - 2, 1);
                    UInt16 tem = UInt16.Parse(strDat);
                    buff[0] = (byte)tem;
                    buff[1] = (byte)((tem & 0xff00) >> 8);
                }
                else
                {
                    // "OFF" is stored as 0x00, 0x00. On reading, the zero high byte takes the DCS
                    // path, whose zero low byte returns "OFF" again.
                    buff[0] = 0x00;
                    buff[1] = 0x00;
                }

            }//end: if(strDat[0]=="D") else:

            return buff;
        }

        /// <summary>
        /// Builds one 32-byte VFO record on an 0xFF background: frequency digits in bytes 0-7,
        /// tones in 8-11, settings in 14-19 and the offset in 20-26. GetVFO_Parameter reads the
        /// same positions.
        /// </summary>
        private byte[] SetVFOData(VFO vfos)
        {
            byte[] dat = { 0xff,0xff,0xff,0xff,
                                 0xff,0xff,0xff,0xff,
                                 0xff,0xff,0xff,0xff,
                                 0xff,0xff,0xff,0xff,
                                 0xff,0xff,0xff,0xff,
                                 0xff,0xff,0xff,0xff,
                                 0xff,0xff,0xff,0xff,
                                 0xff,0xff,0xff,0xff };

            SetDataVFOFreq(vfos.Frequency, dat);
            SetDataVFOQT(vfos.StrRxCts, vfos.StrTxCts, dat);
            SetDataVFOConfig(vfos, dat);

            return dat;
        }

        /// <summary>
        /// Unlike channel records, each digit takes a whole byte here. Characters 0-2 and 4-8 are
        /// used, skipping the point at index 3 after padding. Example: "145.12500" gives
        /// 1,4,5,1,2,5,0,0, and GetVFO_CurFreq joins these back into 14512500 and reinserts the
        /// point.
        /// </summary>
        private void SetDataVFOFreq(string vfoFreq, byte[] dat)
        {
            if (vfoFreq.Substring(0, vfoFreq.IndexOf(".")).Length < 3)
            {
                vfoFreq = "0" + vfoFreq;
            }

            dat[0] = byte.Parse(vfoFreq[0] + "");
            dat[1] = byte.Parse(vfoFreq[1] + "");
            dat[2] = byte.Parse(vfoFreq[2] + "");
            dat[3] = byte.Parse(vfoFreq[4] + "");
            dat[4] = byte.Parse(vfoFreq[5] + "");
            dat[5] = byte.Parse(vfoFreq[6] + "");
            dat[6] = byte.Parse(vfoFreq[7] + "");
            dat[7] = byte.Parse(vfoFreq[8] + "");
        }

        /// <summary>
        /// Same two-byte tone coding as channels: RX in bytes 8-9, TX in bytes 10-11.
        /// </summary>
        private void SetDataVFOQT(string rxQt, string txQt, byte[] dat)
        {
            byte[] temBuf = CaculateSubaudio_StrToHex(rxQt);
            dat[8] = temBuf[0];
            dat[9] = temBuf[1];
            temBuf = CaculateSubaudio_StrToHex(txQt);
            dat[10] = temBuf[0];
            dat[11] = temBuf[1];
        }

        /// <summary>
        /// OffsetDir in the high nibble and SignalGroup in the low nibble of byte 14; Scram and
        /// TxPower in byte 16; BandWide at bit 6 and Fhss at bits 5-4 of byte 17; Step in byte 19.
        /// Bytes 15 and 18 stay 0xFF.
        /// </summary>
        private void SetDataVFOConfig(VFO vfos, byte[] dat)
        {
            dat[14] = (byte)((vfos.OffsetDir << 4) | vfos.SignalGroup);				//添加信道组信息
            dat[16] = (byte)((vfos.Scram << 4) | vfos.TxPower);
            dat[17] = (byte)((vfos.BandWide << 6) | (vfos.Fhss << 4));
            dat[19] = (byte)vfos.Step;

            SetDataVFORemainFreq(vfos.OffsetFreq, dat);
        }

        /// <summary>
        /// Expects the form DD.DDDD. Byte 20 is set to 0, and bytes 21-26 get the six digits,
        /// skipping the point at index 2. Null or empty becomes "00.0000", so all six digits are 0.
        /// Example: "05.0000" gives 0,5,0,0,0,0.
        /// </summary>
        private void SetDataVFORemainFreq(string strRemainFreq, byte[] dat)
        {
            try
            {
                if (null == strRemainFreq || "" == strRemainFreq)
                {
                    strRemainFreq = "00.0000";
                }
            }
            catch
            {
                strRemainFreq = "00.0000";
            }

            dat[20] = 0x00;
            dat[21] = byte.Parse(strRemainFreq[0] + "");
            dat[22] = byte.Parse(strRemainFreq[1] + "");
            dat[23] = byte.Parse(strRemainFreq[3] + "");
            dat[24] = byte.Parse(strRemainFreq[4] + "");
            dat[25] = byte.Parse(strRemainFreq[5] + "");
            dat[26] = byte.Parse(strRemainFreq[6] + "");
        }

        /// <summary>
        /// Writes up to 12 GB2312 bytes of the name at offset; a null or empty name writes nothing
        /// and leaves buf as it was.
        /// </summary>
        private void SetANIName(string name, byte[] buf, int offset)
        {
            int len = 0;
            if (name != "" && null != name)
            {
                byte[] buffList = Encoding.GetEncoding("gb2312").GetBytes(name);
                len = buffList.Length;
                if (len > 12)
                {
                    len = 12;
                }

                for (int i = 0; i < len; i++)
                {
                    buf[i + offset] = buffList[i];
                }
            }
        }

        /// <summary>
        /// Writes one byte per symbol, holding its index in dtmfSymbol, starting at offset. An
        /// empty string leaves buf unchanged, so in the write loop those bytes stay 0xFF, which
        /// ConvertHex2Str_DTMF treats as the end. Example: "12*" gives 1, 2, 14.
        /// </summary>
        private void SetDTMFTOHex(string dtmfCode, byte[] buf, int offset)
        {
            if (!"".Equals(dtmfCode))
            {
                for (int i = 0; i < dtmfCode.Length; i++)
                {
                    buf[i + offset] = (byte)dtmfSymbol.IndexOf(dtmfCode[i]);
                }
            }
        }

        /// <summary>
        /// Same symbol coding as SetDTMFTOHex, except that an empty code writes 0xFF to the three
        /// bytes at offset.
        /// </summary>
        private void SetContactID(string contactCode, byte[] buf, int offset)
        {
            if (!"".Equals(contactCode))
            {
                for (int i = 0; i < contactCode.Length; i++)
                {
                    buf[i + offset] = (byte)dtmfSymbol.IndexOf(contactCode[i]);
                }
            }
            else
            {
                buf[offset] = 0xff;
                buf[offset + 1] = 0xff;
                buf[offset + 2] = 0xff;
            }
        }
        /// <summary>
        /// An RX field of all 0xFF or all 0x00 marks an empty slot and replaces the entry with a
        /// new Channel. Otherwise the existing Channel at NO_CH is filled in place.
        /// </summary>
        private void GetCHImfo_HexToStr(ClassTheRadioData theRadioData, int NO_CH, byte[] dat)
        {
            if ((0xff == dat[0]) && (0xff == dat[1]) && (0xff == dat[2]) && (0xff == dat[3]) ||
                (0x00 == dat[0]) && (0x00 == dat[1]) && (0x00 == dat[2]) && (0x00 == dat[3]))
            {
                theRadioData.ChannelData[NO_CH] = new Channel();
            }
            else
            {
                GetFreqImf_HexToStr(theRadioData.ChannelData[NO_CH], dat);	        //读取频率信息
                GetQTImf_HexToStr(theRadioData.ChannelData[NO_CH], dat);	        //读取亚音信息
                GetCHOtherImf(theRadioData.ChannelData[NO_CH], dat);		//读取其他信息;
                theRadioData.ChannelData[NO_CH].FhssCode = GetDecoderCode(dat);		//读取跳频数据
                GetTheNameOfCH(theRadioData.ChannelData[NO_CH], dat);		//读取频率名称

            }// end: if((0xff==DAT[0]) && (0xff==DAT[1]) &&  ...... ) else:
        }

        /// <summary>
        /// Bytes 0-3 hold RX and bytes 4-7 hold TX. Copies are passed because CaculateFreq_HexToStr
        /// overwrites its argument.
        /// </summary>
        private void GetFreqImf_HexToStr(Channel channel, byte[] dat)
        {
            byte[] tem_RX = { dat[0], dat[1], dat[2], dat[3] };
            byte[] tem_TX = { dat[4], dat[5], dat[6], dat[7] };

            channel.RxFreq = CaculateFreq_HexToStr(tem_RX);
            channel.TxFreq = CaculateFreq_HexToStr(tem_TX);
        }

        /// <summary>
        /// Reverses CaculateFreq_StrToHex, and returns null when the top byte is 0x00 or 0xFF.
        /// Example: 0x25, 0x06, 0x60, 0x44 become 25, 6, 60, 44, then 44600625, then "446.00625".
        /// </summary>
        private string CaculateFreq_HexToStr(byte[] dat)
        {
            int value = 0;

            if (dat[3] != 0xff && dat[3] != 0x00)
            {
                //回到原来的数据
                for (int i = 0; i < 4; i++)
                {
                    // Unpacks each BCD byte in place to a value of 0..99.
                    dat[i] = (byte)(((dat[i] >> 4) & 0x0f) * 10 + (dat[i] & 0x0f));
                }

                //增加了数据的位宽
                for (int i = 3; i >= 0; i--)
                {
                    value = value * 100 + dat[i];
                }

                // The point goes five digits from the end, so the string always has five decimals.
                return value.ToString().Insert(value.ToString().Length - 5, ".");
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Chooses CTCSS or DCS from the high byte of each pair, then formats RX from bytes 8-9 and
        /// TX from bytes 10-11.
        /// </summary>
        private void GetQTImf_HexToStr(Channel channel, byte[] dat)
        {
            byte[] tem_RX = new byte[] { dat[8], dat[9] };
            byte[] tem_TX = new byte[] { dat[10], dat[11] };

            if (GetTypeOfSubaudio_HexToStr(tem_RX[1]) == SUBAUDIO_TYPE.CTCSS)
            {
                channel.StrRxCtsDcs = CaculateCTCSS_HexToStr(tem_RX);
            }
            else
            {
                channel.StrRxCtsDcs = CaculateCDCSS_HexToStr(tem_RX);
            }

            if (GetTypeOfSubaudio_HexToStr(tem_TX[1]) == SUBAUDIO_TYPE.CTCSS)
            {
                channel.StrTxCtsDcs = CaculateCTCSS_HexToStr(tem_TX);
            }
            else
            {
                channel.StrTxCtsDcs = CaculateCDCSS_HexToStr(tem_TX);
            }
        }

        /// <summary>
        /// Treats the pair as a little-endian count of tenths; a low byte of 0x00 or 0xFF gives
        /// "OFF". Example: 0x75, 0x03 gives 885 and then "88.5".
        /// </summary>
        private string CaculateCTCSS_HexToStr(byte[] dat)
        {
            UInt16 temCtcss = 0;
            string ctcss;

            if (0x00 != dat[0] && 0xff != dat[0])
            {
                UInt16 l = dat[1];

                l <<= 8;
                temCtcss = (UInt16)(l + dat[0]);
                ctcss = temCtcss.ToString();
                ctcss = ctcss.Insert(ctcss.Length - 1, ".");

                return ctcss;
            }
            else
            {
                return "OFF";
            }
        }
        /// <summary>
        /// A low byte from 1 up to the table length picks entry value - 1, which reverses the
        /// 1-based index written by CaculateSubaudio_StrToHex. A value of 0 or one beyond the table
        /// gives "OFF".
        /// </summary>
        private string CaculateCDCSS_HexToStr(byte[] dat)
        {
            if (0x00 != dat[0] && dat[0] <= CTCSS_DCS_TABLE.DCS_Table.Length)            // if the low byte!=0
            {
                return CTCSS_DCS_TABLE.DCS_Table[dat[0] - 1];
            }
            else
            {
                return "OFF";
            }
        }

        /// <summary>
        /// A nonzero high byte means CTCSS; zero means DCS or off.
        /// </summary>
        private SUBAUDIO_TYPE GetTypeOfSubaudio_HexToStr(byte dat)
        {
            if (0 != dat)
            {
                return SUBAUDIO_TYPE.CTCSS;
            }
            else
            {
                return SUBAUDIO_TYPE.CDCSS;
            }
        }

        /// <summary>
        /// Out-of-range values are replaced, not rejected: SignalGroup of 15 or more, Pttid above
        /// 3, and TxPower or Scram above 2 all become 0. Bytes 12 and 13 of the caller's dat are
        /// changed as well.
        /// </summary>
        private void GetCHOtherImf(Channel channel, byte[] dat)
        {
            if (!(dat[12] < 15)) dat[12] = 0;
            channel.SignalGroup = dat[12];				//添加信道组信息
            if (dat[13] > 3) dat[13] = 0;
            channel.Pttid = dat[13];								//读入扩展信息

            int tem = dat[14] & 0x0f;
            if (tem > 2) tem = 0;
            channel.TxPower = tem;	//功率

            tem = (dat[14] & 0xf0) >> 4;
            if (tem > 2) tem = 0;
            channel.Scram = tem;		//加解密信息

            // Same bit positions that SetChannelCFG_StrToHex packs; bit 1 is not read.
            channel.Bandwide = (dat[15] & 0x40) >> 6;			//发射宽带
            channel.Fhss = (dat[15] & 0x30) >> 4;			//跳频
            channel.BusyLock = (dat[15] & 0x08) >> 3;			//繁忙锁定
            channel.ScanAdd = (dat[15] & 0x04) >> 2;
            channel.Learning = dat[15] & 0x01;				//读入边带参数
        }

        /// <summary>
        /// Returns the six hex characters only when byte 19 holds the 0xA0 marker, and an empty
        /// string otherwise. Example: 0x12, 0xAB, 0x3F in bytes 18, 17, 16 give "12AB3F".
        /// </summary>
        private string GetDecoderCode(byte[] dat)
        {
            string dc = "";

            if (0xa0 == dat[19])
            {
                dc += hexSymbol[(dat[18] & 0xf0) >> 4];
                dc += hexSymbol[dat[18] & 0x0f];
                dc += hexSymbol[(dat[17] & 0xf0) >> 4];
                dc += hexSymbol[dat[17] & 0x0f];
                dc += hexSymbol[(dat[16] & 0xf0) >> 4];
                dc += hexSymbol[dat[16] & 0x0f];
            }
            else
            {
                dc = "";
            }

            return dc;
        }

        /// <summary>
        /// Reads the name from bytes 20-31 (offset 0x14) as GB2312, counting only whole characters.
        /// Example: two single-byte characters followed by 0xFF give a length of 2.
        /// </summary>
        private void GetTheNameOfCH(Channel channel, byte[] dat)
        {
            int nameLen = 0;
            Encoding chineseEncoding = Encoding.GetEncoding("gb2312");

            // A byte of 0xA1 or more is taken as the first byte of a two-byte GB2312 character, so
            // the count moves on by two; in the last byte its second half was cut off, so the name
            // ends before it. A 0x00 or 0xFF byte ends the name.
            for (int i = 0; i < 12; )
            {
                if (0x00 != dat[20 + i] && 0xff != dat[20 + i])
                {
                    if (dat[20 + i] >= 0xa1)
                    {
                        if (i == 11) break;
                        nameLen += 2;
                        i += 2;
                        continue;
                    }

                    nameLen++;
                    i++;
                }
                else
                {
                    break;
                }//end: if(DAT[20+i]!=00 && DAT[20+i]!=0xff) else:
            }//end: for(int i=0;i<12;)	

            channel.Name = chineseEncoding.GetString(dat, 0x14, nameLen);
        }

        /// <summary>
        /// Reads at most five symbols and stops at the first 0xFF. A byte above 15 has no symbol
        /// and throws, and the catch then makes the whole result an empty string. Example: 1, 2,
        /// 14, 0xFF give "12*".
        /// </summary>
        private String ConvertHex2Str_DTMF(byte[] dat)
        {
            String tmp = "";
            try
            {
                for (int i = 0; i < 5; ++i)
                {
                    if (0xff != dat[i])
                    {
                        tmp += dtmfSymbol[dat[i]];
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch
            {
                tmp = "";
            }
            return tmp;
        }

        /// <summary>
        /// Decodes quarter 0 of the configuration block. Each option is masked to a nibble and
        /// taken modulo its number of choices, so any byte yields an in-range index. Example: 0xFF
        /// in byte 0 gives 15 % 10 = 5 for CbB_SQL. Any nonzero byte makes a switch true.
        /// </summary>
        private void GetFunCfgImf_Part1(ClassTheRadioData theRadioData, byte[] dat)
        {
            theRadioData.funCfgData.CbB_SQL = ((dat[0] & 0x0f) % 10);
            theRadioData.funCfgData.CbB_SaveMode = ((dat[1] & 0x0f) % 4);
            theRadioData.funCfgData.CbB_VOX = ((dat[2] & 0x0f) % 10);
            theRadioData.funCfgData.CbB_AutoBackLight = ((dat[3] & 0x0f) % 9);

            if (dat[4] > 0)
                theRadioData.funCfgData.CB_TDR = true;
            else
                theRadioData.funCfgData.CB_TDR = false;

            theRadioData.funCfgData.CbB_TOT = ((dat[5] & 0x0f) % 9);

            if (dat[6] > 0)
                theRadioData.funCfgData.CB_SoundOfBi = true;
            else
                theRadioData.funCfgData.CB_SoundOfBi = false;

            theRadioData.funCfgData.CbB_VoicSwitch = (dat[7] & 0x01);
            theRadioData.funCfgData.CbB_Language = (dat[8] & 0x01);
            theRadioData.funCfgData.CbB_DTMF = ((dat[9] & 0x0f) % 4);
            theRadioData.funCfgData.CbB_Scan = ((dat[10] & 0x0f) % 3);
            theRadioData.funCfgData.CbB_PTTID = ((dat[11] & 0x0f) % 4);
            theRadioData.funCfgData.CbB_SendIDDelay = ((dat[12] & 0x0f) % 7);
            theRadioData.funCfgData.CbB_CH_A_DisplayMode = ((dat[13] & 0x0f) % 3);
            theRadioData.funCfgData.CbB_CH_B_DisplayMode = ((dat[14] & 0x0f) % 3);

            if (dat[15] > 0)
                theRadioData.funCfgData.CB_StopSendOnBusy = true;
            else
                theRadioData.funCfgData.CB_StopSendOnBusy = false;
        }

        /// <summary>
        /// Decodes quarter 1, which is bytes 16-31 of imf1 on the write side. Bytes 8 and 13 are
        /// not read, and byte 9 is inverted into CB_FMRadioEnable.
        /// </summary>
        private void GetFunCfgImf_Part2(ClassTheRadioData theRadioData, byte[] dat)
        {
            theRadioData.funCfgData.CbB_AutoKeyLock = ((dat[0] & 0x0f) % 4);
            theRadioData.funCfgData.CbB_AlarmMode = ((dat[1] & 0x0f) % 3);

            if (dat[2] > 0)
            {
                theRadioData.funCfgData.CB_AlarmSound = true;
            }
            else
            {
                theRadioData.funCfgData.CB_AlarmSound = false;
            }

            theRadioData.funCfgData.CbB_TDRTx = ((dat[3] & 0x0f) % 3);
            theRadioData.funCfgData.CbB_TailNoiseClear = (dat[4] & 0x01);
            theRadioData.funCfgData.CbB_PassRepetNoiseClear = ((dat[5] & 0x0f) % 11);
            theRadioData.funCfgData.CbB_PassRepetNoiseDetect = ((dat[6] & 0x0f) % 11);
            // Unlike most options, this one is not masked to a nibble first, so 0xFF gives 255 % 3
            // = 0.
            theRadioData.funCfgData.CbB_SoundOfTxEnd = (dat[7] % 3);

            if (dat[9] > 0)
            {
                theRadioData.funCfgData.CB_FMRadioEnable = false;
            }
            else
            {
                theRadioData.funCfgData.CB_FMRadioEnable = true;
            }

            // Bit 0 gives mode A and bit 4 mode B; other bits are ignored.
            theRadioData.funCfgData.CbB_WorkModeA = (dat[10] & 0x01);
            theRadioData.funCfgData.CbB_WorkModeB = ((dat[10] & 0x10) >> 4);

            if (dat[11] > 0)
            {
                theRadioData.funCfgData.CB_LockKeyBoard = true;
            }
            else
            {
                theRadioData.funCfgData.CB_LockKeyBoard = false;
            }

            theRadioData.funCfgData.CbB_PowerOnMsg = (dat[12] & 0x01);
            theRadioData.funCfgData.CbB_1750 = ((dat[14] & 0x0f) % 4);
        }

        /// <summary>
        /// Decodes quarter 2, the first half of imf2 on writing; only bytes 0, 1 and 9-12 are read.
        /// CbB_VoxDelay keeps the full nibble 0..15 with no modulo.
        /// </summary>
        private void GetFunCfgImf_Part3(ClassTheRadioData theRadioData, byte[] dat)
        {
            theRadioData.funCfgData.CbB_VoxDelay = (dat[0] & 0x0f);
            theRadioData.funCfgData.CbB_TimerMenuQuit = ((dat[1] & 0x0f) % 12);
            theRadioData.funCfgData.CbB_SaveCTSDCSType = ((dat[9] & 0x0f) % 3);
            theRadioData.funCfgData.CbB_KeySide = (dat[10] % 7);
            theRadioData.funCfgData.CbB_KeySideL = (dat[11] % 7);
            theRadioData.funCfgData.CbB_KeySide2 = (dat[12] % 7);
        }

        /// <summary>
        /// Decodes quarter 3, using only bytes 0-2.
        /// </summary>
        private void GetFunCfgImf_Part4(ClassTheRadioData theRadioData, byte[] dat)
        {
            theRadioData.funCfgData.CbB_SwRxModulation = (dat[0] % 2);
            if (dat[1] != 0)
            {
                theRadioData.funCfgData.NrSwitch = true;
            }
            else
            {
                theRadioData.funCfgData.NrSwitch = false;
            }

            theRadioData.funCfgData.CbB_MicGain = (dat[2] % 3);
        }

        /// <summary>
        /// Reads up to three symbols from offset and stops at 0xFF. A byte above 15 throws inside
        /// the loop; the catch empties what has been built so far, and the loop goes on with the
        /// next byte.
        /// </summary>
        private String GetANIIDCode(byte[] dat, int offset)
        {
            String dc = "";

            //读取ID
            for (int i = 0; i < 3; i++)
            {
                if (dat[i + offset] == 0xff)
                {
                    break;
                }

                try
                {
                    dc += dtmfSymbol[dat[i + offset]];
                }
                catch { dc = ""; }
            }

            return dc;
        }

        /// <summary>
        /// Joins eight one-digit bytes into a decimal string and places the point five digits from
        /// the end. An all-0xFF field joins into a number too large for Int32, so the catch returns
        /// the fixed value "440.62500".
        /// </summary>
        private String GetVFO_CurFreq(byte[] dat)
        {
            string freq = "";

            try
            {
                for (int i = 0; i < 8; i++)
                {
                    freq += dat[i].ToString();
                }
                int vint = Convert.ToInt32(freq);
                freq = vint.ToString().Insert(vint.ToString().Length - 5, ".");
            }
            catch
            {
                freq = "440.62500";
            }

            return freq;
        }


        /// <summary>
        /// dat holds bytes 20-26 of the record: element 0 is skipped, and elements 1-6 become
        /// digits with a point after the second. Example: 0,0,5,0,0,0,0 gives "05.0000".
        /// </summary>
        private String GetVFO_RemainFreq(byte[] dat)
        {
            String remainF = "";

            for (int i = 1; i < 7; i++)
            {
                remainF += dat[i].ToString();
            }

            remainF = remainF.Insert(2, ".");

            return remainF;
        }


        /// <summary>
        /// Makes the same CTCSS/DCS choice as GetQTImf_HexToStr for the four tone bytes of a VFO
        /// record, and returns RX first, then TX.
        /// </summary>
        private String[] GetVFO_QTImf(byte[] dat)
        {
            byte[] tem_RX = new byte[] { dat[0], dat[1] };
            byte[] tem_TX = new byte[] { dat[2], dat[3] };
            String[] temSubAudio = new String[2];

            if (GetTypeOfSubaudio_HexToStr(tem_RX[1]) == SUBAUDIO_TYPE.CTCSS)
            {
                temSubAudio[0] = CaculateCTCSS_HexToStr(tem_RX);
            }
            else
            {
                temSubAudio[0] = CaculateCDCSS_HexToStr(tem_RX);
            }

            if (GetTypeOfSubaudio_HexToStr(tem_TX[1]) == SUBAUDIO_TYPE.CTCSS)
            {
                temSubAudio[1] = CaculateCTCSS_HexToStr(tem_TX);
            }
            else
            {
                temSubAudio[1] = CaculateCDCSS_HexToStr(tem_TX);
            }

            return temSubAudio;
        }



        /// <summary>
        /// Reads the positions SetVFOData writes. Only OffsetDir (% 3) and Step (% 9) are kept in
        /// range; SignalGroup, TxPower and Scram take the raw nibble values 0..15.
        /// </summary>
        private void GetVFO_Parameter(VFO vfos, byte[] dat)
        {
            byte[] tem_Freq = new byte[] { dat[0], dat[1], dat[2], dat[3],
                                                    dat[4], dat[5], dat[6], dat[7] };
            byte[] tem_QT = new byte[] { dat[8], dat[9], dat[10], dat[11] };
            byte[] tem_off = new byte[] { dat[20], dat[21], dat[22], dat[23],
                                                    dat[24],dat[25],dat[26]};

            vfos.Frequency = GetVFO_CurFreq(tem_Freq);
            String[] tem_subAudio = GetVFO_QTImf(tem_QT);
            vfos.StrRxCts = tem_subAudio[0];
            vfos.StrTxCts = tem_subAudio[1];
            vfos.OffsetDir = ((dat[14] & 0x30) >> 4) % 3;
            vfos.SignalGroup = dat[14] & 0x0F;
            vfos.TxPower = dat[16] & 0x0F;
            vfos.Scram = (dat[16] & 0xF0) >> 4;
            vfos.BandWide = (dat[17] & 0x40) >> 6;
            vfos.Fhss = (dat[17] & 0x30) >> 4;
            vfos.Step = (dat[19] & 0x0F) % 9;
            vfos.OffsetFreq = GetVFO_RemainFreq(tem_off);
        }

        /// <summary>
        /// Unpacks one BCD byte, so 0x47 gives 47. Nibbles above 9 are not checked, and 0xFF gives
        /// 15*10+15 = 165.
        /// </summary>
        private Int16 HexToInt(Byte data)
        {
            return (Int16)((((data & 0xf0) >> 4) * 10) + (data & 0x0f));
        }

        /// <summary>
        /// Takes ASCII bytes up to maxLen and stops at the first 0x00 or 0xFF. Zone names pass 12,
        /// so the last 4 bytes of each 16-byte quarter are never read.
        /// </summary>
        private String GetNameString(byte[] buf, int maxLen)
        {
            int j;
            int nameLength = 0;
            for (j = 0; j < maxLen; j++)
            {
                if (0x00 == buf[j] || 0xff == buf[j])
                {
                    break;
                }
                nameLength++;
            }
            return Encoding.ASCII.GetString(buf, 0, nameLength);
        }

        //定时器中断函数
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread and raises the flag. The polling loops do the rest.
            // Once the transfer has ended, in any way, the tick stops the timer.
            flagRetry = true;   //超时重传标志置1
            if (!flagTransmitting) timer.Stop();
        }

    }//end: class
}//end: namespace
