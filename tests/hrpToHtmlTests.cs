/*
 * Builds small XML workbooks in the format CELL50Lib.Cell reads, runs each through
 * hrpToHtml.cell2html4HR, and checks the returned content and remark HTML and the page size and
 * orientation. Convert writes the workbook to a temp file and deletes it after the call, so each
 * test works on its own file. Sheet wraps cell markup in a sheet element with a label and counts.
 * Most checks are exact substring matches, so the spacing inside the expected tags is part of what
 * is tested. The last tests call the static helpers of hrpToHtml directly.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

public class hrpToHtmlTests
{
    // Writes a template in the CELL50Lib stand-in's format to a temp file and converts it.
    static (string content, string remark, string pageSize, string orientation) Convert(string body, string password = "", string currentPwd = "", string tbname = "")
    {
        // Path.GetTempFileName creates an empty file with a unique name. The workbook overwrites
        // it, and the file is removed once the conversion returns.
        string path = Path.GetTempFileName();
        // The password is HTML-encoded so it stays a valid attribute value; Cell.OpenFile compares
        // the decoded attribute exactly with the password it is handed.
        File.WriteAllText(path, "<workbook password=\"" + WebUtility.HtmlEncode(password) + "\">" + body + "</workbook>");
        string content = "", remark = "", pageSize = "", orientation = "";
        hrpToHtml.cell2html4HR(path, ref content, ref remark, ref pageSize, ref orientation, currentPwd, tbname);
        File.Delete(path);
        return (content, remark, pageSize, orientation);
    }

    /// <summary>
    /// cols and rows count cells only; Cell.GetCols and GetRows add one for the header column and
    /// row, so cells run from 1 to cols and from 1 to rows.
    /// </summary>
    static string Sheet(string cells, int cols = 1, int rows = 1, string label = "表")
    {
        return "<sheet label=\"" + label + "\" cols=\"" + cols + "\" rows=\"" + rows + "\">" + cells + "</sheet>";
    }

    // content sheets

    [Fact]
    public void Content_sheets_become_pages_with_their_print_setup()
    {
        // The var global_jian_data_v2 supplies the table's data-option. The second sheet sets no
        // margins, cells, widths or heights, so it falls back to Cell's defaults: margins 0 0 0 0,
        // column width 200 and row height 80.
        var html = Convert("<var name=\"global_jian_data_v2\">{\"id\":1}</var>"
            + "<sheet label=\"表一\" cols=\"2\" rows=\"1\" paper=\"8\" orient=\"1\" margins=\"250 200 300 150\">"
            + "<col index=\"1\" width=\"300\"/><row index=\"1\" height=\"125\"/>"
            + "<cell col=\"1\" row=\"1\" text=\"A&amp;B\" var=\"prjname\"/></sheet>"
            + "<sheet label=\"表二\" cols=\"1\" rows=\"1\" paper=\"5\" orient=\"0\"/>");

        // pageSize and orientation report the first sheet: paper 8 gives A3 and orient 1 gives
        // Landscape, while sheet two's paper 5 and orient 0 give A4 and Portrait in its own page.
        Assert.Equal("A3", html.pageSize);
        Assert.Equal("Landscape", html.orientation);
        Assert.StartsWith("<div class=\"sheets\" data-version=\"N-2016.1\">", html.content);
        Assert.Contains("<div class=\"page active\" data-print=\"PageSize:A3;PageOrientation:Landscape;Margins:23 28 18 13\" title=\"表一\">", html.content);
        // The table width is the sum of the column widths in millimetres: 300 plus the default 200
        // tenths make 30 + 20 = 50mm. The JSON quotes in data-option are written as &quot;.
        Assert.Contains("<table style=\" width:50mm;table-layout: fixed;\" data-option='{&quot;id&quot;:1}'>", html.content);
        Assert.Contains("<colgroup><col style=\"width:30mm;\" /><col style=\"width:20mm;\" /></colgroup>", html.content);
        // The XML reader unescapes A&amp;B to A&B, and the HTML escapes it again; the var
        // attribute becomes varname, and 125 tenths give a 12.5mm row.
        Assert.Contains("<tr style=\"height:12.5mm;\" ><td varname=\"prjname\"   >A&amp;B</td>", html.content);
        // Each later sheet is preceded by a PageBreak div and its page lacks the active class;
        // zero margins come out as -2 each. Carriage returns are stripped so the match doesn't
        // depend on the newline style.
        Assert.Contains("<div class=\"PageBreak\"></div>\n<div class=\"page \" data-print=\"PageSize:A4;PageOrientation:Portrait;Margins:-2 -2 -2 -2\" title=\"表二\">", html.content.Replace("\r", ""));
    }

    [Fact]
    public void Merged_blocks_span_and_the_cells_they_cover_are_hidden()
    {
        // Only column 3 lies inside the second sheet, which has three columns; the zero widths for
        // columns 5 to 10 describe columns the sheet doesn't have.
        string zeroWidths = "<col index=\"3\" width=\"0\"/>";
        for (int col = 5; col <= 10; col++)
        {
            zeroWidths += "<col index=\"" + col + "\" width=\"0\"/>";
        }
        var html = Convert(Sheet("<cell col=\"1\" row=\"1\" merge=\"2 2\" text=\"m\"/>", 2, 2)
            + Sheet(zeroWidths + "<cell col=\"3\" row=\"1\" text=\"zero\"/>", 3, 1));

        // A 2x2 merge writes one td with colspan and rowspan, and every other cell of the block
        // becomes an empty hidden td: one after it in row 1 and two in row 2.
        Assert.Contains("<td colspan=\"2\" rowspan=\"2\"   >m</td><td style=\"display:none\" ></td></tr>", html.content);
        Assert.Contains("<td style=\"display:none\" ></td><td style=\"display:none\" ></td></tr>", html.content);
        // A cell in a zero-width column is written hidden and without its text, so "zero" must not
        // appear anywhere.
        Assert.Contains("<td style=\" display:none\" ></td></tr>", html.content);
        Assert.DoesNotContain("zero", html.content);
    }

    /// <summary>
    /// Each case puts a note on cell (1,1), followed by a cell reading "next" at (2,1), and lists
    /// substrings the content must hold. The leading note field picks the kind. For example, 1 maps
    /// prjname to a101 as getNYFieldname does, 3 turns the rule 10;0;7 into an HTML-encoded formula
    /// as Cellnote2Formula does, and 0,3 hides its own cell in an 8mm row, the default 80 tenths.
    /// </summary>
    [Theory]
    [InlineData("1,prjname", " cellnote=\"1,prjname\" fieldname=\"a101\" celltype=\"info\"")]
    [InlineData("2,std,jl_unit", " fieldname=\"jl_unit\" celltype=\"group\"")]
    [InlineData("2,GB50204,/std/1,x,y", " cellstandard=\"GB50204\" cellurl=\"/std/1\"   >")]
    [InlineData("3,10;0;7;,,,c1,合格", " formula=\"(CV &lt;= (10)) &amp;&amp; (CV &gt;= (0))\" cellcheckbox=\"合格\" celltype=\"formula\" cellid=\"c1\"")]
    [InlineData("4,g1", " celltype=\"grade\" gradeid=\"g1\"")]
    [InlineData("5,h1", " celltype=\"grade_hiddenparm\" cellid=\"h1\"")]
    [InlineData("6,c2,ok", " celltype=\"grade_checkbox\" cellid=\"c2\" cellcheckboxname=\"ok\"")]
    [InlineData("0,2,", " fieldname=\"code\" colspan=\"3\"", "class=\" codeNo\"", "<td style=\" display:none\" ></td></tr>")]
    [InlineData("0,3", "<tr style=\"height:8mm;\" ><td cellnote=\"0,3\" style=\" display:none\" ></td><td   >next</td>")]
    [InlineData("0,4", " fieldname=\"code\"  class=\" codeNo\"", ">next<")]
    [InlineData("bh,1", " fieldname=\"code\"  class=\" codeNo\"")]
    [InlineData("8,v8", " cellvname=\"v8\" celltype=\"type8\"")]
    [InlineData("9,v9", " cellvname=\"v9\" celltype=\"type9\"")]
    [InlineData("30102752,v,4", " cellvname=\"v\" cellrow=\"4\" celltype=\"special\"")]
    [InlineData("7,v,", " cellvname=\"v\" celltype=\"special\"")]
    [InlineData("7,5,v,", " cellvname=\"v\" cellrow=\"5\" celltype=\"special\"")]
    [InlineData("7,v,5,", " cellvname=\"v\" cellrow=\"5\" celltype=\"special\"")]
    [InlineData("sign", " cellspecial=\"sign\" celltype=\"special\"")]
    public void Each_note_type_gives_its_attributes(string note, params string[] expected)
    {
        var html = Convert(Sheet("<cell col=\"1\" row=\"1\" note=\"" + note + "\"/><cell col=\"2\" row=\"1\" text=\"next\"/>", 2));

        foreach (string part in expected)
        {
            Assert.Contains(part, html.content);
        }
    }

    [Fact]
    public void Styles_borders_and_classes_follow_the_cell()
    {
        // Column 1 is set to 50 tenths and the others keep the default width; cell f merges
        // columns 2 and 3 of row 2.
        var html = Convert("<sheet label=\"表\" cols=\"4\" rows=\"2\"><col index=\"1\" width=\"50\"/>"
            + "<cell col=\"1\" row=\"1\" text=\"a\" size=\"9\" style=\"2\" align=\"1\"/>"
            + "<cell col=\"2\" row=\"1\" text=\"b\" size=\"12\" style=\"4\" linespace=\"3\" back=\"16777204\" font=\"仿宋\"/>"
            + "<cell col=\"3\" row=\"1\" text=\"c\" size=\"16\" style=\"2\" align=\"36\" input=\"5\"/>"
            + "<cell col=\"4\" row=\"1\" text=\"d\" font=\"仿宋\"/>"
            + "<cell col=\"1\" row=\"2\" text=\"e\" border=\"2 2 2 2\"/>"
            + "<cell col=\"2\" row=\"2\" merge=\"2 1\" text=\"f\" border=\"3 2 3 2\"/>"
            + "<cell col=\"4\" row=\"2\" text=\"g\"/></sheet>");

        // Size 9 and style 2 give a bold 9pt font, and align 1 maps to text-align:left.
        Assert.Contains("<td style=\"font-size:9pt;font-weight:bold;text-align:left; \"  >a</td>", html.content);
        // Style 4 here gives both bold and italic, and linespace 3 gives line-height 1.4em. The
        // background 16777204 with font 仿宋 gives the classes caption and fieldname, as getCss4HR
        // does.
        Assert.Contains("<td style=\"font-weight:bold;font-style:italic;font-size:12pt;line-height:1.4em; \" class=\"caption fieldname\" >b</td>", html.content);
        // Cell c gets no inline style: align 36 with input 5 yields no CSS, as the
        // getcellfontalign cases show.
        Assert.Contains("<td  class=\"caption title\" >c</td>", html.content);
        Assert.Contains("<td  class=\"fieldname\" >d</td>", html.content);
        Assert.Contains("<td   >e</td>", html.content);
        // Borders are read left, top, right, bottom, so 3 on the left and right becomes 2px and 2
        // on top and bottom becomes 1px. Cell e, with 2 on every side, gets no border style at
        // all.
        Assert.Contains("<td colspan=\"2\" style=\"border-top:1px solid #000;border-right:2px solid #000;border-bottom:1px solid #000;border-left:2px solid #000; \"  >f</td>", html.content);
        Assert.Contains("<td   >g</td>", html.content);
    }

    [Fact]
    public void Cell_kinds_give_their_text_types_and_inputs()
    {
        // &#13;&#10; puts a CR LF pair into the text attribute, and items separate their choices
        // with &#10;.
        var html = Convert(Sheet("<cell col=\"1\" row=\"1\" text=\"a&#13;&#10;b\"/>"
            + "<cell col=\"2\" row=\"1\" text=\"12\" numtype=\"1\"/>"
            + "<cell col=\"3\" row=\"1\" text=\"13\" numtype=\"1\" back=\"16777204\"/>"
            + "<cell col=\"4\" row=\"1\" text=\" 年 月 日\" numtype=\"7\"/>"
            + "<cell col=\"5\" row=\"1\" text=\"x\" numtype=\"7\"/>"
            + "<cell col=\"6\" row=\"1\" numtype=\"3\"/>"
            + "<cell col=\"7\" row=\"1\" numtype=\"4\"/>"
            + "<cell col=\"8\" row=\"1\" type=\"3\" items=\"甲&#10;乙\"/>"
            + "<cell col=\"9\" row=\"1\" type=\"2\" items=\"是&#10;否&#10;\"/>"
            + "<cell col=\"10\" row=\"1\" type=\"4\" note=\"6,c,nm\" items=\"ok\"/>"
            + "<cell col=\"11\" row=\"1\" type=\"8\" text=\"A B\"/>"
            + "<cell col=\"8\" row=\"2\" type=\"2\" items=\"有&#10;\"/>", 11, 2));

        Assert.Contains("<td   >a<br/>b</td>", html.content);
        // numtype 1 marks a number, but with the background 16777204 the cell instead gets the
        // caption class and no celltexttype.
        Assert.Contains("<td   celltexttype=\"number\" >12</td>", html.content);
        Assert.Contains("<td  class=\"caption\" >13</td>", html.content);
        // numtype 7 gives date when the text holds the 年 月 日 pattern and string otherwise; numtype
        // 3 gives date and 4 gives time even with no text.
        Assert.Contains("<td   celltexttype=\"date\" > 年 月 日</td>", html.content);
        Assert.Contains("<td   celltexttype=\"string\" >x</td>", html.content);
        Assert.Contains("<td   celltexttype=\"date\" ></td>", html.content);
        Assert.Contains("<td   celltexttype=\"time\" ></td>", html.content);
        Assert.Contains("<td   celltexttype=\"select\" ></td>", html.content);
        // Radio inputs are named sheet_col_row, 0_9_1 here, with one input and break per item; the
        // trailing newline of the item string adds no empty choice.
        Assert.Contains("celltexttype=\"radio\" ><input type=\"radio\" name=\"0_9_1\"/>是<br/><input type=\"radio\" name=\"0_9_1\"/>否<br/></td>", html.content);
        Assert.Contains("celltexttype=\"radio\" ><input type=\"radio\" name=\"0_8_2\"/>有<br/></td>", html.content);
        // The checkbox takes its name from the third field of the note 6,c,nm and its label from
        // items.
        Assert.Contains("celltexttype=\"checkbox\" ><input type=\"checkbox\" name=\"nm\" />ok</td>", html.content);
        // Barcode text is URL-encoded into the query, so the space in A B becomes %20.
        Assert.Contains("celltexttype=\"barcode\" ><img class=\"barcode\" src=\"/sheet/Code39.ashx?code=A%20B\"></td>", html.content);
    }

    // instruction sheets

    [Fact]
    public void Instruction_sheets_go_to_the_remark()
    {
        // Sheets labelled 填表说明 or 说明 go to the remark, not the content; here only the first sheet
        // has content.
        var html = Convert(Sheet("<cell col=\"1\" row=\"1\" text=\"正文\"/>")
            + Sheet("<cell col=\"1\" row=\"1\" merge=\"2 1\" text=\"一&amp;\" size=\"8\" style=\"2\" align=\"33\" input=\"5\" border=\"2 2 2 2\"/>"
                + "<cell col=\"1\" row=\"2\" text=\"二\" border=\"0 2 0 2\"/>", 2, 2, "填表说明")
            + Sheet("<cell col=\"1\" row=\"1\" text=\"三\"/>", 1, 1, "说明"));

        Assert.Contains("正文", html.content);
        Assert.DoesNotContain("一", html.content);
        Assert.DoesNotContain("三", html.content);
        Assert.StartsWith("<div class=\"SM\">", html.remark);
        // Both instruction sheets share one SM wrapper.
        Assert.Single(Regex.Matches(html.remark, "class=\"SM\""));
        // The remark page reports margins 18 10 10 13 with a trailing semicolon, although this
        // sheet sets no margins.
        Assert.Contains("<div class=\"page active\" data-print=\"PageSize:A4;PageOrientation:Portrait;Margins:18 10 10 13;\" title=\"填表说明\">", html.remark);
        // Widths are inline on each cell here, so the merge of two default columns gives 40mm.
        // Borders are white, and 2 on all four sides collapses into a single border rule.
        Assert.Contains("<td colspan=\"2\" style=\"width:40mm;font-size:8pt;font-weight:bold;text-align:left;border:1px solid #FFF; \" class=\"caption\">一&amp;</td><td style=\"display:none\" >", html.remark);
        // The border 0 2 0 2, read left, top, right, bottom, sets only the top and bottom lines.
        Assert.Contains("<td style=\"width:20mm;border-top:1px solid #FFF;border-bottom:1px solid #FFF; \" class=\"caption\">二</td>", html.remark);
        Assert.Contains("title=\"说明\"", html.remark);
        Assert.Contains(">三</td>", html.remark);
    }

    // opening

    [Fact]
    public void Known_passwords_are_tried_in_turn()
    {
        // The workbook carries a password while currentPwd stays empty, so the conversion has to
        // open it with a password of its own.
        var html = Convert(Sheet("<cell col=\"1\" row=\"1\" text=\"opened\"/>"), "<FILE_PASSWORD_2>");

        Assert.Contains(">opened</td>", html.content);
    }

    [Fact]
    public void A_file_that_its_passwords_do_not_open_gives_nothing()
    {
        string sheet = Sheet("<cell col=\"1\" row=\"1\" text=\"opened\"/>");
        // none uses a password the conversion doesn't try. givenAlone has no password in the file
        // but passes one as currentPwd, and Cell.OpenFile accepts only an exact match, so the
        // assertions expect empty output from both.
        var none = Convert(sheet, "other");
        var givenAlone = Convert(sheet, "", "<FILE_PASSWORD_2>");

        Assert.Equal("", none.content);
        Assert.Equal("", none.remark);
        Assert.Equal("", none.pageSize);
        Assert.Equal("", givenAlone.content);
        Assert.Equal("", givenAlone.remark);
    }

    [Fact]
    public void The_first_known_password_reads_the_2017_data_and_writes_raw_notes()
    {
        // Both data vars exist, and with this password the 2017 var supplies data-option. The note
        // is written raw into the td, and neither cellnote nor varname is emitted.
        var html = Convert("<var name=\"global_jian_data_v2\">new</var><var name=\"cell_json_data_2017\">old</var>"
            + Sheet("<cell col=\"1\" row=\"1\" note=\"fieldname=&quot;a101&quot;\" var=\"v\"/>"), "<FILE_PASSWORD_1>");

        Assert.Contains("data-option='old'", html.content);
        Assert.Contains("<td fieldname=\"a101\"", html.content);
        Assert.DoesNotContain("cellnote", html.content);
        Assert.DoesNotContain("varname", html.content);
    }

    [Fact]
    public void The_safety_briefing_table_reads_short_type_3_notes_as_info()
    {
        string cells = "<cell col=\"1\" row=\"1\" note=\"3,a1,x\"/><cell col=\"2\" row=\"1\" note=\"3,10;0;7;,x,y,c1\"/>";

        // The table name sys_stbzjaq changes how a type 3 note is read: with three fields it
        // becomes an info cell, while the longer rule note is still a formula.
        var html = Convert(Sheet(cells, 2), "", "", "sys_stbzjaq");

        Assert.Contains(" cellnote=\"3,a1,x\" fieldname=\"a1\" celltype=\"info\"", html.content);
        Assert.Contains(" celltype=\"formula\" cellid=\"c1\"", html.content);
    }

    // helpers

    [Theory]
    [InlineData("3,10;0;1;,,,c1,", "(CV < (10)) ")]
    [InlineData("3,10;0;2;,,,c1,", "(CV <= (10)) ")]
    [InlineData("3,10;0;3;,,,c1,", "(CV > (0))")]
    [InlineData("3,10;0;4;,,,c1,", "(CV >= (0))")]
    [InlineData("3,10;0;5;,,,c1,", "(CV <= (10)) && (CV > (0))")]
    [InlineData("3,10;0;6;,,,c1,", "(CV < (10)) && (CV > (0))")]
    [InlineData("3,10;0;7;,,,c1,", "(CV <= (10)) && (CV >= (0))")]
    [InlineData("3,10;0;8;,,,c1,", "(CV < (10)) && (CV >= (0))")]
    [InlineData("3,max(a#b);min(a#b);7;,,,c1,", "(CV <= (Math.max(a,b))) && (CV >= (Math.min(a,b)))")]
    [InlineData("3,d+5;d-5;7;,,d,c1,", "(CV <= (#d+5)) && (CV >= (#d-5))")]
    [InlineData("3,10;0;7,,,c1,", "(CV <= (10)) && (CV >= (0))")]
    [InlineData("3,10;0;9;,,,c1,", "")]
    [InlineData("3,,,,c1,", "")]
    public void Cellnote2Formula_builds_the_check_rule(string note, string formula)
    {
        // The second note field splits on semicolons into max, min and mode. Modes 1 and 2 give <
        // and <= max, 3 and 4 give > and >= min, 5 to 8 pair them, and other modes or an empty
        // rule give "". Inside a limit, # separates arguments and max/min become
        // Math.max/Math.min, while a name in the fourth field, such as d, gets a # prefix. A lone
        // upper bound keeps a trailing space.
        Assert.Equal(formula, hrpToHtml.Cellnote2Formula(note));
    }

    [Fact]
    public void getNYFieldname_maps_old_names_and_keeps_others()
    {
        Assert.Equal("a101", hrpToHtml.getNYFieldname("prjname"));
        Assert.Equal("b102", hrpToHtml.getNYFieldname("stb_result6"));
        Assert.Equal("other", hrpToHtml.getNYFieldname("other"));
    }

    [Theory]
    [InlineData(0, "0", "")]
    [InlineData(1, "0", "text-align:left;")]
    [InlineData(2, "0", "text-align:right;")]
    [InlineData(4, "0", "text-align:center;")]
    [InlineData(4, "5", "")]
    [InlineData(8, "0", "vertical-align:top;")]
    [InlineData(16, "0", "vertical-align:bottom;")]
    [InlineData(32, "0", "vertical-align:middle;")]
    [InlineData(32, "5", "")]
    [InlineData(9, "0", "text-align:left;vertical-align:top;")]
    [InlineData(17, "0", "text-align:left;vertical-align:bottom;")]
    [InlineData(33, "0", "text-align:left;vertical-align:middle;")]
    [InlineData(33, "5", "text-align:left;")]
    [InlineData(10, "0", "text-align:right;vertical-align:top;")]
    [InlineData(18, "0", "text-align:right;vertical-align:bottom;")]
    [InlineData(34, "0", "text-align:right;vertical-align:middle;")]
    [InlineData(34, "5", "text-align:right;")]
    [InlineData(12, "0", "text-align:center;vertical-align:top;")]
    [InlineData(12, "5", "vertical-align:top;")]
    [InlineData(20, "0", "text-align:center;vertical-align:bottom;")]
    [InlineData(20, "5", "vertical-align:bottom;")]
    [InlineData(36, "0", "text-align:center;vertical-align:middle;")]
    [InlineData(36, "5", "")]
    public void getcellfontalign_gives_the_css_of_the_alignment(int align, string input, string css)
    {
        // align is a sum of flags: 1 left, 2 right, 4 center, 8 top, 16 bottom and 32 middle, so
        // 33 gives left and middle. Input "5" drops the center and middle parts, so 36 gives ""
        // and 12 keeps only top.
        Assert.Equal(css, hrpToHtml.getcellfontalign(align, input));
    }

    [Theory]
    [InlineData(16, 16777204, "仿宋", "caption title")]
    [InlineData(10, 16777204, "仿宋", "caption fieldname")]
    [InlineData(10, 16777204, "宋体", "caption")]
    [InlineData(10, 0, "仿宋", "fieldname")]
    [InlineData(10, 0, "宋体", "")]
    public void getCss4HR_gives_the_classes(int fontsize, int color, string fontfamily, string css)
    {
        // The 16777204 background adds caption, font 仿宋 adds fieldname, and size 16 on that
        // background adds title; align is fixed at 36 and the last argument at 0.
        Assert.Equal(css, hrpToHtml.getCss4HR(fontsize, 36, fontfamily, color, 0));
    }

    [Fact]
    public void String_helpers_split_count_and_parse()
    {
        // SplitString counts fields from 1, so index 2 of a,b,c is b.
        Assert.Equal("b", hrpToHtml.SplitString("a,b,c", ',', 2));
        Assert.Equal("c", hrpToHtml.SplitString("a,b,c", ',', 3));
        // SubstringCount counts every occurrence, empty fields included, so a,b,,c holds three
        // commas.
        Assert.Equal(3, hrpToHtml.SubstringCount("a,b,,c", ","));
        Assert.Equal(2, hrpToHtml.SubstringCount("年月日 年月日", "年月日"));
        Assert.Equal(0, hrpToHtml.SubstringCount("abc", ","));
        // Count doesn't overlap matches, so aa fits into aaaa twice; an empty pattern throws
        // ArgumentNullException.
        Assert.Equal(2, hrpToHtml.Count("aaaa", "aa"));
        Assert.Equal(0, hrpToHtml.Count("abc", "\n"));
        Assert.Throws<ArgumentNullException>(() => hrpToHtml.Count("abc", ""));
        // isNumberic accepts a leading minus sign and rejects trailing letters.
        Assert.True(hrpToHtml.isNumberic("-12"));
        Assert.False(hrpToHtml.isNumberic("1a"));
    }

    [Fact]
    public void guid_is_a_new_32_digit_hex_string()
    {
        string id = hrpToHtml.guid();

        // The id has 32 lowercase hex digits with no dashes, and two calls give different ids.
        Assert.Matches("^[0-9a-f]{32}$", id);
        Assert.NotEqual(id, hrpToHtml.guid());
    }
}
