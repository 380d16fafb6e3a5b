/*
 * Turns a device monitor's live attendance records into this library's Record objects. The
 * constructor builds the device connection from a Monitor. StartListen opens it and hooks the
 * record handler, which converts each record and raises ReceiveDataHandler. StopListen closes the
 * connection and drops it.
 */
using System;

namespace DorroFen
{
    /// <summary>
    /// ZDC2911设备的通用接线类
    /// </summary>
    public class ZDC2911Listener
    {
        /// <summary>
        /// 实际连接对象
        /// </summary>
        private Riss.Devices.Zd2911Monitor listener;

        /// <summary>
        /// 接收数据事件
        /// </summary>
        public event ReceiveGLogData ReceiveDataHandler;

        /// <summary>
        /// 返回连接是否占用状态
        /// </summary>
        public bool IsBusy
        {
            // Reports not busy once StopListen has cleared the connection.
            get { return listener == null ? false : listener.IsBusy; }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="m">连接实体，包含连接类型，连接对象信息等</param>
        public ZDC2911Listener(Monitor m)
        {
            Riss.Devices.Monitor mon = new Riss.Devices.Monitor();
            ZDC2911Utils.ConvertMonitor(mon, m);
            listener = Riss.Devices.Zd2911Monitor.CreateZd2911Monitor(mon);
        }

        /// <summary>
        /// 打开实时接线，转发实时数据
        /// </summary>
        /// <returns>打开结果</returns>
        public bool StartListen()
        {
            // The handler is attached only after a successful open, so a failed open leaves no
            // subscription behind.
            bool r = listener.OpenListen();
            if (r)
            {
                listener.ReceiveHandler += new Riss.Devices.ReceiveHandler(listener_ReceiveHandler);
            }
            return r;
        }

        /// <summary>
        /// 停止接线实时数据
        /// </summary>
        public void StopListen()
        {
            listener.CloseListen();
            listener = null;
        }

        /// <summary>
        /// 实时数据处理方法
        /// </summary>
        /// <param name="sender">底层发出端</param>
        /// <param name="e">通用实体</param>
        private void listener_ReceiveHandler(object sender, Riss.Devices.ReceiveEventArg e)
        {
            Riss.Devices.Record r = e.record;
            Record nr = new Record();
            nr.DIN = r.DIN;
            nr.DN = r.DN;
            nr.VerifyMode = r.Verify;
            nr.Action = r.Action;
            nr.Clock = r.Clock;
            nr.JobCode = r.JobCode;
            nr.Antipassback = Convert.ToBoolean(r.Antipassback);
            // Only the first six bytes of the device serial are kept, stored in ExtInfo as
            // dash-separated upper-case hex.
            if (e.sn != null)
            {
                byte[] sn = new byte[6];
                Array.Copy(e.sn, 0, sn, 0, 6);
                nr.ExtInfo = ConvertByteToHex(sn);
            }
            // The converted record goes out with the original low-level sender, and is dropped
            // when nobody subscribes.
            if (ReceiveDataHandler != null)
                ReceiveDataHandler(sender, nr);
        }

        /// <summary>
        /// 将字节数组转化为16进制字符
        /// </summary>
        /// <param name="bytes">字节数组</param>
        /// <returns>16进制字符</returns>
        public static string ConvertByteToHex(byte[] bytes)
        {
            // Each byte becomes "-" plus two hex digits; the leading dash is then removed and the
            // text upper-cased, so {0x0A, 0xFF} gives "-0a-ff" and then "0A-FF".
            string strRet = string.Empty;
            for (int i = 0; i < bytes.Length; i++)
            {
                strRet += "-" + Convert.ToString(bytes[i], 16).PadLeft(2, '0');
            }
            return strRet.Remove(0, 1).ToUpper();
        }
    }
}
