/*
 * Builds a multi-sheet .xlsx workbook through NPOI in steps. Each instance owns one workbook, each
 * WriteData or WriteDataTableToExcel call adds one sheet to it, and SaveExcel writes all sheets to
 * disk at the end. The list-to-table conversion and the sheet layout match the static exporter:
 * text cells, header in row 0, data from row 1.
 */
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Velraren.OnsiteClient.AppInfrastructure.Utilities
{
    /// <summary>
    /// 导出帮助类(优化版)
    /// </summary>
    public class ExportHelperEx
    {
        public ExportHelperEx()
        {
            workbook = new NPOI.XSSF.UserModel.XSSFWorkbook();
        }

        /// <summary>
        /// Shared by every write call on this instance, so sheets accumulate here until SaveExcel.
        /// </summary>
        NPOI.XSSF.UserModel.XSSFWorkbook workbook = null;

        public void WriteData<T>(string sheetName, List<T> data, Dictionary<string, string> kvTitleAndField)
        {
            // Null data or a null or empty title map adds no sheet.
            if (data != null && kvTitleAndField != null && kvTitleAndField.Any())
            {
                var dt = new DataTable();
                // The table name becomes the sheet name, and an empty one falls back to 'sheet1'.
                dt.TableName = sheetName;
                foreach (var kv in kvTitleAndField)
                {
                    DataColumn dc = new DataColumn(kv.Key);
                    dt.Columns.Add(dc);
                }
                foreach (var item in data)
                {
                    DataRow dr = dt.NewRow();
                    foreach (var kv in kvTitleAndField)
                    {
                        // Unknown property names give blank cells instead of errors.
                        PropertyInfo propInfo = typeof(T).GetProperty(kv.Value);
                        Object objValue = null;
                        if (propInfo != null)
                        {
                            objValue = propInfo.GetValue(item, null);
                        }
                        dr[kv.Key] = objValue == null ? "" : objValue.ToString();
                    }
                    dt.Rows.Add(dr);
                }
                WriteDataTableToExcel(dt);
            }
        }
        public void WriteDataTableToExcel(DataTable dtSource)
        {
            string sheetName = string.IsNullOrEmpty(dtSource.TableName) ? "sheet1" : dtSource.TableName;
            // Sheet names must differ across calls on one instance, because NPOI rejects a
            // repeated name. Two unnamed tables would both try 'sheet1'.
            var sheet = workbook.CreateSheet(sheetName);
            //创建表头
            var headerRow = sheet.CreateRow(0);
            for (int j = 0; j < dtSource.Columns.Count; j++)
            {
                headerRow.CreateCell(j).SetCellValue(dtSource.Columns[j].ColumnName);
            }
            //填充数据
            for (int rowIndex = 0; rowIndex < dtSource.Rows.Count; rowIndex++)
            {
                var dataRow = sheet.CreateRow(rowIndex + 1);
                for (int columnIndex = 0; columnIndex < dtSource.Columns.Count; columnIndex++)
                {
                    string cellvalue = dtSource.Rows[rowIndex][columnIndex] is DBNull
                                         ? ""
                                         : dtSource.Rows[rowIndex][columnIndex].ToString();
                    dataRow.CreateCell(columnIndex).SetCellValue(cellvalue);
                }
            }
        }
        public void SaveExcel(string fileName)
        {
            // Replaces any existing file. Only sheets added before this call are saved.
            if (File.Exists(fileName)) //如果已经创建过 则删除
            {
                File.Delete(fileName);
            }
            using (var stream = new FileStream(fileName, FileMode.Create))
            {
                workbook.Write(stream);
                stream.Close();
            }
        }
    }
}
