/*
 * Event constants: the MergeBventId value, the QR code logo file name and its default image
 * extension, and default badge front and back layouts as JSON with no fields and no local
 * background.
 */
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.Constants
{
    public static class EventConstant
    {
        public static readonly string MergeBventId = "merge";

        public static readonly string WaitingUploadEventImageBaseDirectoryName = "";
        public static readonly string EventQrCodeLogoName = "QrCodeLogo.img";
        public static readonly string DefaultQrCodeImageExtension = ".jpg";



        /// <summary>
        /// The front paper is 75 by 110 and the back is 54 by 86.
        /// </summary>
        public static readonly string ChestCardDefaultFrontStyle =
            "{\"Fields\":[],\"Paper\":{\"Type\":0,\"Width\":75,\"Height\":110,\"LocalBG\":null}}";

        public static readonly string ChestCardDefaultBackStyle =
            "{\"Fields\":[],\"Paper\":{\"Type\":0,\"Width\":54,\"Height\":86,\"LocalBG\":null}}";


    }
}
