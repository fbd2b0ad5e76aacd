using System.IO.Ports;

namespace MIVOTIX
{
    /// <summary>
    /// 写频线的串口/The cable's serial port, with a single-byte write.
    /// </summary>
    public class MySerialPort : SerialPort
    {
        public MySerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
            : base(portName, baudRate, parity, dataBits, stopBits)
        {
        }

        public void WriteByte(byte data)
        {
            Write(new byte[] { data }, 0, 1);
        }
    }
}
