namespace MIVOTIX
{
    //亚音类型/Sub-audio type
    public enum SUBAUDIO_TYPE
    {
        CTCSS,
        CDCSS
    }

    //读写状态机/States of the transfer
    public enum STATE
    {
        HandShakeStep1,
        HandShakeStep2,
        HandShakeStep3,
        HandShakeStep4,
        ReadStep1,
        ReadStep2,
        WriteStep1,
        WriteStep2
    }

    //读写操作类型/Read or write
    public enum OPERATION_TYPE
    {
        READ,
        WRITE
    }
}
