/*
 * Reads one identity card per call through a native reader library and turns it into an
 * IdCardInfo. A read opens the port, checks for a card, deletes leftover photo files from the
 * application folder, reads the text fields and looks for a fresh photo. It then closes the port
 * again. Any failed step ends the read with null. Connection results set the reader's State to
 * Normal or Offline, and the port number comes from the iPort app setting, falling back to 1001.
 */
using System;
using System.Configuration;
using System.IO;
using System.Text;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.ExternalDeviceManager.Core;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Devices
{
    public  class IdCardReader : AbstrctExternalReader
    {
        #region DllImport

        /// <summary>
        /// Native entry points of the card reader library. The code below treats a return of 1 as
        /// success from InitComm, Authenticate and ReadBaseInfos, and ignores the result of
        /// CloseComm.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("sdtapi.dll")]
        static extern int InitComm(int port);
        [System.Runtime.InteropServices.DllImport("sdtapi.dll")]
        static extern int CloseComm();
        [System.Runtime.InteropServices.DllImport("sdtapi.dll")]
        static extern int Authenticate();
        [System.Runtime.InteropServices.DllImport("sdtapi.dll")]
        static extern int Routon_IC_FindCard();

        [System.Runtime.InteropServices.DllImport("sdtapi.dll")]
        static extern int Routon_IC_HL_ReadCardSN(
            System.Text.StringBuilder SN);

        [System.Runtime.InteropServices.DllImport("sdtapi.dll")]
        static extern int ReadBaseInfos
        ( System.Text.StringBuilder Name, 
          System.Text.StringBuilder Gender,
          System.Text.StringBuilder Folk,
          System.Text.StringBuilder BirthDay,
          System.Text.StringBuilder Code,
          System.Text.StringBuilder Address,
          System.Text.StringBuilder Agency,
          System.Text.StringBuilder ExpireStart,
          System.Text.StringBuilder ExpireEnd
        );
        #endregion

        const int DefaultIdCardPort = 1001;
        const int IdCardReaderConnectOkReturnCode = 1;
        /// <summary>
        /// Cached port number; it stays zero or below until IdCardPort resolves it.
        /// </summary>
        int _idCardPort;

        /// <summary>
        /// Resolves the port lazily and caches it. An iPort value of 3 gives 3. A missing,
        /// non-numeric, zero or negative value leaves the field at or below zero, so 1001 is used
        /// instead. Once the field is positive the setting is not read again.
        /// </summary>
        int IdCardPort
        {
            get {
                if (_idCardPort <= 0)
                {
                    int.TryParse(ConfigurationManager.AppSettings["iPort"],out _idCardPort);
                    if (_idCardPort <= 0)
                    {
                        _idCardPort = DefaultIdCardPort;
                    }
                }
                return _idCardPort;
            }
        }

        /// <summary>
        /// The interval is only handed to the base class; 500 ms applies when none is given.
        /// </summary>
        public IdCardReader(long monitorIntervalMilliseconds = 500) : base(monitorIntervalMilliseconds)
        {
        }

        #region private methods
        /// <summary>
        /// 读取身份证
        /// </summary>
        /// <returns></returns>
        private AppInfrastructure.ExternalDevice.IdCardInfo Inventory()
        {
            // The port is closed in the finally block only when the connection succeeded; a failed
            // connect returns null without a close call. Failure messages from the helpers are
            // discarded here.
            if (TryConnectCardReader(out var _))
            {
                try
                {
                    if (FindIdCard())
                    {
                        // Stale photo files are removed before reading, so a photo found
                        // afterwards belongs to this card. A file that cannot be deleted aborts
                        // the read with null.
                        if (TryClearOldCardFiles(out var _))
                        {
                            return TryReadCardInfoFromReader(out var _);
                        }
                    }
                }
                finally
                {
                    DisconnectCardReader();
                }
            }
            return null;
        }

        /// <summary>
        /// Opens the port and reports the outcome through State. A return of 1 marks the reader
        /// Normal. Any other return, or an exception, marks it Offline and puts the return code or
        /// exception text into failedMessage.
        /// </summary>
        public bool TryConnectCardReader(out string failedMessage)
        {
            try
            {
                failedMessage = "";
                var ret = InitComm(IdCardPort);
                if (ret == IdCardReaderConnectOkReturnCode)
                {
                    State = ExternalDeviceState.Normal;
                    return true;
                }
                failedMessage = "返回值为" + ret;
                State = ExternalDeviceState.Offline;
                return false;
            }
            catch (Exception ex)
            {
                failedMessage = "连接失败，错误：" + ex.Message;
                State = ExternalDeviceState.Offline;
                return false;
            }
        }
       
        /// <summary>
        /// Errors from the close call are swallowed so it can run from finally and Dispose without
        /// throwing.
        /// </summary>
        private void DisconnectCardReader()
        {
            try
            {
                CloseComm();
            }
            catch { }
        }

        /// <summary>
        /// Returns true only when Authenticate returns 1; an exception from the native call counts
        /// as no card.
        /// </summary>
        public bool FindIdCard()
        {
            try
            {
                return Authenticate() == 1;
             }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Deletes each listed file from the application base directory if it exists. Missing files
        /// are not an error. The first deletion that throws stops the loop and returns false with
        /// that exception's message.
        /// </summary>
        private bool TryClearOldCardFiles(out string failedMessage)
        {
            var oldCardFiles = new string[] { "2.jpg", "1.jpg", "photo.bmp", "photo.wlt" };
            var baseDir = AppDomain.CurrentDomain.BaseDirectory; ;
            failedMessage = "";
            foreach (var item in oldCardFiles)
            {
                var filePath = Path.Combine(baseDir, item);
                try
                {
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                }
                catch (Exception ex)
                {
                    failedMessage = ex.Message;
                    return false;
                }
            }
            return true;
        }

        private AppInfrastructure.ExternalDevice.IdCardInfo TryReadCardInfoFromReader(
            out string failedMessage)
        {
            // Output buffers for the native call. Each capacity limits how many characters the
            // library may write into that field, for example 19 for Code and 71 for Address.
            System.Text.StringBuilder Name = new System.Text.StringBuilder(31);
            System.Text.StringBuilder Gender = new System.Text.StringBuilder(3);
            System.Text.StringBuilder Folk = new System.Text.StringBuilder(10);
            System.Text.StringBuilder BirthDay = new System.Text.StringBuilder(9);
            System.Text.StringBuilder Code = new System.Text.StringBuilder(19);
            System.Text.StringBuilder Address = new System.Text.StringBuilder(71);
            System.Text.StringBuilder Agency = new System.Text.StringBuilder(31);
            System.Text.StringBuilder ExpireStart = new System.Text.StringBuilder(9);
            System.Text.StringBuilder ExpireEnd = new System.Text.StringBuilder(9);

            failedMessage = "";
            try
            {
                // The card info is built only when the read returns 1; any other return falls
                // through to null.
                if (ReadBaseInfos(Name, Gender, Folk, BirthDay, Code, Address, Agency, ExpireStart, ExpireEnd) == IdCardReaderConnectOkReturnCode)
                {
                    string fileName = string.Empty;
                    try
                    {
                        var currentPath = AppDomain.CurrentDomain.BaseDirectory;
                        // Takes the first of these files that exists, in this order, as the card
                        // photo; photo.wlt is cleared beforehand but never chosen here. LocalPic
                        // stays empty when none exists, and errors in this search are swallowed so
                        // the text fields are still returned.
                        var readFileNames = new string[] { "2.jpg", "1.jpg", "photo.bmp" };
                        foreach (var item in readFileNames)
                        {
                            var filePath = System.IO.Path.Combine(currentPath, item);

                            try
                            {
                                if (File.Exists(filePath))
                                {
                                    fileName = Path.Combine(currentPath, item);
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    return new AppInfrastructure.ExternalDevice.IdCardInfo
                    {
                        Name = Name.ToString(),
                        Gender = Gender.ToString(),
                        Folk = Folk.ToString(),
                        BirthDay = BirthDay.ToString(),
                        Code = Code.ToString(),
                        Address = Address.ToString(),
                        Agency = Agency.ToString(),
                        ExpireStart = ExpireStart.ToString(),
                        ExpireEnd = ExpireEnd.ToString(),
                        LocalPic = fileName
                    };
                }
            }
            catch (Exception ex)
            {
                // An exception from the native read yields null, with its message in
                // failedMessage.
                failedMessage = ex.Message;
                return null;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Each call performs one full read cycle, so null stands for no card, a failed connection
        /// or a failed read.
        /// </summary>
        protected override object Recived()
        {
            return Inventory();
        }

        /// <summary>
        /// Closes the port after the base disposal; any error from the close is swallowed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            DisconnectCardReader();
        }

        public override string DeviceName => "身份证读卡器";

        public override DeviceType DeviceType => DeviceType.IdCardReader;
    }
}
