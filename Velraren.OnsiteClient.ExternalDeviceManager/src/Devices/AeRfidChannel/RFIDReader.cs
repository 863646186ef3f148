using System;
using System.Windows.Forms;
using System.Net.Sockets;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Devices.AeRfidChannel
{
    #region 读卡器类型定义
    /// <summary>
    /// 通用事件回调函数
    /// </summary>
    public delegate void RFIDLIB_EVENT_CALLBACK(UIntPtr wparam, UIntPtr lparam);
    /// <summary>
    /// 通用事件回调函数
    /// </summary>
    public delegate void RFID_EVENT_CALLBACK_NEW(UIntPtr inParam, UIntPtr wparam, UIntPtr lparam);
    #endregion
}
