/*
 * Carries one reader result to DataRecived handlers, together with a text form that is computed
 * once in the constructor.
 */
using System;
using System.Text;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Core
{
    public class RecivedExternalDataEventArgs : EventArgs
    {
        public RecivedExternalDataEventArgs(object recivedData)
        {
            this.RecivedData = recivedData;
            this.RecivedDataString = GetRecivedDataString();
        }


        public object RecivedData { get; private set; }

        public string RecivedDataString { get; private set; }


        /// <summary>
        /// Bytes are decoded with Encoding.Default, the system ANSI code page on .NET Framework.
        /// For a string array only the first entry is used, so {"A1","B2"} gives "A1" and an empty
        /// array gives an empty string. Any other type uses ToString.
        /// </summary>
        private string GetRecivedDataString()
        {
            if (RecivedData == null)
            {
                return "";
            }
            if (RecivedData is byte[])
            {
                var data = RecivedData as byte[];
                return Encoding.Default.GetString(data);
            }
            if (RecivedData is string[] strs)
            {
                if (strs.Length > 0)
                {
                    return strs[0];
                }
            }
            else
            {
                return RecivedData.ToString();
            }

            return "";
        }
    }
}
