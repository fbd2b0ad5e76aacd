/*
 * Holds one radio's whole configuration as one object graph: 960 channel slots, 16 zone names,
 * function settings with two VFOs, DTMF settings and a contact list. The constructor fills every
 * array slot, so editors can index any channel or zone without null checks. XmlSerializer handles
 * both directions, so only public fields and public read/write properties reach the file. A stream
 * written by SaveToFile is read back by CreatObjFromFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace MIVOTIX
{
    /// <summary>
    /// 对讲机的全部数据/All the data of one radio, kept in .dat files as XML.
    /// </summary>
    public class ClassTheRadioData
    {
        //信道 0x0000-0x77FF, 每个信道32字节/Channels, 32 bytes each
        public Channel[] ChannelData = new Channel[0x7800 / 32];
        //区域名称/Zone names
        public string[] zoneName = new string[16];
        public FunCfgData funCfgData = new FunCfgData();
        public DtmfData dtmfData = new DtmfData();
        public AniData aniData = new AniData();

        /// <summary>
        /// Creating the arrays leaves their slots null, so they are filled here. Each new Channel
        /// has a null RxFreq, so all 960 slots start empty.
        /// </summary>
        public ClassTheRadioData()
        {
            // 0x7800 / 32 = 960 passes, one per 32-byte channel record.
            for (int i = 0; i < ChannelData.Length; i++)
            {
                ChannelData[i] = new Channel();
            }
            for (int i = 0; i < zoneName.Length; i++)
            {
                // Each of the 16 zones starts with an empty name rather than null.
                zoneName[i] = "";
            }
        }

        //从文件读取/Read from a .dat file; a file that is not one throws
        public static ClassTheRadioData CreatObjFromFile(Stream fS)
        {
            // XmlSerializer first runs the constructors and initialisers, then sets what the file
            // holds. Elements missing from the file therefore keep these defaults.
            XmlSerializer serializer = new XmlSerializer(typeof(ClassTheRadioData));
            return (ClassTheRadioData)serializer.Deserialize(fS);
        }

        //保存到文件/Save to a .dat file
        public void SaveToFile(Stream fS)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ClassTheRadioData));
            // Serialize leaves the stream open after writing, so the caller must close it.
            serializer.Serialize(fS, this);
        }
    }

    //信道/Channel
    public class Channel
    {
        //频率 "146.52500", null为空信道/null is an empty slot
        public string RxFreq { get; set; }
        /// <summary>
        /// Uses the same five-decimal text as RxFreq. The channel editor copies the RX value here
        /// when a frequency is first typed into an empty slot.
        /// </summary>
        public string TxFreq { get; set; }
        //亚音 "OFF", "88.5", "D023N"
        public string StrRxCtsDcs { get; set; } = "OFF";
        public string StrTxCtsDcs { get; set; } = "OFF";
        /// <summary>
        /// Each int option holds the index of its entry in the matching channel grid column. For
        /// example, TxPower 0, 1 and 2 show as High, Low and Mid.
        /// </summary>
        public int TxPower { get; set; }
        public int Bandwide { get; set; }
        public int Scram { get; set; }
        public int Fhss { get; set; }
        public int BusyLock { get; set; }
        public int ScanAdd { get; set; }
        public int Learning { get; set; }
        /// <summary>
        /// The group list shown starts at "1", so stored 0 shows as group 1 and 14 as group 15.
        /// </summary>
        public int SignalGroup { get; set; }
        public int Pttid { get; set; }
        //跳频码 "" 或6个十六进制数/"" or 6 hex digits
        public string FhssCode { get; set; } = "";
        //名称, 最多12个GB2312字节/at most 12 GB2312 bytes
        public string Name { get; set; } = "";
    }

    //频率模式/VFO
    public class VFO
    {
        /// <summary>
        /// These defaults apply to a new VFO and to any VFO element absent from a loaded file.
        /// </summary>
        public string Frequency { get; set; } = "440.62500";
        public string StrRxCts { get; set; } = "OFF";
        public string StrTxCts { get; set; } = "OFF";
        public int OffsetDir { get; set; }
        public int SignalGroup { get; set; }
        public int TxPower { get; set; }
        public int Scram { get; set; }
        public int BandWide { get; set; }
        public int Fhss { get; set; }
        public int Step { get; set; }
        //频差/Offset "NN.NNNN"
        public string OffsetFreq { get; set; } = "00.0000";
    }

    //功能设置/Function settings: CbB_ is a combo box index, CB_ a check box
    public class FunCfgData
    {
        /// <summary>
        /// Each CbB_ int is a list index and each CB_ bool a check state, so 0 and false give the
        /// first entry and unchecked.
        /// </summary>
        public int CbB_SQL { get; set; }
        public int CbB_SaveMode { get; set; }
        public int CbB_VOX { get; set; }
        public int CbB_AutoBackLight { get; set; }
        public bool CB_TDR { get; set; }
        public int CbB_TOT { get; set; }
        public bool CB_SoundOfBi { get; set; }
        public int CbB_VoicSwitch { get; set; }
        public int CbB_Language { get; set; }
        public int CbB_DTMF { get; set; }
        public int CbB_Scan { get; set; }
        public int CbB_PTTID { get; set; }
        public int CbB_SendIDDelay { get; set; }
        public int CbB_CH_A_DisplayMode { get; set; }
        public int CbB_CH_B_DisplayMode { get; set; }
        public bool CB_StopSendOnBusy { get; set; }
        public int CbB_AutoKeyLock { get; set; }
        public int CbB_AlarmMode { get; set; }
        public bool CB_AlarmSound { get; set; }
        public int CbB_TDRTx { get; set; }
        public int CbB_TailNoiseClear { get; set; }
        public int CbB_PassRepetNoiseClear { get; set; }
        public int CbB_PassRepetNoiseDetect { get; set; }
        public int CbB_SoundOfTxEnd { get; set; }
        public bool CB_FMRadioEnable { get; set; }
        public int CbB_WorkModeA { get; set; }
        public int CbB_WorkModeB { get; set; }
        public bool CB_LockKeyBoard { get; set; }
        public int CbB_PowerOnMsg { get; set; }
        public int CbB_1750 { get; set; }
        public int CbB_VoxDelay { get; set; }
        public int CbB_TimerMenuQuit { get; set; }
        public int CbB_WeatherNum { get; set; }
        public int CbB_SaveCTSDCSType { get; set; }
        public int CbB_KeySide { get; set; }
        public int CbB_KeySideL { get; set; }
        public int CbB_KeySide2 { get; set; }
        public int CbB_SwRxModulation { get; set; }
        public bool NrSwitch { get; set; }
        public int CbB_MicGain { get; set; }
        /// <summary>
        /// Each VFO gets its own object, so changing VfoA never changes VfoB.
        /// </summary>
        public VFO VfoA { get; set; } = new VFO();
        public VFO VfoB { get; set; } = new VFO();
    }

    //DTMF设置/DTMF settings
    public class DtmfData
    {
        /// <summary>
        /// Empty by default, like each of the 18 group codes.
        /// </summary>
        public string AniCode { get; set; } = "";
        public int Pttid { get; set; }
        public int LastTimeSend { get; set; }
        public int LastTimeStop { get; set; }
        //18组DTMF码/18 group codes
        public string[] DtmfGroup { get; set; } = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
    }

    //联系人列表/Contact list
    public class AniData
    {
        /// <summary>
        /// Starts empty; nothing here limits how many contacts are added.
        /// </summary>
        public List<Contact> Contacts { get; set; } = new List<Contact>();
    }

    //联系人/Contact: ID up to 3 DTMF characters, name up to 12 GB2312 bytes
    public class Contact
    {
        public string ID { get; set; } = "";
        public string Name { get; set; } = "";
    }
}
