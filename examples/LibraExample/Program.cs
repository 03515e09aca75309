/*
 * Picks one libra operation by the first command-line word, parses the remaining arguments for it,
 * calls it and prints what comes back. The "rect" and "borders" cases also build the object the
 * call works on (a white bitmap or a stub worksheet) and then read values back from it to show the
 * effect. The exit code is 0 after a printed result, 1 when "udp" gets no reply, and 2 with the
 * usage text for a missing or unknown word. Missing arguments or unparsable numbers throw from the
 * array index or int.Parse rather than falling back to the usage text.
 */
using System;
using System.Drawing;
using System.Linq;
using Libra;
using Excel = Microsoft.Office.Interop.Excel;

namespace LibraExample
{
    /// <summary>
    /// Runs one call of Libra on the values given and prints its result.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            libra lib = new libra();
            // With no arguments the word is empty, which matches no case and falls to the usage
            // text.
            string word = args.Length > 0 ? args[0] : "";
            switch (word)
            {
                case "time":
                    Console.WriteLine(lib.sec_to_time(int.Parse(args[1])));
                    break;
                case "hex":
                    Console.WriteLine(string.Join(" ", lib.Hex_byte(args[1]).Select(b => b.ToString("X2"))));
                    break;
                case "ip":
                    byte[] ip = lib.IPtoAByte(args[1]);
                    Console.WriteLine(string.Join(" ", ip) + " -> " + lib.ABytetoIP(ip));
                    break;
                case "sort":
                    // Everything after the third argument becomes the array, so "sort 10 3 5 1 4"
                    // gives arr {5, 1, 4} with 10 and 3 passed as the two ints. The array is
                    // printed after the call, so any in-place change shows.
                    int[] arr = args.Skip(3).Select(int.Parse).ToArray();
                    lib.sorting(arr, int.Parse(args[1]), int.Parse(args[2]));
                    Console.WriteLine(string.Join(" ", arr));
                    break;
                case "pad":
                    // Only the first character of each symbol argument is used, and an empty
                    // argument throws.
                    Console.WriteLine(lib.insert_before_after(args[1], int.Parse(args[2]), args[3][0], int.Parse(args[4]), args[5][0]));
                    break;
                case "rect":
                    int x = int.Parse(args[2]), y = int.Parse(args[3]), w = int.Parse(args[4]), h = int.Parse(args[5]);
                    // The bitmap is the rectangle plus a margin of x on both sides and y above and
                    // below. For example, x=10 and w=30 give a width of 50.
                    using (Bitmap bmp = new Bitmap(2 * x + w, 2 * y + h))
                    {
                        // The canvas is cleared to white first, so pixel 0,0 gives a reference
                        // colour to compare against.
                        using (Graphics g = Graphics.FromImage(bmp))
                            g.Clear(Color.White);
                        lib.SetRectangleFromImage(bmp, Color.Blue, int.Parse(args[6]), x, y, w, h);
                        bmp.Save(args[1], System.Drawing.Imaging.ImageFormat.Png);
                        // Both pixels are printed as eight hex digits in AARRGGBB order.
                        Console.WriteLine(args[1] + ": пиксель " + x + "," + y + " = " + bmp.GetPixel(x, y).ToArgb().ToString("X8")
                            + ", пиксель 0,0 = " + bmp.GetPixel(0, 0).ToArgb().ToString("X8"));
                    }
                    break;
                case "borders":
                    ExcelStub.StubWorksheet sheet = new ExcelStub.StubWorksheet();
                    int row = int.Parse(args[1]), col = int.Parse(args[2]);
                    // Enum.Parse accepts a member name or a number, and throws ArgumentException
                    // for an unknown name.
                    lib.SetCellBorders(row, col, (libra.ExcelLineType)Enum.Parse(typeof(libra.ExcelLineType), args[3]), sheet);
                    // The same cell is read back from the stub sheet to show which style and
                    // weight each edge received.
                    Excel.Borders borders = ((Excel.Range)sheet.Cells[row, col]).Borders;
                    foreach (Excel.XlBordersIndex edge in new[] { Excel.XlBordersIndex.xlEdgeTop, Excel.XlBordersIndex.xlEdgeBottom,
                        Excel.XlBordersIndex.xlEdgeLeft, Excel.XlBordersIndex.xlEdgeRight })
                        Console.WriteLine(edge + ": " + borders[edge].LineStyle + " " + borders[edge].Weight);
                    break;
                case "udp":
                    string result = "";
                    // The reply text comes back through the ref argument and is printed only when
                    // the call returns true.
                    if (lib.test_udp(byte.Parse(args[1]), args[2], int.Parse(args[3]), ref result))
                        Console.WriteLine(result);
                    else
                    {
                        Console.WriteLine("нет ответа");
                        return 1;
                    }
                    break;
                default:
                    Console.WriteLine("Использование: LibraExample.exe time SEC | hex VALUE | ip A.B.C.D | sort RANGE LENGTH N... |"
                        + " pad TEXT BEFORE SYM AFTER SYM | rect FILE.png X Y W H ALPHA | borders ROW COL LINETYPE | udp ADDRESS IP PORT");
                    return 2;
            }
            return 0;
        }
    }
}
