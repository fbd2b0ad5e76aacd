using System;
using System.IO.Ports;

namespace MIVOTIX.DFRT
{
    public static class SerialPortHelper
    {
        /// <summary>
        /// 保存的端口存在就用它, 否则用第一个端口, 没有端口返回null/The saved port where it is
        /// listed, else the first listed port, else null (no cable).
        /// </summary>
        public static string GetCurPortName(string saved)
        {
            string[] ports = SerialPort.GetPortNames();
            if (Array.IndexOf(ports, saved) >= 0)
            {
                return saved;
            }
            return ports.Length > 0 ? ports[0] : null;
        }
    }
}
