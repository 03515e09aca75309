/*
 * Tests libra helpers that need no device: clock text, 16-bit and IP conversions, radix sort,
 * padding, alpha fill on a bitmap, and Excel cell borders through a worksheet stub. Each test
 * calls one helper with fixed input and checks the exact output or the exception type.
 */
using System;
using System.Drawing;
using Libra;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace SGM130.Tests
{
    public class LibraTests
    {
        readonly libra lib = new libra();

        [Fact]
        public void SecondsBecomeClockText()
        {
            // 3725 s is 1 h, 2 min and 5 s.
            Assert.Equal("01:02:05", lib.sec_to_time(3725));
        }

        [Fact]
        public void ShortTextBecomesTwoBytesHighFirst()
        {
            // 4660 is 0x1234, giving 0x12 then 0x34; -1 gives 0xFF, 0xFF and 40000 overflows, so
            // the text is read as a signed 16-bit value.
            Assert.Equal(new byte[] { 0x12, 0x34 }, lib.Hex_byte("4660"));
            Assert.Equal(new byte[] { 0xFF, 0xFF }, lib.Hex_byte("-1"));
            Assert.Throws<OverflowException>(() => lib.Hex_byte("40000"));
        }

        [Fact]
        public void IpTextGoesToBytesAndBack()
        {
            byte[] ip = lib.IPtoAByte("192.168.0.7");
            Assert.Equal(new byte[] { 192, 168, 0, 7 }, ip);
            Assert.Equal("192.168.0.7", lib.ABytetoIP(ip));
            Assert.Equal("0.0.0.0", lib.ABytetoIP(null));
        }

        [Fact]
        public void MalformedIpTextThrows()
        {
            // A letter fails parsing, three parts run past the four-byte array, and 300 does not
            // fit in a byte.
            Assert.Throws<FormatException>(() => lib.IPtoAByte("192.168.a.7"));
            Assert.Throws<IndexOutOfRangeException>(() => lib.IPtoAByte("192.168.7"));
            Assert.Throws<OverflowException>(() => lib.IPtoAByte("192.168.0.300"));
        }

        [Fact]
        public void RadixSortOrdersNumbers()
        {
            int[] arr = { 170, 45, 75, 90, 802, 24, 2, 66 };
            // The largest input, 802, has three decimal digits, matching the arguments 10 and 3.
            lib.sorting(arr, 10, 3);
            Assert.Equal(new[] { 2, 24, 45, 66, 75, 90, 170, 802 }, arr);
        }

        [Fact]
        public void PaddingGoesOnBothSides()
        {
            // "7" gets two '0' before it and one ';' after it.
            Assert.Equal("007;", lib.insert_before_after("7", 2, '0', 1, ';'));
        }

        [Fact]
        public void HalfTransparentFillBlendsWithPixelUnder()
        {
            using (Bitmap bmp = new Bitmap(8, 8))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.White);
                // Alpha 128 of blue over white leaves red and green near 255 × 127 / 255 = 127,
                // hence the range 126–128, and blue at 255. Pixels (1,1) and (6,6) lie outside the
                // rectangle and stay white.
                lib.SetRectangleFromImage(bmp, Color.Blue, 128, 2, 2, 4, 4);
                Color inside = bmp.GetPixel(3, 3);
                Assert.InRange(inside.R, 126, 128);
                Assert.InRange(inside.G, 126, 128);
                Assert.Equal(255, inside.B);
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(1, 1).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(6, 6).ToArgb());
            }
        }

        [Theory]
        [InlineData(libra.ExcelLineType.Thick, Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThick)]
        [InlineData(libra.ExcelLineType.Double, Excel.XlLineStyle.xlDouble, Excel.XlBorderWeight.xlThick)]
        [InlineData(libra.ExcelLineType.None, Excel.XlLineStyle.xlLineStyleNone, Excel.XlBorderWeight.xlThin)]
        public void CellGetsFourEdges(libra.ExcelLineType type, Excel.XlLineStyle style, Excel.XlBorderWeight weight)
        {
            ExcelStub.StubWorksheet sheet = new ExcelStub.StubWorksheet();
            // The None type still sets the weight, to xlThin, alongside xlLineStyleNone.
            lib.SetCellBorders(2, 3, type, sheet);
            Excel.Borders borders = ((Excel.Range)sheet.Cells[2, 3]).Borders;
            foreach (Excel.XlBordersIndex edge in new[] { Excel.XlBordersIndex.xlEdgeTop, Excel.XlBordersIndex.xlEdgeBottom,
                Excel.XlBordersIndex.xlEdgeLeft, Excel.XlBordersIndex.xlEdgeRight })
            {
                Assert.Equal(style, borders[edge].LineStyle);
                Assert.Equal(weight, borders[edge].Weight);
            }
            // The diagonal and the neighbouring cell (2,4) stay null, so only the four edges of
            // cell (2,3) are set.
            Assert.Null(borders[Excel.XlBordersIndex.xlDiagonalUp].LineStyle);
            Assert.Null(((Excel.Range)sheet.Cells[2, 4]).Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle);
        }
    }
}
