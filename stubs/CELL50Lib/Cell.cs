// Stand-in for CELL50Lib.Cell, the COM class of the report component that the templates are made with:
// a Windows-only control that can't be had here. It is not the component and can't read its file format.
// It opens a plain XML description of a workbook instead, and answers the calls that hrpToHtml makes
// from what the opened file holds:
//
// <workbook password="">
//   <var name="global_jian_data_v2">{...}</var>
//   <sheet label="表1" cols="4" rows="3" paper="9" orient="0" margins="250 200 250 200">
//     <col index="1" width="300"/>   (widths and heights in 0.1 mm)
//     <row index="1" height="80"/>
//     <cell col="1" row="1" text="..." merge="2 1" note="1,prjname" var="prjname" font="仿宋" size="10"
//           style="2" align="36" input="0" type="0" numtype="0" back="16777204" border="2 2 2 2"
//           linespace="0" image="-1" items="是&#10;否&#10;"/>
//   </sheet>
// </workbook>
//
// cols and rows count the cells; GetCols/GetRows count the header column/row 0 too, so cells are 1..n-1.
// margins are PrintGetMargin(0..3), border is GetCellBorder sides 0..3 (left, top, right, bottom).
// merge="2 1" spans two columns and one row from the cell, and every cell of the block answers from it.
// items is the drop-list, radio or checkbox string of the cell.
// OpenFile answers 1 when the file opens, -1 when it can't be read and -2 for a wrong password.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace CELL50Lib
{
    public class Cell
    {
        const int DefaultColWidth = 200;
        const int DefaultRowHeight = 80;

        XElement book;
        int curSheet;
        List<int> colors = new List<int>();
        List<string> fonts = new List<string>();

        // The component's licence registration: the stand-in holds no key and always refuses.
        public int Login(string corpName, string corpNo, string installKey)
        {
            return 0;
        }

        public void LocalizeControl(int languageId)
        {
        }

        public int OpenFile(string path, string pwd)
        {
            closefile();
            try
            {
                book = XElement.Load(path);
            }
            catch (Exception)
            {
                return -1;
            }
            if (((string)book.Attribute("password") ?? "") != pwd)
            {
                book = null;
                return -2;
            }
            return 1;
        }

        public void closefile()
        {
            book = null;
            curSheet = 0;
            colors.Clear();
            fonts.Clear();
        }

        public bool GetStringVar(string name, ref string value)
        {
            XElement var = book.Elements("var").FirstOrDefault(v => (string)v.Attribute("name") == name);
            if (var == null)
            {
                return false;
            }
            value = var.Value;
            return true;
        }

        public int GetTotalSheets()
        {
            return book.Elements("sheet").Count();
        }

        public string GetSheetLabel(int sheet)
        {
            return (string)Sheet(sheet).Attribute("label") ?? "";
        }

        public int GetCols(int sheet)
        {
            return Number(Sheet(sheet), "cols", "0") + 1;
        }

        public int GetRows(int sheet)
        {
            return Number(Sheet(sheet), "rows", "0") + 1;
        }

        public void SetCurSheet(int sheet)
        {
            curSheet = sheet;
        }

        public int PrintGetPaper()
        {
            return Number(Sheet(curSheet), "paper", "9");
        }

        public int PrintGetOrient()
        {
            return Number(Sheet(curSheet), "orient", "0");
        }

        public int PrintGetMargin(int index)
        {
            return Numbers(Sheet(curSheet), "margins", "0 0 0 0")[index];
        }

        public int GetColWidth(int type, int col, int sheet)
        {
            return Size(sheet, "col", "width", col, DefaultColWidth, type);
        }

        public int GetRowHeight(int type, int row, int sheet)
        {
            return Size(sheet, "row", "height", row, DefaultRowHeight, type);
        }

        public int GetMergeRange(int col, int row, ref int left, ref int top, ref int right, ref int bottom)
        {
            left = right = col;
            top = bottom = row;
            XElement cell = FindCell(col, row, curSheet);
            if (cell == null || cell.Attribute("merge") == null)
            {
                return 0;
            }
            int[] span = Numbers(cell, "merge", "1 1");
            left = Number(cell, "col", "0");
            top = Number(cell, "row", "0");
            right = left + span[0] - 1;
            bottom = top + span[1] - 1;
            return 1;
        }

        public string FindCellVar(int col, int row, int sheet)
        {
            return Text(col, row, sheet, "var", "");
        }

        public string GetCellNote(int col, int row, int sheet)
        {
            return Text(col, row, sheet, "note", "");
        }

        public string GetCellString(int col, int row, int sheet)
        {
            return Text(col, row, sheet, "text", "");
        }

        public int GetCellBackColor(int col, int row, int sheet)
        {
            return TableIndex(colors, int.Parse(Text(col, row, sheet, "back", "16777215")));
        }

        public int GetColor(int index)
        {
            return colors[index];
        }

        public int GetCellFont(int col, int row, int sheet)
        {
            return TableIndex(fonts, Text(col, row, sheet, "font", "宋体"));
        }

        public string GetFontName(int index)
        {
            return fonts[index];
        }

        public double GetCellFontSize(int col, int row, int sheet)
        {
            return double.Parse(Text(col, row, sheet, "size", "10"), CultureInfo.InvariantCulture);
        }

        public int GetCellFontStyle(int col, int row, int sheet)
        {
            return int.Parse(Text(col, row, sheet, "style", "0"));
        }

        public int GetCellTextLineSpace(int col, int row, int sheet)
        {
            return int.Parse(Text(col, row, sheet, "linespace", "0"));
        }

        public int GetCellAlign(int col, int row, int sheet)
        {
            return int.Parse(Text(col, row, sheet, "align", "0"));
        }

        public int GetCellInput(int col, int row, int sheet)
        {
            return int.Parse(Text(col, row, sheet, "input", "0"));
        }

        public int GetCellBorder(int col, int row, int sheet, int side)
        {
            return Numbers(Text(col, row, sheet, "border", "0 0 0 0"))[side];
        }

        public int GetCellType(int col, int row, int sheet)
        {
            return int.Parse(Text(col, row, sheet, "type", "0"));
        }

        public int GetCellNumType(int col, int row, int sheet)
        {
            return int.Parse(Text(col, row, sheet, "numtype", "0"));
        }

        public int GetCellImageIndex(int col, int row, int sheet)
        {
            return int.Parse(Text(col, row, sheet, "image", "-1"));
        }

        public string GetDroplistCellItemString(int col, int row, int sheet)
        {
            return Text(col, row, sheet, "items", "");
        }

        public string GetRadioCellString(int col, int row, int sheet)
        {
            return Text(col, row, sheet, "items", "");
        }

        public string GetCheckCellString(int col, int row, int sheet)
        {
            return Text(col, row, sheet, "items", "");
        }

        XElement Sheet(int sheet)
        {
            return book.Elements("sheet").ElementAt(sheet);
        }

        // The described cell whose block holds (col, row), or null for a plain cell.
        XElement FindCell(int col, int row, int sheet)
        {
            foreach (XElement cell in Sheet(sheet).Elements("cell"))
            {
                int left = Number(cell, "col", "0");
                int top = Number(cell, "row", "0");
                int[] span = Numbers(cell, "merge", "1 1");
                if (col >= left && col < left + span[0] && row >= top && row < top + span[1])
                {
                    return cell;
                }
            }
            return null;
        }

        string Text(int col, int row, int sheet, string name, string plain)
        {
            XElement cell = FindCell(col, row, sheet);
            return cell == null ? plain : (string)cell.Attribute(name) ?? plain;
        }

        // type 0: 0.1 mm as the file holds it; type 1: pixels at 96 dpi.
        int Size(int sheet, string element, string name, int index, int plain, int type)
        {
            XElement line = Sheet(sheet).Elements(element).FirstOrDefault(e => Number(e, "index", "0") == index);
            int size = line == null ? plain : Number(line, name, plain.ToString());
            return type == 1 ? (int)Math.Round(size * 96 / 254.0) : size;
        }

        static int TableIndex<T>(List<T> table, T value)
        {
            if (!table.Contains(value))
            {
                table.Add(value);
            }
            return table.IndexOf(value);
        }

        static int Number(XElement element, string name, string plain)
        {
            return Numbers(element, name, plain)[0];
        }

        static int[] Numbers(XElement element, string name, string plain)
        {
            return Numbers((string)element.Attribute(name) ?? plain);
        }

        static int[] Numbers(string text)
        {
            return Array.ConvertAll(text.Split(' '), int.Parse);
        }
    }
}
