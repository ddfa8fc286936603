/*
 * Runs hrpToHtml.cell2html4HR on the template path in args[0], passing args[1] as the password and
 * args[2] as the table name when present (empty otherwise), then prints the page size,
 * orientation, content HTML and remark HTML.
 */
using System;

// Converts the template named on the command line: ConvertTemplate file [password] [tbname]
class Program
{
    static void Main(string[] args)
    {
        string content = "";
        string remark = "";
        string pageSize = "";
        string pageOrientation = "";
        hrpToHtml.cell2html4HR(args[0], ref content, ref remark, ref pageSize, ref pageOrientation, args.Length > 1 ? args[1] : "", args.Length > 2 ? args[2] : "");
        Console.WriteLine("PageSize: " + pageSize);
        Console.WriteLine("PageOrientation: " + pageOrientation);
        Console.WriteLine("Content:");
        Console.WriteLine(content);
        Console.WriteLine("Remark:");
        Console.WriteLine(remark);
    }
}
