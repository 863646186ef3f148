/*
 * Turns a typed list, a DataTable or a WinForms grid into a one-sheet .xlsx file through NPOI. The
 * list path reflects each item into a DataTable and passes it to the table exporter, while the
 * grid exporter builds its sheet directly. Both end in SaveExcel, which replaces any existing
 * file. Cells are always text, with headers in row 0 and data from row 1, and
 * GetFileNameByPageIndex derives distinct names when one export is split into pages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.AppInfrastructure.Utilities
{
  public class ExportHelper
  {
    public static void ExportDataListToExcel<T>(List<T> data, Dictionary<string, string> kvTitleAndField, String fileName)
    {
      // A null list or a null or empty title map writes no file, but an empty list still yields a
      // header-only sheet.
      if (data != null && kvTitleAndField != null && kvTitleAndField.Any())
      {
        var dt = new DataTable();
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
            // The property is looked up by exact name on T for each cell, and a name with no
            // public property leaves that cell blank instead of failing.
            PropertyInfo propInfo = typeof (T).GetProperty(kv.Value);
            Object objValue = null;
            if (propInfo != null)
            {
              objValue = propInfo.GetValue(item, null);
            }
            // ToString() text follows the current culture for numbers and dates.
            dr[kv.Key] = objValue == null ? "" : objValue.ToString();
          }
          dt.Rows.Add(dr);
        }
        ExportDataTableToExcel(dt, fileName);
      }
    }

    public static void ExportDataTableToExcel(DataTable dtSource, string fileName)
    {
      var workbook = new NPOI.XSSF.UserModel.XSSFWorkbook();
      // Tables built by ExportDataListToExcel have no TableName, so they land on 'sheet1'.
      string sheetName = string.IsNullOrEmpty(dtSource.TableName) ? "sheet1" : dtSource.TableName;
      var sheet = workbook.CreateSheet(sheetName);
      //设置表头
      var headerRow = sheet.CreateRow(0);
      for (int j = 0; j < dtSource.Columns.Count; j++)
      {
        headerRow.CreateCell(j).SetCellValue(dtSource.Columns[j].ColumnName);
      }
      //创建新内容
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
      // Write to FileStream
      SaveExcel(workbook, fileName);
    }

    public static void ExportDataGridViewToExcel(DataGridView dgv, string fileName)
    {
      var workbook = new NPOI.XSSF.UserModel.XSSFWorkbook();
      var sheet = workbook.CreateSheet();
      var headerRow = sheet.CreateRow(0);
      // Sheet columns count only exported grid columns and skip hidden or header-less ones, so
      // grid columns A (visible), B (hidden) and C (visible) become sheet columns 0 and 1.
      // Starting at -1 and incrementing before use makes the first one 0.
      int columnIndex = -1;
      for (int colIndex = 0; colIndex < dgv.Columns.Count; colIndex++)
      {
        if (dgv.Columns[colIndex].Visible && !string.IsNullOrEmpty(dgv.Columns[colIndex].HeaderText))
        {
          columnIndex += 1;
          headerRow.CreateCell(columnIndex).SetCellValue(dgv.Columns[colIndex].HeaderText);
        }
      }
      for (int rowIndex = 0; rowIndex < dgv.Rows.Count; rowIndex++)
      {
        // The grid's uncommitted new-row placeholder is skipped, and other rows keep their grid
        // index plus one as the sheet row.
        if (dgv.Rows[rowIndex].IsNewRow) continue;
        var dataRow = sheet.CreateRow(rowIndex + 1);
        columnIndex = -1;
        for (int colIndex = 0; colIndex < dgv.Columns.Count; colIndex++)
        {
          if (dgv.Columns[colIndex].Visible && !string.IsNullOrEmpty(dgv.Columns[colIndex].HeaderText))
          {
            columnIndex += 1;
            // The cell's raw Value is exported, not its formatted display text.
            Object objValue = dgv.Rows[rowIndex].Cells[colIndex].Value;
            dataRow.CreateCell(columnIndex).SetCellValue(objValue == null ? "" : objValue.ToString());
          }
        }
      }
      // Write to FileStream
      SaveExcel(workbook, fileName);
    }
    
    private static void SaveExcel(NPOI.SS.UserModel.IWorkbook workbook, string fileName)
    {
      // If the file is locked, Delete throws and nothing is written.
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
    /// <summary>
    /// 根据分页设置 导出时文件存在 增加文件名称后缀
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="pageIndex"></param>
    /// <returns></returns>
    public static string GetFileNameByPageIndex(string fileName, int pageIndex)
    {
      // Blank names and page indexes of 0 or less come back unchanged. Every '.xls' occurrence
      // gets the suffix, including the one inside '.xlsx', so page 2 turns report.xlsx into
      // report(2).xlsx.
      if (!string.IsNullOrWhiteSpace(fileName) && pageIndex > 0)
      {
        fileName = fileName.Replace(".xls", string.Format("({0}).xls", pageIndex));
        //同一秒内导出 可能会存在问题 所以递进时使用绝对时间
        if (File.Exists(fileName))
        {
          // If that name already exists, the current tick count T is added, giving
          // report(2)_T.xlsx.
          fileName = fileName.Replace(".xls", string.Format("_{0}.xls", DateTime.Now.Ticks));
        }
      }
      return fileName;
    }
  }
}
