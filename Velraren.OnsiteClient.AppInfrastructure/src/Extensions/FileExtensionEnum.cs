namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    public enum FileExtensionEnum
    {
        JPG = 255216,        //JPEG (jpg)

        Ico = 0,

        GIF = 7173,        //GIF (gif)

        BMP = 6677,                 //16色位图(bmp)

        PNG = 13780,               //PNG (png)

        RAR = 8297,               //RAR (rar)

        ZIP = 8075,                //ZIP (zip)

        TXT = 210187,                //UTF-8文档 (txt)

        PSD = 5666,                  //Photoshop (psd)

        PDF = 3780,                 //Adobe Acrobat (pdf)

        DOC = 208207,                //MS Word 二进制文件 (doc)

        XLS = 208207,                //MS Excel 二进制文件 (xls)

        DOCX = 208207,              //MS Word 文件 (docx)

        XLSX = 208207              //MS Excel 文件 (xlsx)
    }
}
