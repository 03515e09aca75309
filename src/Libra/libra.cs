using System;
using System.Collections;
using System.IO.Ports;
using System.Net.Sockets;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;
using System.Net;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System.Security.Permissions;
using System.Security.Principal;

namespace Libra
{
    public class libra
    {
        public enum ExcelLineType
        {
            DotsSmall,
            Dots,
            None,
            Normal,
            Thick,
            Double
        }
        #region constructor/destructor

        /// <summary>
        /// General libra class constructor
        /// </summary>
        public libra()
        {

        }


        /// <summary>
        /// General libra class destructor
        /// </summary>
        ~libra()
        {

        }
        #endregion

			#region sec_to_time
			///	<summary>
			///	converting value from seconds format to clock format :
		    /// HH:MM:SS. To convert into clock format enough only
		    /// remainders from dividing of the certain amount of seconds
		    /// to 60; the hours keep what is left, so 216000 gives 60:00:00.
		    /// </summary>
		    /// 
		    /// <param name = "sec">Time interval in seconds</param>
		    /// <returns>Value in clock format HH:MM:SS as string</returns>						
			///

		    public string sec_to_time(int sec)
        {
            int hour1, min1, sec1;

            // Each step keeps the remainder and carries the quotient up. Example: 3725 gives sec1
            // = 5, then 62 minutes with min1 = 2, then hour1 = 1, so the result is "01:02:05".
            sec1 = sec % 60;
            sec = sec / 60;

            min1 = sec % 60;
            sec = sec / 60;

            hour1 = sec;

            return hour1.ToString("D2") + ":" + min1.ToString("D2") + ":" + sec1.ToString("D2");
        }
		#endregion
		#region SetCellBorders
        /// <summary>
        /// Sets the cell borders.
        /// </summary>
        /// <param name="rowNumber">The row number.</param>
        /// <param name="columnNumber">The column number.</param>
        /// <param name="lineType">Type of the line.</param>
        /// <param name="_workSheet">The _work sheet.</param>
        public void SetCellBorders(int rowNumber, int columnNumber, ExcelLineType lineType, Microsoft.Office.Interop.Excel.Worksheet _workSheet)
        {
            Excel.XlLineStyle lineStyle;
            Excel.XlBorderWeight lineWeight;
            setLineStyleAndWeight(lineType, out lineStyle, out lineWeight);
            // Only the four outer edges are set; diagonal and inside borders are left as they are.
            Excel.Range FirstCell = (Excel.Range)_workSheet.Cells[rowNumber, columnNumber];
            Excel.Borders border = FirstCell.Borders;
            border[Excel.XlBordersIndex.xlEdgeTop].LineStyle = lineStyle;
            border[Excel.XlBordersIndex.xlEdgeTop].Weight = lineWeight;
            border[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = lineStyle;
            border[Excel.XlBordersIndex.xlEdgeBottom].Weight = lineWeight;
            border[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = lineStyle;
            border[Excel.XlBordersIndex.xlEdgeLeft].Weight = lineWeight;
            border[Excel.XlBordersIndex.xlEdgeRight].LineStyle = lineStyle;
            border[Excel.XlBordersIndex.xlEdgeRight].Weight = lineWeight;
        }
        #endregion
        #region setLineStyleAndWeight
        /// <summary>
        /// Sets the line style and weight.
        /// </summary>
        /// <param name="lineType">Type of the line.</param>
        /// <param name="lineStyle">The line style.</param>
        /// <param name="lineWeight">The line weight.</param>
        private void setLineStyleAndWeight(ExcelLineType lineType, out Excel.XlLineStyle lineStyle,
            out Excel.XlBorderWeight lineWeight)
        {
            // The defaults, a continuous thin line, are what Normal and any unlisted value get.
            lineStyle = Excel.XlLineStyle.xlContinuous;
            lineWeight = Excel.XlBorderWeight.xlThin;
            if (lineType == ExcelLineType.DotsSmall)
            {
                lineStyle = Excel.XlLineStyle.xlDot;
                lineWeight = Excel.XlBorderWeight.xlHairline;
            }
            else if (lineType == ExcelLineType.Thick)
            {
                lineStyle = Excel.XlLineStyle.xlContinuous;
                lineWeight = Excel.XlBorderWeight.xlThick;
            }
            else if (lineType == ExcelLineType.None)
            {
                // Only the style changes here; the weight stays thin.
                lineStyle = Excel.XlLineStyle.xlLineStyleNone;
            }
            else if (lineType == ExcelLineType.Double)
            {
                lineStyle = Excel.XlLineStyle.xlDouble;
                lineWeight = Excel.XlBorderWeight.xlThick;
            }
            else if (lineType == ExcelLineType.Dots)
            {
                lineStyle = Excel.XlLineStyle.xlDot;
            }

        }
        #endregion 

        #region converters
        /// <summary>
        /// Convert a decimal 16-bit value string to two bytes, high byte first.
        /// </summary>
        /// <param name="val">string</param>
        /// <returns>byte array</returns>
        public byte[] Hex_byte(string val)
        {
            byte[] bytes = new byte[2];      //temp array
            string ret;      //result string
            string digit;      //temp string of digit

            // short.Parse accepts only -32768..32767 and throws outside that range. A negative
            // value formats as its 16-bit two's complement: "-1" gives "FFFF", so the result is
            // {0xFF, 0xFF}. "4660" gives "1234", so the result is {0x12, 0x34}.
            ret = short.Parse(val).ToString("X4");

            digit = ret.Substring(0, 2);
            bytes[0] = Convert.ToByte(digit, 16);
            digit = ret.Substring(2, 2);
            bytes[1] = Convert.ToByte(digit, 16);


            return bytes;
        }
        #endregion 

        #region Device Discovery Area

        /// <summary>
        /// Modules udp modbus inquirer for testing is it up .
        /// Sending udp-modbus telegram (read input registers 1 and 2)
        /// to IP-host with certain modbus adress. The two answered
        /// registers are combined into one 32-bit value.
        /// </summary>
        /// <param name="mbadres">MODBUS adress</param>
        /// <param name="ip">IP adress</param>
        /// <param name="port">UDP port</param>
        /// <param name="result">Result string (the combined register value)</param>
        /// <returns>true - if ok and false if an error has occured</returns>

        public bool test_udp(byte mbadres, string ip, int port, ref string result)
        {
            UdpClient udp_temp = null;
            try
            {
                byte[] data;  // data stream buffer
                byte[] dat = new byte[4];  // data stream buffer
                // The request is a Modbus TCP style frame sent over UDP. Bytes 0-1 are the
                // transaction id, 2-3 the protocol id (0), and 4-5 the count of bytes that follow
                // (6: unit id, function, start register, register count).
                udp_temp = new UdpClient(ip, port); // udp-client object
                udp_temp.Client.ReceiveTimeout = 1000; // a silent device gives false, not a hang
                IPEndPoint end_point = new IPEndPoint(IPAddress.Parse(ip), port);  // universal ip
                byte[] tel = new byte[12];   // modbus telegram
                tel[0] = 1;  //short 
                tel[1] = 5;
                tel[2] = 0;  // character
                tel[3] = 0;
                tel[4] = 0;  // hight ,next
                tel[5] = 6;   // low
                tel[6] = mbadres;   // adress
                // Function 4 reads input registers. The start register is 1 and the count is 2, so
                // the reply carries 4 data bytes.
                tel[7] = 4;   // function
                tel[8] = 0;   // first reg. hight		   	   	      			   			      			   			    
                tel[9] = 1;   // low		   
                tel[10] = 0;   // number of reg . hight		   	   	      			   			      			   			    
                tel[11] = 2;   // low		   

                udp_temp.Send(tel, 12); // send telegram
                data = udp_temp.Receive(ref end_point);

                // In the reply, bytes 0-6 are the header, 7 is the function and 8 the byte count,
                // so register data sits at 9..12, high byte first. Each register's bytes are
                // swapped so BitConverter on a little-endian machine reads the first register as
                // the low word. Example: registers 0x0001 and 0x0002 give 0x00020001 = 131073.
                dat[0] = data[10];
                dat[1] = data[9];
                //first word  <<============>>


                dat[2] = data[12];
                // A reply shorter than 13 bytes throws here and ends in the catch, which returns
                // false and leaves result unchanged.
                dat[3] = data[11];
                //second word  <<============>>

                result = BitConverter.ToInt32(dat, 0).ToString();


                return true;
            }
            catch
            {

                return false;
            }
            finally { if (udp_temp != null) udp_temp.Close(); }
        }


        /// <summary>
        /// Convert ip string format to array.
        /// </summary>
        /// <param name="ip">string</param>
        /// <returns>ip array</returns>
        public byte[] IPtoAByte(String ip)
        {
            string[] buff_ip;   // ip adress buffer
            byte[] abuff_ip = new byte[4];   // ip adress buffer of arrays



            buff_ip = ip.Split('.');  // split ip adress to byte sequence

            abuff_ip[0] = byte.Parse(buff_ip[0]);  //first byte
            abuff_ip[1] = byte.Parse(buff_ip[1]);  // second byte
            abuff_ip[2] = byte.Parse(buff_ip[2]);  // third byte
            abuff_ip[3] = byte.Parse(buff_ip[3]);  // fourth byte

            return abuff_ip;
        }

        /// <summary>
        /// Convert ip array format to string.
        /// </summary>
        /// <param name="ip">array</param>
        /// <returns>ip string</returns>
        public string ABytetoIP(byte[] ip)
        {

            if (ip == null)
                ip = new byte[4];        // if wrong  ip adress


            string adip = ip[0].ToString() + "." + ip[1].ToString() + "." + ip[2].ToString() + "." + ip[3].ToString();
            return adip;
        }
        #endregion //Device Discovery Area
		
		 #region setRectangleToImage
        /// <summary>
        /// Sets the rectangle to image.
        /// </summary>
        /// <param name="ImageSource">The image source.</param>
        /// <param name="BackColor">Color of the back.</param>
        /// <param name="Transparent">The transparent.</param>
        /// <param name="XBegin">The x begin.</param>
        /// <param name="YBegin">The y begin.</param>
        /// <param name="Width">The width.</param>
        /// <param name="Height">The height.</param>
        public void SetRectangleFromImage(
System.Drawing.Image ImageSource,
System.Drawing.Color BackColor, 
int Transparent, 
int XBegin,
int YBegin,
int Width,
int Height)
        {

            // Graphics.FromImage throws for images with an indexed pixel format.
            using (Graphics G =
    Graphics.FromImage(ImageSource))
            {

                // Transparent is the alpha and must be 0..255, or Color.FromArgb throws. Below 255
                // the fill blends with the existing pixels.
                using (Brush B = new SolidBrush(Color.FromArgb

                (Transparent, BackColor)))
                {

                    G.FillRectangle(B, XBegin, YBegin, Width, Height);
                }
            }
        }
        #endregion

        #region sorting

        /// <summary>
        /// Radix sort of non-negative integers, lowest digit first
        /// </summary>
        /// <param name="arr">Array for sorting</param>
        /// <param name="range">Radix (number of buckets)</param>
        /// <param name="length">Number of digits to sort by</param>
        public void sorting(int[] arr, int range, int length)
        {
            // каждой цифре соответствует корзина в соответсвенно с этой цифрой 
            ArrayList[] pool = new ArrayList[range];
            for (int i = 0; i < range; i++)

                pool[i] = new ArrayList();
            //в зависимости от номера цикла - сначала младшую цифру, затем старшую
            for (int cycle = 0; cycle < length; cycle++)
            {
                for (int i = 0; i < arr.Length; i++)
                {
                    // каждый элемент массива помещается в корзину tempNumber
                    int tempNumber = arr[i] % (int)Math.Pow(range, (cycle + 1)) / (int)Math.Pow(range, cycle);
                    // в соответствии с ключом, число помещается в определенную корзину
                    pool[tempNumber].Add(arr[i]);
                }
                // количество выполнения шагов, равно количеству разрядов, по которым идёт сортировка
                // каждый шаг складывает новый массив
                int count = 0;
                for (int i = 0; i < range; i++)
                {
                    for (int j = 0; j < pool[i].Count; j++)
                    {
                        // цикл, который помещает в arr[] *новое* значение
                        // содержащиеся в корзинах, в соответсвующем порядке 
                        arr[count++] = (int)pool[i][j];

                    }
                }

                // после проверки всех чисел, необходимо удалить все значения из корзин,
                // т.к. все числа разместились согласно цифре
                for (int j = 0; j < range; j++)
                    pool[j].Clear();
            }
        }

        // число из всех цифр строки
        private int only_digit(string value)
        {
            // All non-digit runs are removed: "a1-b2" gives 12. A string with no digits throws
            // FormatException.
            int digit = Convert.ToInt32(System.Text.RegularExpressions.Regex.Replace(value, "[^\\d]+", ""));
            return digit;
        }

        // добавляет символы sym1 перед строкой и символы sym2 после неё
        public string insert_before_after(string str, int before, char sym1, int after, char sym2)
        {
            string temp = "";

            // A zero or negative count adds nothing on that side.
            for (int j = 0; j < before; j++)
            {
                temp = temp + sym1;
            }
            temp = temp + str;
            for (int j = 0; j < after; j++)
            {
                temp = temp + sym2;
            }

            return temp;
        }

        #endregion //sorting
    }

}
