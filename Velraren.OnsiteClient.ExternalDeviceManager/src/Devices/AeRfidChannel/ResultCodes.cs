namespace Velraren.OnsiteClient.ExternalDeviceManager.Devices.AeRfidChannel
{
    public static class ResultCodes
    {
        /// <summary>
        /// 成功
        /// </summary>
        public const int Successed = 0;

        /// <summary>
        /// 未知错误
        /// </summary>
        public const int UnkownError = -1;

        /// <summary>
        /// 通信错误
        /// </summary>
        public const int CommunicationFailedError = -2;

        /// <summary>
        /// 输入参数错误
        /// </summary>
        public const int InputArgsError = -3;

        /// <summary>
        /// 输入参数超出范围
        /// </summary>
        public const int InputArgsOutOfRangeError = -4;

        /// <summary>
        /// 操作超时
        /// </summary>
        public const int TimeoutError = -5;

        /// <summary>
        /// 申请内存错误
        /// </summary>
        public const int AllocateMemoryFailedError = -6;

        /// <summary>
        /// 功能不可用
        /// </summary>
        public const int FunctionNotEnabledError = -7;

        /// <summary>
        /// 返回参数长度不正确
        /// </summary>
        public const int ResultDataLengthError = -12;

        /// <summary>
        /// 读写器返回错误
        /// </summary>
        public const int ReaderResultErrorDataPackageError = -17;

        /// <summary>
        /// 读写器设置盘存间隔时间太短
        /// </summary>
        public const int ReaderInventoryIntervalTooShortError = -21;

        /// <summary>
        /// 标标签数据操作命令不支持
        /// </summary>
        public const int TagOperationCmdNotSupportError = -22;

        /// <summary>
        /// 配置不可查询或不可设置
        /// </summary>
        public const int GetOrSetConfigNotSupportError = -23;

        /// <summary>
        /// TcpSocket错误
        /// </summary>
        public const int TcpSocketError = -25;

        /// <summary>
        /// 保存查询结果的缓冲区太小
        /// </summary>
        public const int BufferSizeTooSmallError = -26;

        /// <summary>
        /// 读写器通信错误
        /// </summary>
        public const int ReaderResultDataError = -27;


    }
}
