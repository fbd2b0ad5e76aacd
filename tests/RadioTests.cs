using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading.Tasks;
using Xunit;

namespace MIVOTIX.Tests
{
    //经过对讲机替身的读写频/Transfers through the radio stand-in that stubs/with-stubs.sh starts
    public class RadioTests
    {
        /// <summary>
        /// Opens the port at 57600 baud, 8 data bits, no parity and one stop bit, and returns
        /// whatever DoIt returns.
        /// </summary>
        static bool Transfer(string port, ClassTheRadioData data, OPERATION_TYPE op)
        {
            MySerialPort sP = new MySerialPort(port, 57600, Parity.None, 8, StopBits.One);
            sP.Open();
            return new WriFreq(sP, data, op, 0).DoIt();
        }

        //对讲机替身, 其第四个回答由一行Python改动/Runs use with the radio stand-in, its fourth answer changed by a line of Python
        static void WithRadio(string change, Action<string> use)
        {
            string link = Path.Combine(Path.GetTempPath(), "radio-changed");
            Process radio = Process.Start("python3", "-c \"import os, sys, time\nsys.path.insert(0, '" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs") + "')\n"
                + "import radio\nwrite, n = os.write, [0]\ndef answer(fd, b):\n    n[0] += 1\n    if n[0] == 4: " + change + "\n    return write(fd, b)\n"
                + "os.write = answer\nsys.argv = ['radio.py', '" + link + "', '" + link + ".bin']\nradio.main()\"");
            for (int i = 0; i < 50 && !File.Exists(link); i++) System.Threading.Thread.Sleep(100);
            try
            {
                use(link);
            }
            finally
            {
                // Kill and the deletes run even when an assertion in use fails, so the next test
                // does not find an old link.
                radio.Kill();
                File.Delete(link);
                File.Delete(link + ".bin");
            }
        }

        [Fact]
        public void WriteThenRead_GivesBackEveryKindOfField()
        {
            string port = Environment.GetEnvironmentVariable("RADIO_PORT");
            ClassTheRadioData data = new ClassTheRadioData();
            Channel channel = data.ChannelData[0];
            channel.RxFreq = "146.52500";
            // TX differs from RX and sits at the low end, 18, while channel 959 takes the top
            // value, 999.99999, so both ends of the range are sent.
            channel.TxFreq = "18.00000";
            channel.StrRxCtsDcs = "88.5";
            channel.StrTxCtsDcs = "D754I";
            channel.TxPower = 2;
            channel.Bandwide = 1;
            channel.Scram = 2;
            channel.Fhss = 3;
            channel.BusyLock = 1;
            channel.ScanAdd = 1;
            channel.Learning = 1;
            channel.SignalGroup = 14;
            channel.Pttid = 3;
            channel.FhssCode = "12AB34";
            channel.Name = "中继台CH1";
            data.ChannelData[959].RxFreq = "999.99999";
            data.ChannelData[959].TxFreq = "999.99999";
            data.ChannelData[959].StrRxCtsDcs = "254.1";
            data.ChannelData[1].RxFreq = "433.00000";
            //13个GB2312字节, 写入时截成12个/13 GB2312 bytes, cut to 12 on writing, in the middle of 中
            data.ChannelData[1].Name = "ABCDEFGHIJK中";
            data.zoneName[0] = "Zone A";
            // A zone name of exactly twelve characters must come back whole.
            data.zoneName[15] = "Twelve chars";
            FunCfgData fun = data.funCfgData;
            fun.CbB_SQL = 9;
            fun.CbB_VoxDelay = 15;
            fun.CbB_WorkModeA = 1;
            fun.CbB_KeySide2 = 6;
            fun.CbB_MicGain = 2;
            fun.CB_StopSendOnBusy = true;
            fun.CB_FMRadioEnable = true;
            fun.NrSwitch = true;
            fun.VfoA.Frequency = "145.50000";
            fun.VfoA.StrTxCts = "D023N";
            fun.VfoA.OffsetDir = 2;
            fun.VfoA.OffsetFreq = "05.0000";
            fun.VfoB.Frequency = "438.12500";
            fun.VfoB.StrRxCts = "67.0";
            fun.VfoB.Step = 8;
            fun.VfoB.Fhss = 2;
            fun.VfoB.SignalGroup = 7;
            data.dtmfData.AniCode = "12A*#";
            data.dtmfData.Pttid = 2;
            data.dtmfData.LastTimeStop = 4;
            data.dtmfData.DtmfGroup[1] = "D#0";
            data.dtmfData.DtmfGroup[17] = "99999";

            Assert.True(Transfer(port, data, OPERATION_TYPE.WRITE));
            ClassTheRadioData read = new ClassTheRadioData();
            // Channel 5 holds a frequency before the read but is empty on the radio, so the later
            // null check shows that a read overwrites channels rather than only filling them.
            read.ChannelData[5].RxFreq = "430.00000";
            Assert.True(Transfer(port, read, OPERATION_TYPE.READ));

            Channel back = read.ChannelData[0];
            Assert.Equal(
                new object[] { "146.52500", "18.00000", "88.5", "D754I", 2, 1, 2, 3, 1, 1, 1, 14, 3, "12AB34", "中继台CH1" },
                new object[] { back.RxFreq, back.TxFreq, back.StrRxCtsDcs, back.StrTxCtsDcs, back.TxPower, back.Bandwide, back.Scram, back.Fhss,
                    back.BusyLock, back.ScanAdd, back.Learning, back.SignalGroup, back.Pttid, back.FhssCode, back.Name });
            // The single byte of 中 left after the cut does not come back, so only the eleven
            // letters are read.
            Assert.Equal("ABCDEFGHIJK", read.ChannelData[1].Name);
            Assert.Equal("999.99999", read.ChannelData[959].RxFreq);
            Assert.Equal("254.1", read.ChannelData[959].StrRxCtsDcs);
            Assert.Null(read.ChannelData[5].RxFreq);
            Assert.Equal(new[] { "Zone A", "" }, new[] { read.zoneName[0], read.zoneName[1] });
            Assert.Equal("Twelve chars", read.zoneName[15]);
            FunCfgData funBack = read.funCfgData;
            Assert.Equal(new[] { 9, 15, 1, 6, 2 }, new[] { funBack.CbB_SQL, funBack.CbB_VoxDelay, funBack.CbB_WorkModeA, funBack.CbB_KeySide2, funBack.CbB_MicGain });
            Assert.True(funBack.CB_StopSendOnBusy);
            Assert.True(funBack.CB_FMRadioEnable);
            Assert.True(funBack.NrSwitch);
            // VfoA's RX tone was never set and reads back as OFF.
            Assert.Equal(new object[] { "145.50000", "OFF", "D023N", 2, "05.0000" },
                new object[] { funBack.VfoA.Frequency, funBack.VfoA.StrRxCts, funBack.VfoA.StrTxCts, funBack.VfoA.OffsetDir, funBack.VfoA.OffsetFreq });
            Assert.Equal(new object[] { "438.12500", "67.0", 8, 2, 7 },
                new object[] { funBack.VfoB.Frequency, funBack.VfoB.StrRxCts, funBack.VfoB.Step, funBack.VfoB.Fhss, funBack.VfoB.SignalGroup });
            // Group 2 was never set and reads back empty.
            Assert.Equal(new object[] { "12A*#", 2, 4, "D#0", "99999", "" },
                new object[] { read.dtmfData.AniCode, read.dtmfData.Pttid, read.dtmfData.LastTimeStop, read.dtmfData.DtmfGroup[1], read.dtmfData.DtmfGroup[17], read.dtmfData.DtmfGroup[2] });
        }

        [Fact]
        public void LateAcknowledgement_WritesEachChannelAtItsOwnAddress()
        {
            WithRadio("time.sleep(1.5)", link =>
            {
                ClassTheRadioData data = new ClassTheRadioData();
                for (int i = 0; i < 4; i++)
                {
                    // Channels 0 to 3 get 430 to 433 MHz, so a channel written at the wrong
                    // address shows up as a wrong frequency.
                    data.ChannelData[i].RxFreq = (430 + i) + ".00000";
                }
                Assert.True(Transfer(link, data, OPERATION_TYPE.WRITE));
                ClassTheRadioData read = new ClassTheRadioData();
                Assert.True(Transfer(link, read, OPERATION_TYPE.READ));
                Assert.Equal("432.00000", read.ChannelData[2].RxFreq);
            });
        }

        [Fact]
        public void AnswerForAnotherAddress_EndsTheReadWithFalse()
        {
            // Flips the lowest bit of the second byte of the fourth answer, which by the test's
            // name makes it an answer for another address.
            WithRadio("b = b[:1] + bytes([b[1] ^ 1]) + b[2:]", link =>
            {
                Task<bool> read = Task.Run(() => Transfer(link, new ClassTheRadioData(), OPERATION_TYPE.READ));
                // The read runs on a task, so a hang fails the test after 20 seconds instead of
                // blocking the run.
                Assert.True(read.Wait(20000));
                Assert.False(read.Result);
            });
        }

        [Fact]
        public void NoAnswerOnThePort_EndsTheTransferWithFalse()
        {
            //没有对讲机应答的伪终端/A pseudo-terminal that nothing answers
            Process silent = Process.Start(new ProcessStartInfo("python3",
                "-c \"import os,pty,tty; m,s=pty.openpty(); tty.setraw(s); print(os.ttyname(s), flush=True)\nwhile os.read(m, 99): pass\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // ReadLine waits for the pseudo-terminal path the child prints; the port opens
                // there, and because the child only reads and discards, no answer ever comes and
                // DoIt has to end on its own.
                Assert.False(Transfer(silent.StandardOutput.ReadLine(), new ClassTheRadioData(), OPERATION_TYPE.READ));
            }
            finally
            {
                silent.Kill();
            }
        }
    }
}
