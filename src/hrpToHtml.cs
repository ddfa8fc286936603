/*
 * Converts a spreadsheet file opened through a CELL50Lib Cell control into two HTML strings: one
 * for the ordinary sheets and one for the instruction sheets. cell2html4HR opens the file, reads a
 * document-level JSON variable, and then walks every sheet row by row and column by column. It
 * emits one td per cell, and each td's attributes come from the cell's note, font, alignment,
 * borders and cell type. The remaining static methods are string helpers that it calls along the
 * way: they split and count comma-separated note fields, turn a note into formula text, map
 * alignment codes to CSS, and choose class names and field names. The ref outputs return the HTML
 * together with the paper size and orientation of the first ordinary sheet.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;


using System.Data.SQLite;

/// <summary>
/// Stateless holder of static conversion helpers; nothing is stored between calls.
/// </summary>
public class hrpToHtml
{
    /// <summary>
    /// All members are static, so an instance carries no state.
    /// </summary>
    public hrpToHtml()
    {
    }

    /// <summary>
    /// Returns a new GUID as 32 hex digits with the hyphens of the default format removed, e.g.
    /// "xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx" becomes 32 characters with no separators.
    /// </summary>
    public static string guid()
    {
        return System.Guid.NewGuid().ToString().Replace("-", "");
    }

    /// <summary>
    /// Fills content with the HTML of every ordinary sheet and remark with the HTML of the
    /// instruction sheets. Both are set to "" when the file cannot be opened. refPageSize and
    /// refPageOrientation are written only when both are empty on entry. An empty currentPwd makes
    /// the method try each candidate password. tbname changes only how type-3 notes are rendered.
    /// </summary>
    public static void cell2html4HR(string filePath, ref string content, ref string remark,ref string refPageSize, ref string refPageOrientation, string currentPwd = "",string tbname="")
    {
        
        CELL50Lib.Cell myCell;
        // A fresh control is created on every call, and closefile is called on it on both the
        // failure and success paths.
        myCell = new CELL50Lib.Cell();

        string corpName = "示例信息技术有限公司";
        string corpNo = "<CELL_CORP_NO>";
        string installKey = "<CELL_INSTALL_KEY>";
        // Login runs first on the new control, before localization and before any file is opened.
        myCell.Login(corpName, corpNo, installKey);
        
        myCell.LocalizeControl(2052);

        int returnValue = 0;
        // Candidates are tried in array order, starting with the empty one. The password that
        // opens the file is kept in currentPwd, because later steps choose the JSON variable name
        // and the per-cell note handling by comparing against it.
        string[] filePwds = new string[] { "", "<FILE_PASSWORD_1>", "<FILE_PASSWORD_2>", "<FILE_PASSWORD_3>" };
        if (currentPwd == "")
        {
            foreach (string pwd in filePwds)
            {
                // A return value of 1 counts as success; any other value moves on to the next
                // candidate.
                returnValue = myCell.OpenFile(filePath, pwd);
                if (returnValue == 1)
                {
                    currentPwd = pwd;
                    break;
                }
                // The failed attempt is closed so the next OpenFile starts on a closed control. If
                // every candidate fails, returnValue keeps the result of the last attempt.
                myCell.closefile();
            }
        }
        else
        {
            // A password supplied by the caller is tried alone, with no fallback to the candidate
            // list.
            returnValue = myCell.OpenFile(filePath, currentPwd);
        }

        // Any result other than 1 clears both outputs and leaves the page-size refs untouched.
        if (returnValue != 1)
        {
            content = "";
            remark = "";
            myCell.closefile();
        }
        else
        {
            // Stays "" when the variable is absent or empty; in that case the tables get no
            // data-option attribute.
            string json = "";
            // The document variable that holds the JSON depends on which password opened the file.
            if (currentPwd == "<FILE_PASSWORD_1>")
            {
                myCell.GetStringVar("cell_json_data_2017", ref json);
            }
            else
            {
                myCell.GetStringVar("global_jian_data_v2", ref json);
            }

            string jpslurl = "";
            bool jpslurlresult = myCell.GetStringVar("检验批容量[]", ref jpslurl);
            if (jpslurlresult)
            {
                String result = json == "" ? "失败" : "成功";
            }

            // Makes the outer "sheets" wrapper div open once, just before the first ordinary
            // sheet; the matching close is appended after the sheet loop.
            bool IsBotuTemplate = false;
            // The remark wrapper is opened before the first instruction sheet and closed only if
            // this flag was set.
            bool IsRemark = false;
            
            int si = 0;

            StringBuilder sbContent = new StringBuilder("");
            StringBuilder sbRemark = new StringBuilder("");
            // Every sheet lands in exactly one of the two builders, chosen by its label; si is
            // zero-based.
            for (si = 0; si < myCell.GetTotalSheets(); si++)
            {
                // Overwritten by GetMergeRange for each cell before they are read, so the -1 start
                // values are never used as bounds.
                int sMergeLeft = -1;
                int sMergeTop = -1;
                int sMergeRight = -1;
                int sMergeBottom = -1;

                // Both loops below start at 1 and stop before these counts, so index 0 is never
                // emitted; e.g. c = 6 yields columns 1 through 5.
                int c = myCell.GetCols(si);
                int r = myCell.GetRows(si);

                Boolean firstcell4cols = true; //用于记录是不是一整行只出现一次
                string colgroupHtml = "";
                // Holds the note of the last anchor cell seen on the non-first-password path,
                // carried across rows of the same sheet. It lets a "0,2," note hide the anchor
                // cell that follows it.
                string previousNote = "";
                string sheetname = myCell.GetSheetLabel(si);

                // Sum, in mm, of the widths of the columns read from the first row. It fills the
                // {sheetwidth} placeholder when the sheet ends.
                double sheetWidth = 0;
                // Extra class text (" codeNo") set by some note types. It is appended to the same
                // cell's class list and then cleared.
                string gotoSheet = "";
                // Any label other than the two listed here becomes an ordinary page; the else-if
                // below is the exact complement.
                if ((sheetname != "填表说明" && sheetname != "说明"))
                {
                    // The Print* calls take no sheet index, so the sheet must be made current
                    // before its paper, orientation and margins are read.
                    myCell.SetCurSheet(si);
                    //表格中的一个单独的sheet
                    if (si > 0)
                    {
                        // The test uses the sheet index, not the number of pages already written.
                        // An ordinary sheet at index 1 still gets a break even when sheet 0 went
                        // to the remark builder.
                        sbContent.AppendLine("<div class=\"PageBreak\"></div>");
                    }

                    string printText = "data-print=";

                    // Code 8 maps to A3; 9 and every other code fall back to A4.
                    int iPagePaper = myCell.PrintGetPaper();
                    string sPagePaper = "";
                    if (iPagePaper == 8)
                    {
                        sPagePaper = "A3";
                    }
                    else if (iPagePaper == 9)
                    {
                        sPagePaper = "A4";
                    }
                    else
                    {
                        sPagePaper = "A4";
                    }
                    string sPageOrient = "";
                    // Orientation 0 is Portrait; any other value is Landscape.
                    if (myCell.PrintGetOrient() == 0) sPageOrient = "Portrait"; else sPageOrient = "Landscape";

                    //这里是记录PageSize和PageOrientation，回传给js，后面会替换掉
                    if ((refPageSize == "") && (refPageOrientation == ""))
                    {
                        // Because both refs must be empty, only the first ordinary sheet sets
                        // them, and a value preset by the caller is kept.
                        refPageSize = sPagePaper;
                        refPageOrientation = sPageOrient;

                    }

                    // Each raw margin is integer-divided by 10 and then reduced by 2, e.g. 200
                    // gives 18 and 195 gives 17. Index 0 is read as top, 2 as right, 1 as bottom
                    // and 3 as left.
                    int topMargin = myCell.PrintGetMargin(0) / 10-2;
                    int rightMargin = myCell.PrintGetMargin(2) / 10-2;
                    int bottomMargin = myCell.PrintGetMargin(1) / 10-2;
                    int leftMargin = myCell.PrintGetMargin(3) / 10-2;

                    string margins = "Margins:" + topMargin.ToString() + " " + rightMargin.ToString() + " " + bottomMargin.ToString() + " " + leftMargin;

                    // Produces e.g. data-print="PageSize:A4;PageOrientation:Portrait;Margins:18 10
                    // 10 13", with the margins in top, right, bottom, left order.
                    printText = printText + "\"PageSize:" + sPagePaper + ";PageOrientation:" + sPageOrient + ";" + margins + "\"";

                    string posizeunit = "mm";

                    if (!IsBotuTemplate)
                    {
                        sbContent.AppendLine("<div class=\"sheets\" data-version=\"N-2016.1\">");
                        IsBotuTemplate = true;
                    }

                    // Only sheet index 0 gets the "active" class. The label is HTML-encoded
                    // because it goes inside a double-quoted attribute.
                    sbContent.AppendLine("<div class=\"page " + (si == 0 ? "active" : "") + "\" " + printText + " title=\"" + WebUtility.HtmlEncode(sheetname) + "\">");

                    if (json != "")
                    {
                        // HtmlEncode also escapes single quotes, so the JSON cannot end the
                        // single-quoted data-option value. The {sheetwidth} placeholder is
                        // resolved once the sheet's rows are done.
                        sbContent.AppendLine("<table style=\" width:{sheetwidth}"+ posizeunit + ";table-layout: fixed;\" data-option='" + WebUtility.HtmlEncode(json) + "'>");
                    }
                    else
                    {
                        sbContent.AppendLine("<table style=\" width:{sheetwidth}" + posizeunit + ";table-layout: fixed;\">");
                    }
                    // The {0} placeholder is replaced with this sheet's col elements after its
                    // last row, because the widths are gathered while the first row is emitted.
                    sbContent.AppendLine("<colgroup>{0}</colgroup>"); //针对此表格的宽定义

                    for (int row = 1; row < r; row++)
                    {
                        sbContent.Append("<tr");
                        double sheetHeight=0;
                        // The raw row height is divided by 10 and rounded to one decimal before mm
                        // is appended, e.g. 65 becomes 6.5mm.
                        sheetHeight =myCell.GetRowHeight(0, row, si);
                        sheetHeight = Math.Round(sheetHeight / 10, 1);
                        sbContent.Append(" style=\""+ "height:" + sheetHeight.ToString()+posizeunit+";\" >");

                        for (int col = 1; col < c; col++)
                        {
                            double colWidth =0;
                            
                            // Width variant 0 is used for layout here, while the zero-width and
                            // select checks further on read variant 1.
                            colWidth = myCell.GetColWidth(0, col, si);
                            colWidth = Math.Round(colWidth / 10, 1);
                            // True only during the first row, so each column adds exactly one col
                            // element and one share of sheetWidth, even when a merge covers it.
                            // E.g. widths 200 and 350 give two col elements of 20mm and 35mm and a
                            // sheetWidth of 55.
                            if (firstcell4cols==true)
                            {
                                sheetWidth += colWidth;
                                colgroupHtml += "<col style=\"width:"+ colWidth + posizeunit+ ";\" />";
                            }

                            myCell.GetMergeRange(col, row, ref sMergeLeft, ref sMergeTop, ref sMergeRight, ref sMergeBottom);
                            // Only the top-left cell of a merge range produces a visible td. Every
                            // other covered cell gets a hidden placeholder, so each row still
                            // holds c-1 td elements.
                            if (((sMergeLeft == col) && (sMergeTop == row)))
                            {

                                // E.g. a range over columns 2–4 of a single row gives colspan 3
                                // and rowspan 1; only spans greater than 1 are written.
                                var colspan = sMergeRight - sMergeLeft + 1;
                                var rowspan = sMergeBottom - sMergeTop + 1;
                                sbContent.Append("<td");
                                // For a zero-width column past column 2, the widths of the fixed
                                // columns 5 through 10 are summed. Only when that sum is also zero
                                // is the cell hidden and the rest of its attributes skipped.
                                if (col > 2 && colWidth == 0)
                                {
                                    int totalwidth1 = 0;
                                    for (int cwidthnew = 5; cwidthnew <= 10; cwidthnew++)
                                    {
                                        totalwidth1 += myCell.GetColWidth(1, cwidthnew, si);
                                    }
                                    if (totalwidth1 == 0)
                                    {
                                        sbContent.Append(" style=\" display:none\" ></td>");
                                        continue;
                                    }
                                }
                                // Hides the anchor cell that follows a cell whose note was exactly
                                // "0,2,"; that earlier cell was given colspan 3. The flag is
                                // cleared so that only one cell is hidden.
                                if (previousNote == "0,2,")
                                {
                                    sbContent.Append(" style=\" display:none\" ></td>");
                                    previousNote = "";
                                    continue;
                                }
                                if (colspan > 1) sbContent.Append(" colspan=\"" + colspan.ToString() + "\"");
                                if (rowspan > 1) sbContent.Append(" rowspan=\"" + rowspan.ToString() + "\"");
                                // A note is a comma-separated list: field 1 selects the handling
                                // below and later fields hold its arguments.
                                string sCellNoteNew = myCell.GetCellNote(col, row, si);

                                // Files opened with this password insert the note text into the
                                // tag as it is, without encoding, so the note must already be
                                // valid attribute markup such as name="value".
                                if (currentPwd == "<FILE_PASSWORD_1>")
                                {
                                    string varname2017 = myCell.GetCellNote(col, row, si);
                                    if (varname2017 != "")
                                    {
                                        sbContent.Append(" " + varname2017);
                                    }
                                }
                                else
                                {
                                    // For every other file, the cell's variable name becomes the
                                    // varname attribute.
                                    string varname = myCell.FindCellVar(col, row, si);
                                    if (varname != "")
                                    {
                                        sbContent.Append(" varname=\"" + WebUtility.HtmlEncode(varname) + "\"");
                                    }
                                    previousNote = sCellNoteNew;

                                    string strType = "";
                                    if (sCellNoteNew != "")
                                    {
                                        // With an empty note strType stays "", so only the final
                                        // else branch is reached, and it writes nothing for an
                                        // empty note.
                                        strType = SplitString(sCellNoteNew, ',', 1);
                                        sbContent.Append(" cellnote=\"" + WebUtility.HtmlEncode(sCellNoteNew) + "\"");
                                    }

                                    if (strType == "1")
                                    {
                                        // E.g. note "1,prjname" gives fieldname="a101" via
                                        // getNYFieldname; names not in that table pass through
                                        // unchanged.
                                        string fieldname = SplitString(sCellNoteNew, ',', 2);

                                        fieldname = getNYFieldname(fieldname);

                                        sbContent.Append(" fieldname=\"" + WebUtility.HtmlEncode(fieldname) + "\"");
                                        sbContent.Append(" celltype=\"info\"");
                                    }
                                    else if (strType == "3")
                                    {
                                        //如果是安全交底，引用【详情】类型
                                        if (tbname == "sys_stbzjaq" && Count(sCellNoteNew, ",") <= 3)
                                        {
                                            string fieldname3 = SplitString(sCellNoteNew, ',', 2);
                                            sbContent.Append(" fieldname=\"" + WebUtility.HtmlEncode(fieldname3) + "\"");
                                            sbContent.Append(" celltype=\"info\"");
                                        }
                                        else
                                        {
                                            // Field 6 becomes the checkbox text and field 5 the
                                            // cellid. The formula text comes from fields 2 and 4
                                            // through Cellnote2Formula.
                                            string showcheck = SplitString(sCellNoteNew, ',', 6);
                                            string formula = Cellnote2Formula(sCellNoteNew);
                                            sbContent.Append(" formula=\"" + WebUtility.HtmlEncode(formula) + "\"");
                                            if (showcheck != "") sbContent.Append(" cellcheckbox=\"" + WebUtility.HtmlEncode(showcheck) + "\"");
                                            sbContent.Append(" celltype=\"formula\"");
                                            sbContent.Append(" cellid=\"" + WebUtility.HtmlEncode(SplitString(sCellNoteNew, ',', 5)) + "\"");
                                        }
                                    }
                                    else if (strType == "4")
                                    {
                                        sbContent.Append(" celltype=\"grade\"");
                                        sbContent.Append(" gradeid=\"" + WebUtility.HtmlEncode(SplitString(sCellNoteNew, ',', 2)) + "\"");
                                    }
                                    else if (strType == "5")
                                    {
                                        sbContent.Append(" celltype=\"grade_hiddenparm\"");
                                        sbContent.Append(" cellid=\"" + WebUtility.HtmlEncode(SplitString(sCellNoteNew, ',', 2)) + "\"");
                                    }
                                    else if (strType == "6")
                                    {
                                        sbContent.Append(" celltype=\"grade_checkbox\"");
                                        sbContent.Append(" cellid=\"" + WebUtility.HtmlEncode(SplitString(sCellNoteNew, ',', 2)) + "\"");

                                        string checkboxname = SplitString(sCellNoteNew, ',', 3);
                                        if (checkboxname != "") sbContent.Append(" cellcheckboxname=\"" + WebUtility.HtmlEncode(checkboxname) + "\"");
                                    }
                                    else if (strType == "2")
                                    {
                                        // Up to three commas makes a group field named by field 3.
                                        // More commas write field 2 as the standard and field 3 as
                                        // a URL, with no celltype.
                                        int count = SubstringCount(sCellNoteNew, ",");
                                        if (count <= 3)
                                        {
                                            sbContent.Append(" fieldname=\"" + WebUtility.HtmlEncode(SplitString(sCellNoteNew, ',', 3)) + "\"");
                                            sbContent.Append(" celltype=\"group\"");

                                        }
                                        else
                                        {
                                            sbContent.Append(" cellstandard=\"" + WebUtility.HtmlEncode(SplitString(sCellNoteNew, ',', 2)) + "\"");
                                            sbContent.Append(" cellurl=\"" + WebUtility.HtmlEncode(SplitString(sCellNoteNew, ',', 3)) + "\"");
                                        }
                                    }
                                    else if (strType == "0")
                                    {
                                        // Subtype 2 marks a code cell spanning three columns; its
                                        // neighbour is then hidden through previousNote. Subtype 3
                                        // hides this cell. Subtype 4 marks a code cell without a
                                        // fixed span.
                                        if (SplitString(sCellNoteNew, ',', 2) == "2")
                                        {
                                            sbContent.Append(" fieldname=\"code\"");
                                            sbContent.Append(" colspan=\"3\"");
                                            gotoSheet = " codeNo";
                                        }
                                        else if (SplitString(sCellNoteNew, ',', 2) == "3")
                                        {
                                            sbContent.Append(" style=\" display:none\" ></td>");
                                            continue;
                                        }
                                        else if (SplitString(sCellNoteNew, ',', 2) == "4")
                                        {
                                            sbContent.Append(" fieldname=\"code\"");
                                            gotoSheet = " codeNo";
                                        }
                                    }
                                    else if (strType == "bh1" || strType == "bh")
                                    {
                                        sbContent.Append(" fieldname=\"code\"");
                                        gotoSheet = " codeNo";
                                    }
                                    else if (strType == "8")
                                    {
                                        sbContent.Append(" cellvname=\"" + WebUtility.HtmlEncode(SplitString(sCellNoteNew, ',', 2)) + "\"");
                                        sbContent.Append(" celltype=\"type8\"");
                                    }
                                    else if (strType == "9")
                                    {
                                        sbContent.Append(" cellvname=\"" + WebUtility.HtmlEncode(SplitString(sCellNoteNew, ',', 2)) + "\"");
                                        sbContent.Append(" celltype=\"type9\"");
                                    }
                                    else
                                    {
                                        if (sCellNoteNew != "")
                                        {
                                            // Only this exact type code takes this branch: field 2
                                            // becomes cellvname and a non-empty field 3 becomes
                                            // cellrow.
                                            if (strType.Length > 5 && strType == "30102752")
                                            {
                                                sbContent.Append(" cellvname=\"" + WebUtility.HtmlEncode(SplitString(sCellNoteNew, ',', 2)) + "\"");
                                                string rowindex = SplitString(sCellNoteNew, ',', 3);
                                                if (rowindex != "") sbContent.Append(" cellrow=\"" + WebUtility.HtmlEncode(rowindex) + "\"");
                                            }
                                            else
                                            {

                                                // With two commas, e.g. "x,total,4", field 2 becomes
                                                // cellvname. A note with one comma, or with four or
                                                // more, gets only the celltype below.
                                                if (SubstringCount(sCellNoteNew, ",") == 2)
                                                {
                                                    sbContent.Append(" cellvname=\"" + WebUtility.HtmlEncode(SplitString(sCellNoteNew, ',', 2)) + "\"");
                                                }
                                                else if (SubstringCount(sCellNoteNew, ",") == 3)
                                                {
                                                    string strgoToindex = "";
                                                    string strvname = "";
                                                    // Whichever of fields 2 and 3 parses as an integer
                                                    // becomes cellrow. E.g. "x,5,total," gives cellrow 5
                                                    // with cellvname total, and so does "x,total,5,".
                                                    if (isNumberic(SplitString(sCellNoteNew, ',', 2)))
                                                    {
                                                        strgoToindex = SplitString(sCellNoteNew, ',', 2);
                                                        strvname = SplitString(sCellNoteNew, ',', 3);
                                                    }
                                                    else {
                                                        strgoToindex = SplitString(sCellNoteNew, ',', 3);
                                                        strvname = SplitString(sCellNoteNew, ',', 2);
                                                    }
                                                    sbContent.Append(" cellvname=\"" + WebUtility.HtmlEncode(strvname) + "\"");
                                                    sbContent.Append(" cellrow=\"" + WebUtility.HtmlEncode(strgoToindex) + "\"");
                                                }
                                                else if (SubstringCount(sCellNoteNew, ",") == 0)
                                                {
                                                    // A note with no comma, e.g. "abc", is written whole
                                                    // as cellspecial.
                                                    sbContent.Append(" cellspecial=\"" + WebUtility.HtmlEncode(sCellNoteNew) + "\"");
                                                }
                                            }
                                            sbContent.Append(" celltype=\"special\"");
                                        }
                                    }
                                }
                                // The resulting value is compared with the fixed 16777204 further
                                // on and in getCss4HR.
                                int bgcolor = myCell.GetColor(myCell.GetCellBackColor(col, row, si));
                                sbContent.Append(" style=\"");

                                string fontfamily = myCell.GetFontName(myCell.GetCellFont(col, row, si));
                                // The cast truncates, so 10.5 becomes 10.
                                int fontsize = (int)myCell.GetCellFontSize(col, row, si);
                                // Together with the check further down, a font size is written for
                                // sizes up to 9 and for 11 to 15. Size 10 is left to the
                                // stylesheet, and sizes of 16 and above get the "caption title"
                                // class instead.
                                if (fontsize <= 9)
                                {
                                    sbContent.Append("font-size:" + fontsize.ToString() + "pt;");
                                }
                                int bold = myCell.GetCellFontStyle(col, row, si);

                                if (fontsize < 14)
                                {
                                    // Style 2 becomes bold and style 4 bold italic, and only below
                                    // 14pt.
                                    if (bold == 2)
                                    {
                                        sbContent.Append("font-weight:bold;");
                                    }
                                    else if (bold == 4)
                                    {
                                        sbContent.Append("font-weight:bold;font-style:italic;");
                                    }
                                }

                                if (fontsize > 10 && fontsize < 16)
                                {
                                    sbContent.Append("font-size:" + fontsize + "pt;");
                                }

                                int line_space = myCell.GetCellTextLineSpace(col, row, si);
                                // A line spacing of 3 or more gets a fixed line-height; smaller
                                // values add nothing.
                                if (line_space >= 3)
                                {
                                    sbContent.Append("line-height:1.4em;");
                                }

                                int align = myCell.GetCellAlign(col, row, si);
                                // The input mode is passed as a string because getcellfontalign
                                // compares it with "5" to drop centring.
                                sbContent.Append(getcellfontalign(align, myCell.GetCellInput(col, row, si).ToString()));


                                // The left border is read at the anchor cell, the top border at
                                // the rightmost column of the top row, and the right and bottom
                                // borders at the range's bottom-right cell, so merged blocks take
                                // their outer edges.
                                int leftBorder = myCell.GetCellBorder(col, row, si, 0);
                                int topBorder = myCell.GetCellBorder(sMergeRight, row, si, 1);
                                int rightBorder = myCell.GetCellBorder(sMergeRight, sMergeBottom, si, 2);
                                int bottomBorder = myCell.GetCellBorder(sMergeRight, sMergeBottom, si, 3);

                                if (topBorder == 0 && rightBorder == 0 && bottomBorder == 0 && leftBorder == 0)
                                {
                                }
                                else
                                {
                                    // Nothing is drawn when all four borders are 0, or for a
                                    // column-1 cell that is at most 5mm wide.
                                    if (col == 1 && colWidth <= 5)
                                    {
                                    }
                                    else
                                    {
                                        // On every side, code 3 becomes a 2px line and code 2 a
                                        // 1px line; any other code draws nothing on that side.
                                        if (topBorder == 3)
                                        {
                                            sbContent.Append("border-top:2px solid #000;");
                                        }
                                        else if (topBorder == 2)
                                        {
                                            sbContent.Append("border-top:1px solid #000;");
                                        }

                                        if (rightBorder == 3)
                                        {
                                            sbContent.Append("border-right:2px solid #000;");
                                        }
                                        else if (rightBorder == 2)
                                        {
                                            sbContent.Append("border-right:1px solid #000;");
                                        }

                                        if (bottomBorder == 3)
                                        {
                                            sbContent.Append("border-bottom:2px solid #000;");
                                        }
                                        else if (bottomBorder == 2)
                                        {
                                            sbContent.Append("border-bottom:1px solid #000;");
                                        }

                                        if (leftBorder == 3)
                                        {
                                            sbContent.Append("border-left:2px solid #000;");
                                        }
                                        else if (leftBorder == 2)
                                        {
                                            sbContent.Append("border-left:1px solid #000;");
                                        }
                                    }
                                }

                                // A cell with no style rules leaves the text style=" ", which the
                                // Replace below removes from the builder.
                                sbContent.Append(" \"");
                                //如果style里面没有定义值，则删除style这个属性
                                sbContent.Replace("style=\" \"", "");


                                string css = getCss4HR(fontsize, align, fontfamily, bgcolor, bold);
                                // Appending " codeNo" to an empty css still yields a non-empty
                                // class attribute. gotoSheet is cleared so the next cell does not
                                // inherit it.
                                if (gotoSheet != "")
                                {
                                    css += gotoSheet;
                                    gotoSheet = "";
                                }
                                sbContent.Append(" class=\"" + css + "\"");
                                //如果class里面没有定义值，则删除class这个属性
                                sbContent.Replace("class=\"\"", "");

                                // Types 0, 2, 3, 4 and 8 have their own rendering; any other type
                                // gets an empty body.
                                string celltype = myCell.GetCellType(col, row, si).ToString();
                                string txtValue = "";
                                if (celltype == "0")
                                {
                                    int numType = myCell.GetCellNumType(col, row, si);
                                    // Number formats 3 and 4 leave txtValue empty, so date and
                                    // time cells carry only their type attribute and no text.
                                    if (numType == 0)
                                    {
                                        txtValue = myCell.GetCellString(col, row, si);
                                    }
                                    if (numType == 1)
                                    {
                                        txtValue = myCell.GetCellString(col, row, si);
                                        // The celltexttype attributes are written only when the
                                        // background value differs from 16777204.
                                        if (bgcolor != 16777204)
                                        {
                                            sbContent.Append(" celltexttype=\"number\"");
                                        }
                                    }
                                    else if (numType == 7)
                                    {
                                        txtValue = myCell.GetCellString(col, row, si);
                                        if (bgcolor != 16777204)
                                        {
                                            // Spaces are removed first, so "年 月 日" counts as a
                                            // date. Text where other characters sit between 年, 月
                                            // and 日 is marked as a string.
                                            if (SubstringCount(txtValue.Replace(" ", ""), "年月日") > 0)
                                            {

                                                sbContent.Append(" celltexttype=\"date\"");
                                            }
                                            else
                                            {
                                                sbContent.Append(" celltexttype=\"string\"");
                                            }
                                        }
                                    }
                                    else if (numType == 3)
                                    {
                                        if (bgcolor != 16777204)
                                        {
                                            sbContent.Append(" celltexttype=\"date\"");
                                        }
                                    }
                                    else if (numType == 4)
                                    {
                                        if (bgcolor != 16777204)
                                        {
                                            sbContent.Append(" celltexttype=\"time\"");
                                        }
                                    }
                                    sbContent.Append(" >");
                                    // Encoding comes first so that the <br/> inserted for each
                                    // CRLF is not escaped; HtmlEncode leaves CR and LF unchanged.
                                    sbContent.Append(WebUtility.HtmlEncode(txtValue).Replace("\r\n", "<br/>"));
                                }
                                else if (celltype == "3")
                                {
                                    int inputWidth = 0;
                                    if (colspan > 1)
                                    {
                                        for (int cwidth = col; cwidth <= sMergeRight; cwidth++)
                                        {
                                            inputWidth += myCell.GetColWidth(1, cwidth, si);
                                        }
                                    }
                                    else
                                    {
                                        inputWidth = myCell.GetColWidth(1, col, si);
                                    }
                                    string itemStr = myCell.GetDroplistCellItemString(col, row, si);
                                    
                                    // Select cells are written with the type marker and an empty
                                    // body.
                                    sbContent.Append(" celltexttype=\"select\"");
                                    sbContent.Append(" >");
                                }
                                else if (celltype == "2")
                                {
                                    sbContent.Append(" celltexttype=\"radio\"");
                                    sbContent.Append(" >");
                                    string radiocell = myCell.GetRadioCellString(col, row, si);
                                    // One radio is emitted per newline; each takes the text before
                                    // the next "\n". E.g. "A\nB\n" gives radios A and B, and text
                                    // after the last "\n" produces no input.
                                    int radiocount = Count(radiocell, "\n");

                                    for (int i = 0; i < radiocount; i++)
                                    {
                                        string cutstr = radiocell.Substring(0, radiocell.IndexOf("\n"));
                                        // The name joins sheet, column and row, e.g. "0_3_5", so
                                        // the radios of one cell form their own group.
                                        sbContent.Append("<input type=\"radio\" name=\"" + si.ToString() + "_" + col.ToString() + "_" + row.ToString() + "\"/>" + WebUtility.HtmlEncode(cutstr) + "<br/>");

                                        radiocell = radiocell.Substring(radiocell.IndexOf("\n") + 1, radiocell.Length - radiocell.IndexOf("\n") - 1);
                                    }
                                }
                                else if (celltype == "4")
                                {
                                    sbContent.Append(" celltexttype=\"checkbox\"");
                                    sbContent.Append(" >");

                                    string checkcell = myCell.GetCheckCellString(col, row, si);
                                    string checkcellname = "";
                                    if (sCellNoteNew != "")
                                    {
                                        // The checkbox name is field 3 of the note; without a note
                                        // the name is empty.
                                        checkcellname = SplitString(sCellNoteNew, ',', 3);
                                    }
                                    sbContent.Append("<input type=\"checkbox\" name=\"" + WebUtility.HtmlEncode(checkcellname) + "\" />" + WebUtility.HtmlEncode(checkcell));
                                }

                                else if (celltype == "8")
                                {
                                    txtValue = myCell.GetCellString(col, row, si);

                                    sbContent.Append(" celltexttype=\"barcode\"");
                                    sbContent.Append(" >");
                                    // The value is URL-escaped for the query string and then
                                    // HTML-encoded for the src attribute.
                                    sbContent.Append("<img class=\"barcode\" src=\"/sheet/Code39.ashx?code=" + WebUtility.HtmlEncode(Uri.EscapeDataString(txtValue))+"\">");
                                }
                                else
                                {
                                    sbContent.Append(" >");
                                }

                                sbContent.Append("</td>");

                            }
                            else
                            {
                                // A cell covered by a merge keeps its place in the row as a hidden
                                // td.
                                sbContent.Append("<td style=\"display:none\" ></td>");
                            }
                        }
                        // Cleared after the first row, so the colgroup and sheetWidth come from
                        // row 1 only.
                        firstcell4cols = false;
                        sbContent.AppendLine("</tr>");
                    }
                    sbContent.AppendLine("</table></div>");
                    // Runs after each ordinary sheet. Earlier sheets' placeholders are already
                    // replaced, so each sheet receives its own colgroup and width.
                    sbContent.Replace("{0}", colgroupHtml);
                    sbContent.Replace("{sheetwidth}", Convert.ToString(sheetWidth));
                }
                else if (sheetname == "填表说明" || sheetname == "说明")
                {
                    // Instruction sheets always use fixed A4 portrait print settings and do not
                    // change the page-size refs.
                    myCell.SetCurSheet(si);
                    if (!IsRemark)
                    {
                        
                        sbRemark.AppendLine("<div class=\"SM\">");
                        IsRemark = true;

                    }

                    sbRemark.AppendLine("<div class=\"page active\" data-print=\"PageSize:A4;PageOrientation:Portrait;Margins:18 10 10 13;\" title=\"" + WebUtility.HtmlEncode(sheetname) + "\">");

                    sbRemark.AppendLine("<table style=\"border:0;\">");
                    sbRemark.AppendLine("");

                    // Same traversal as for ordinary sheets, but with a reduced style set: no note
                    // attributes, no line-height, no font sizes between 11 and 15, and white
                    // borders.
                    for (int row = 1; row < r; row++)
                    {
                        string txtValue = "";
                        string posizeunit = "mm";
                        sbRemark.AppendLine("<tr");

                        double sheetHeight = 0;
                        sheetHeight = myCell.GetRowHeight(0, row, si);
                        sheetHeight = Math.Round(sheetHeight / 10, 1);
                        sbRemark.Append(" style=\"" + "height:" + sheetHeight.ToString() + posizeunit + ";\" >");
                        for (int col = 1; col < c; col++)
                        {
                            myCell.GetMergeRange(col, row, ref sMergeLeft, ref sMergeTop, ref sMergeRight, ref sMergeBottom);
                            if (((sMergeLeft == col) && (sMergeTop == row)))
                            {
                                // Read for every anchor cell, so a row never carries text over
                                // from an earlier cell.
                                txtValue = myCell.GetCellString(col, row, si);


                                var colspan = sMergeRight - sMergeLeft + 1;
                                var rowspan = sMergeBottom - sMergeTop + 1;
                                sbRemark.Append("<td");
                                if (colspan > 1) sbRemark.Append(" colspan=\"" + colspan.ToString() + "\"");
                                if (rowspan > 1) sbRemark.Append(" rowspan=\"" + rowspan.ToString() + "\"");

                                double colWidth = 0;
                                // The width of a merged cell is the sum of its columns, e.g. raw
                                // widths 200 and 150 become 35mm.
                                if (colspan > 1)
                                {
                                    for (int cwidth = col; cwidth <= sMergeRight; cwidth++)
                                    {
                                        colWidth += myCell.GetColWidth(0, cwidth, si);
                                    }
                                }
                                else
                                {
                                    colWidth = myCell.GetColWidth(0, col, si);
                                }
                                colWidth = Math.Round(colWidth / 10, 1);
                                sbRemark.Append(" style=\"width:" + colWidth.ToString() + posizeunit + ";");

                                string fontfamily = myCell.GetFontName(myCell.GetCellFont(col, row, si));
                                int fontsize = (int)myCell.GetCellFontSize(col, row, si);
                                // Only sizes up to 9 get an explicit font size here.
                                if (fontsize <= 9)
                                {
                                    sbRemark.Append("font-size:" + fontsize.ToString() + "pt;");
                                }
                                int bold = myCell.GetCellFontStyle(col, row, si);

                                if (fontsize < 14)
                                {
                                    if (bold == 2)
                                    {
                                        sbRemark.Append("font-weight:bold;");
                                    }
                                    else if (bold == 4)
                                    {
                                        sbRemark.Append("font-weight:bold;font-style:italic;");
                                    }
                                }

                                int align = myCell.GetCellAlign(col, row, si);
                                sbRemark.Append(getcellfontalign(align, myCell.GetCellInput(col, row, si).ToString()));


                                int leftBorder = myCell.GetCellBorder(col, row, si, 0);
                                int topBorder = myCell.GetCellBorder(sMergeRight, row, si, 1);
                                int rightBorder = myCell.GetCellBorder(sMergeRight, sMergeBottom, si, 2);
                                int bottomBorder = myCell.GetCellBorder(sMergeRight, sMergeBottom, si, 3);

                                //判断是否是全边框或全部无边框,如果既不是全边框也不是无边框,则按单个描边

                                if (topBorder == 2 && rightBorder == 2 && bottomBorder == 2 && leftBorder == 2)
                                {
                                    // Border code 2 on all four sides gives one shorthand rule;
                                    // otherwise each side with code 2 is written on its own, and
                                    // code 3 draws nothing.
                                    sbRemark.Append("border:1px solid #FFF;");
                                }
                                else
                                {
                                    if (topBorder == 2)
                                    {
                                        sbRemark.Append("border-top:1px solid #FFF;");
                                    }

                                    if (rightBorder == 2)
                                    {
                                        sbRemark.Append("border-right:1px solid #FFF;");
                                    }

                                    if (bottomBorder == 2)
                                    {
                                        sbRemark.Append("border-bottom:1px solid #FFF;");
                                    }

                                    if (leftBorder == 2)
                                    {
                                        sbRemark.Append("border-left:1px solid #FFF;");
                                    }


                                }


                                sbRemark.Append(" \"");
                                //如果style里面没有定义值，则删除style这个属性
                                sbRemark.Replace("style=\" \"", "");


                                // A fixed background value is passed, so every cell under 16pt
                                // gets the caption class.
                                string css = getCss4HR(fontsize, align, fontfamily, 16777204, bold);
                                sbRemark.Append(" class=\"" + css + "\"");
                                //如果class里面没有定义值，则删除class这个属性
                                sbRemark.Replace("class=\"\"", "");

                                sbRemark.Append(">");
                                int imageindex = myCell.GetCellImageIndex(col, row, si);
                                // The text is HTML-encoded, but line breaks are not turned into
                                // <br/> here.
                                if (txtValue != "")
                                {
                                    sbRemark.Append(WebUtility.HtmlEncode(txtValue));
                                }
                                sbRemark.Append("</td>");
                            }
                            else
                            {
                                sbRemark.Append("<td style=\"display:none\" ></td>");
                            }
                        }
                        sbRemark.AppendLine("</tr>");
                        firstcell4cols = false;
                    }
                    sbRemark.AppendLine("</table></div>");
                }
            }
            // Closes the sheets wrapper opened before the first ordinary sheet.
            sbContent.AppendLine("</div>");
            if (IsRemark) sbRemark.AppendLine("</div>");
            content = sbContent.ToString();
            remark = sbRemark.ToString();
            myCell.closefile();
        }
    }

    /// <summary>
    /// Returns the field at 1-based index, or "" when the index is past the end. E.g. "a,b" with
    /// index 2 gives "b", and with 3 or 4 gives "". A null or empty input gives "" for indexes 1
    /// and 2. An index of 0 or less reads before the start of the array and throws.
    /// </summary>
    public static string SplitString(string TargetStr, char splitstr, int index)
    {
        TargetStr += splitstr;
        string[] mycodes = TargetStr.Split(splitstr);
        string returncode = "";
        if (index <= mycodes.Length) returncode = mycodes[index - 1];

        return returncode;
    }

    /// <summary>
    /// Counts non-overlapping occurrences by how much removing them shortens the string, e.g.
    /// "3,a,b" loses 2 characters for "," giving 2. An empty substring makes Replace throw.
    /// </summary>
    public static int SubstringCount(string str, string substring)
    {
        int count = 0;
        if (str.Contains(substring))
        {
            string strReplaced = str.Replace(substring, "");
            count = (str.Length - strReplaced.Length) / substring.Length;
        }

        return count;
    }

    /// <summary>
    /// Convert.ToInt32 accepts surrounding whitespace and returns 0 for null, so " 12 " and null
    /// give true. "", "1.5" and values beyond Int32 range give false.
    /// </summary>
    public static bool isNumberic(string message)
    {
        try
        {
            //如果这里有异常的话，那么这个字符串就不是数字  
            Convert.ToInt32(message);

            //如果没有异常，就是数字  
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Field 2 holds "upper;lower;logic", field 4 an optional base-value name. The result compares
    /// CV with the bounds, or is "" when field 2 is empty or the logic code is not 1 to 8. E.g.
    /// "3,10;;2" gives "(CV &lt;= (10)) ".
    /// </summary>
    public static string Cellnote2Formula(string cellnote)
    {
        string returnstr = "";
        string verify = SplitString(cellnote, ',', 2);
        string datumlinevalue = SplitString(cellnote, ',', 4);
        string checkboxtext = SplitString(cellnote, ',', 6);
        if (verify != "")
        {
            string verify_logic = SplitString(verify, ';', 3);
            string formula = "";
            string verify_humanvalue1 = SplitString(verify, ';', 1);
            verify_humanvalue1 = verify_humanvalue1.Replace("min", "Math.min");
            verify_humanvalue1 = verify_humanvalue1.Replace("max", "Math.max");
            // '#' stands for a comma inside an expression, because commas already separate the
            // note fields; e.g. "max(5#W)" becomes "Math.max(5,W)".
            verify_humanvalue1 = verify_humanvalue1.Replace("#", ",");
            string verify_humanvalue2 = SplitString(verify, ';', 2);
            verify_humanvalue2 = verify_humanvalue2.Replace("min", "Math.min");
            verify_humanvalue2 = verify_humanvalue2.Replace("max", "Math.max");
            verify_humanvalue2 = verify_humanvalue2.Replace("#", ",");
            if (datumlinevalue != "")
            {
                // Runs after the '#' to ',' step, so the '#' added before each base-value name
                // survives. E.g. with base "W", "W-3" becomes "#W-3".
                if (SubstringCount(verify_humanvalue1, datumlinevalue) > 0)
                {
                    verify_humanvalue1 = verify_humanvalue1.Replace(datumlinevalue, "#" + datumlinevalue);
                }
                if (SubstringCount(verify_humanvalue2, datumlinevalue) > 0)
                {
                    verify_humanvalue2 = verify_humanvalue2.Replace(datumlinevalue, "#" + datumlinevalue);
                }
            }
            // Codes 1 and 2 test the upper bound only, 3 and 4 the lower bound only, and 5 to 8
            // both, with strict or inclusive comparison at each end.
            if (verify_logic == "1")
            {
                formula = "(CV < (" + verify_humanvalue1 + ")) ";
            }
            else if (verify_logic == "2")
            {
                formula = "(CV <= (" + verify_humanvalue1 + ")) ";
            }
            else if (verify_logic == "3")
            {
                formula = "(CV > (" + verify_humanvalue2 + "))";
            }
            else if (verify_logic == "4")
            {
                formula = "(CV >= (" + verify_humanvalue2 + "))";
            }
            else if (verify_logic == "5")
            {
                formula = "(CV <= (" + verify_humanvalue1 + ")) && (CV > (" + verify_humanvalue2 + "))";
            }
            else if (verify_logic == "6")
            {
                formula = "(CV < (" + verify_humanvalue1 + ")) && (CV > (" + verify_humanvalue2 + "))";
            }
            else if (verify_logic == "7")
            {
                formula = "(CV <= (" + verify_humanvalue1 + ")) && (CV >= (" + verify_humanvalue2 + "))";
            }
            else if (verify_logic == "8")
            {
                formula = "(CV < (" + verify_humanvalue1 + ")) && (CV >= (" + verify_humanvalue2 + "))";
            }
            returnstr = formula;
        }

        return returnstr;
    }

    /// <summary>
    /// Codes combine horizontal 1, 2, 4 (left, right, centre) with vertical 8, 16, 32 (top, bottom,
    /// middle), e.g. 33 = left + middle. A value matches at most one case across the chains.
    /// Unlisted values such as 0 or 3 return "". When isreadonly is "5", centre and middle are
    /// dropped, e.g. 33 gives "text-align:left;" and 36 gives "".
    /// </summary>
    public static string getcellfontalign(int align, string isreadonly)
    {
        string curalign = "";
        if (align == 1)
        {
            curalign = "text-align:left;";
        }
        else if (align == 2)
        {
            curalign = "text-align:right;";
        }
        else if (align == 4)
        {
            if (isreadonly == "5") curalign = "";
            else
            {
                curalign = "text-align:center;";
            }
        }

        if (align == 8)
        {
            curalign = "vertical-align:top;";
        }
        else if (align == 16)
        {
            curalign = "vertical-align:bottom;";
        }
        else if (align == 32)
        {
            if (isreadonly == "5") curalign = "";
            else
            {
                curalign = "vertical-align:middle;";
            }
        }

        if (align == 9)
        {
            curalign = "text-align:left;vertical-align:top;";
        }
        else if (align == 17)
        {
            curalign = "text-align:left;vertical-align:bottom;";
        }
        else if (align == 33)
        {
            if (isreadonly == "5") curalign = "text-align:left;";
            else
            {
                curalign = "text-align:left;vertical-align:middle;";
            }
        }

        if (align == 10)
        {
            curalign = "text-align:right;vertical-align:top;";
        }
        else if (align == 18)
        {
            curalign = "text-align:right;vertical-align:bottom;";
        }
        else if (align == 34)
        {
            if (isreadonly == "5") curalign = "text-align:right;";
            else
            {
                curalign = "text-align:right;vertical-align:middle;";
            }
        }

        if (align == 12)
        {
            if (isreadonly == "5") curalign = "vertical-align:top;";
            else
            {
                curalign = "text-align:center;vertical-align:top;";
            }
        }
        else if (align == 20)
        {
            if (isreadonly == "5") curalign = "vertical-align:bottom;";
            else
            {
                curalign = "text-align:center;vertical-align:bottom;";
            }
        }
        else if (align == 36)
        {
            if (isreadonly == "5") curalign = "";
            else
            {
                curalign = "text-align:center;vertical-align:middle;";
            }
        }
        return curalign;
    }

    /// <summary>
    /// Sizes of 16 and above give "caption title" regardless of colour or font. Otherwise the
    /// 16777204 background adds "caption" and the 仿宋 font adds "fieldname"; both together give
    /// "caption fieldname". The align and bold arguments do not affect the result.
    /// </summary>
    public static string getCss4HR(int fontsize, int align, string fontfamily, int color, int bold)
    {
       
        string css = "";
        if (fontsize >=16)
        {
            css="caption title";
        }
        else
        {
            if (color == 16777204)
            {
                css = "caption";
            }
            if(fontfamily=="仿宋"){
                css+=" fieldname";
            }
            
        }
        
        // Removes the leading space left when only "fieldname" was added, so " fieldname" becomes
        // "fieldname".
        if (css != "" && css.Substring(0, 1) == " ")
        {
            css = css.Substring(1, css.Length - 1);
        }

        return css;
    }

    /// <summary>
    /// Counts non-overlapping matches from left to right, e.g. "aaa" with "aa" gives 1. A null or
    /// empty search throws ArgumentNullException.
    /// </summary>
    public static int Count(string WithinString, string search)
    {

        if (string.IsNullOrEmpty(search))
            throw new ArgumentNullException("search");

        int count = 0;

        // Each match restarts the search just past its end. IndexOf returns -1 once nothing
        // remains, which ends the loop.
        for (int searchedIndex = WithinString.IndexOf(search, 0); searchedIndex >= 0 && searchedIndex < WithinString.Length; searchedIndex = WithinString.IndexOf(search, searchedIndex + search.Length))
        {
            count++;
        }


        return count;
    }

    /// <summary>
    /// Maps known source field names to short codes, with several aliases sharing one code, e.g.
    /// the four project-name spellings all give "a101". Matching is case-sensitive, unknown names
    /// come back unchanged, and null returns null.
    /// </summary>
    public static string getNYFieldname(string str)
    {
        string newname = str;
        switch (str)
        {
            case "prjname": { newname = "a101"; break; }
            case "prj_name": { newname = "a101"; break; }
            case "projectname": { newname = "a101"; break; }
            case "project_name": { newname = "a101"; break; }
            case "address": { newname = "a102"; break; }
            case "area": { newname = "a10704"; break; }
            case "sgxkz": { newname = "a108"; break; }
            case "floors": { newname = "a10504"; break; }
            case "prj_money": { newname = "a110"; break; }
            case "begin_date": { newname = "a10902"; break; }
            case "end_date": { newname = "a10903"; break; }
            case "prj_stru": { newname = "a103"; break; }
            case "prj_stru1": { newname = "a103"; break; }
            case "prj_stru2": { newname = "a103"; break; }
            case "prj_stru3": { newname = "a103"; break; }
            case "prj_stru4": { newname = "a103"; break; }
            case "sg_unit": { newname = "a201"; break; }
            case "sg_unit01": { newname = "a203"; break; }
            case "sm_principal": { newname = "a203"; break; }
            case "sg_principal": { newname = "a203"; break; }
            case "fb_unit": { newname = "a141"; break; }
            case "fb_fzr": { newname = "a142"; break; }
            case "fb_jsfzr": { newname = "a143"; break; }
            case "fb_manager": { newname = "a144"; break; }
            case "jl_unit": { newname = "a401"; break; }
            case "jl_principal": { newname = "a404"; break; }
            case "jl_engineer": { newname = "a402"; break; }
            case "js_unit": { newname = "a501"; break; }
            case "js_fzr": { newname = "a502"; break; }
            case "kc_unit": { newname = "a601"; break; }
            case "kc_principal": { newname = "a602"; break; }
            case "sj_unit": { newname = "a701"; break; }
            case "sj_principal": { newname = "a702"; break; }
            case "sm_result": { newname = "b101"; break; }
            case "sm_result2": { newname = "b101"; break; }
            case "sm_result3": { newname = "b101"; break; }
            case "sm_result4": { newname = "b101"; break; }
            case "sm_result5": { newname = "b101"; break; }
            case "sm_result6": { newname = "b101"; break; }
            case "stb_result": { newname = "b102"; break; }
            case "stb_result2": { newname = "b102"; break; }
            case "stb_result3": { newname = "b102"; break; }
            case "stb_result4": { newname = "b102"; break; }
            case "stb_result5": { newname = "b102"; break; }
            case "stb_result6": { newname = "b102"; break; }
        }
        return newname;
    }

}
