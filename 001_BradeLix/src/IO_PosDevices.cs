/*
 * Drives point-of-sale hardware: it lists installed printers and serial ports, opens a cash drawer
 * through a serial port or through a printer, and prints a test slip. Per-model drawer and cutter
 * codes live in the static ReceiptPrinters table as comma-separated decimal strings. The lookup
 * methods find a model's string and SplitCodes breaks it apart. OpenDrawerRJ11Port turns each
 * number into a character and sends the whole string through RawPrinterHelper.SendStringToPrinter.
 * Failures while opening or sending are caught and reported in a MessageBox captioned with
 * APP_Config.CaptionError rather than thrown.
 */
using System;
using System.IO.Ports;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BradeLix
{
    class IO_PosDevices
    {
        /// <summary>
        /// Copies PrinterSettings.InstalledPrinters into a plain string array, growing the array by
        /// one slot for each printer found.
        /// </summary>
        public static string[] GetInstalledPrinters()
        {
            string[] pArray = new string[] { };

            // Any exception during enumeration is swallowed. The caller then gets the printers
            // collected up to that point, possibly an empty array, but never null.
            try
            {
                foreach (String printer in PrinterSettings.InstalledPrinters)
                {
                    Array.Resize<string>(ref pArray, pArray.Length + 1);
                    pArray[pArray.Length - 1] = printer;
                }
            }
            catch { }

            return pArray;
        }

        public static string[] GetSerialPortNames()
        {
            // Returns whatever SerialPort.GetPortNames reports, with no filtering or sorting.
            return System.IO.Ports.SerialPort.GetPortNames();
        }

        /// <summary>
        /// Does a linear search for the first entry whose Model exactly equals printerModel, with
        /// case-sensitive matching. An unknown or null model yields string.Empty.
        /// </summary>
        public static string GetReceiptPrinterDrawerCode(string printerModel)
        {
            string result = string.Empty;

            for (int i = 0; i < ReceiptPrinters.Length; i++)
            {
                if (ReceiptPrinters[i].Model == printerModel)
                {
                    result = ReceiptPrinters[i].DrawerCodes;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the same lookup as the drawer code but returns CutterCodes. Many models have an
        /// empty cutter string, and that empty string is returned as is.
        /// </summary>
        public static string GetReceiptPrinterCutterCode(string printerModel)
        {
            string result = string.Empty;
            for (int i = 0; i < ReceiptPrinters.Length; i++)
            {
                if (ReceiptPrinters[i].Model == printerModel)
                {
                    result = ReceiptPrinters[i].CutterCodes;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Splits on commas only and leaves any spaces inside each part; for example "27, 109"
        /// becomes "27" and " 109". An empty input gives one empty element, and a null input
        /// throws.
        /// </summary>
        public static string[] SplitCodes(string code)
        {
            char[] seperator = { ',' };
            return code.Split(seperator);
        }

        /// <summary>
        /// An empty port name makes this method do nothing at all.
        /// </summary>
        public static void OpenDrawerSerialPort(string serialPortName)
        {
            if (serialPortName != string.Empty)
            {
                try
                {
                    // Uses fixed line settings: 9600 baud, no parity, 8 data bits and one stop
                    // bit.
                    SerialPort serialPort = new SerialPort(serialPortName, 9600, Parity.None, 8, StopBits.One);

                    // Calls Open until IsOpen reports true or ten passes have run. An exception
                    // from Open leaves the loop at once and lands in the catch below.
                    for (int i = 0; i < 10; i++)
                    {
                        if (!serialPort.IsOpen) serialPort.Open();
                        else break;
                    }

                    // Writes a fixed text payload, then closes the port if it is still open.
                    serialPort.Write("01ABCDEFGHIJKLMNOPQRSTUVWXYZ");
                    if (serialPort.IsOpen) serialPort.Close();
                }
                catch
                {
                    // Any failure in creating, opening or writing to the port shows this same
                    // error box naming the port.
                    MessageBox.Show("ไม่พบพอร์ต " + serialPortName + " !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Builds the drawer's character string from a comma-separated code, such as one returned
        /// by GetReceiptPrinterDrawerCode, then sends it raw to the named printer.
        /// </summary>
        public static void OpenDrawerRJ11Port(string printerName, string receiptPrinterDrawerCode)
        {
            string sendingString = string.Empty;
            string[] drawerCharArray = SplitCodes(receiptPrinterDrawerCode);

            foreach (string drawerChar in drawerCharArray)
            {
                // Each part is parsed as a 16-bit decimal number, which tolerates surrounding
                // spaces, and becomes the character with that code. For example, "27,109" yields
                // two characters with codes 27 and 109. Parsing happens outside the try, so a
                // non-numeric part throws to the caller instead of showing the message box.
                int charCode = Convert.ToInt16(drawerChar);
                sendingString += Convert.ToChar(charCode).ToString();
            }

            try
            {
                // Only the send is guarded; a failure here shows an error box naming the printer.
                RawPrinterHelper.SendStringToPrinter(printerName, sendingString);
            }
            catch
            {
                MessageBox.Show("ไม่สามารถส่งรหัสผ่านเครื่องพิมพ์ " + printerName + " ได้ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends a short plain-text slip built from APP_Config.ProductTradeName, MainProductVersion
        /// and WebSite. The lines are space-padded and separated by Environment.NewLine. The two
        /// trailing newlines leave a blank line after the last text line.
        /// </summary>
        public static void PrintTest(string printerName)
        {
            string testString = "               PRINT TEST               ";
            testString += Environment.NewLine + "----------------------------------------";
            testString += Environment.NewLine + "             " + APP_Config.ProductTradeName + " " + APP_Config.MainProductVersion + "              ";
            testString += Environment.NewLine + "         (" + APP_Config.WebSite + ")         ";
            testString += Environment.NewLine + Environment.NewLine;

            try
            {
                // The slip is sent raw, with no page formatting. A failure shows an error box
                // instead of throwing.
                RawPrinterHelper.SendStringToPrinter(printerName, testString);
            }
            catch
            {
                MessageBox.Show("ไม่สามารถส่งข้อมูลผ่านเครื่องพิมพ์ " + printerName + " ได้ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Per-model table read by the two lookup methods, where Model must match the selected name
        /// exactly. Each code string must hold only comma-separated decimal numbers from 0 to 32767
        /// so that OpenDrawerRJ11Port can parse and convert them. Some entries contain spaces or
        /// leading zeros, such as " 5" or "07", which parse to the same values as without them. The
        /// array is a public static field, so any caller can replace or edit entries.
        /// </summary>
        public static POS_ReceiptPrinter[] ReceiptPrinters = new POS_ReceiptPrinter[] {
            new POS_ReceiptPrinter { Model = "Bixolon SRP-275", DrawerCodes = "27,112,48,55,121", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson ADP 300", DrawerCodes = "27,112,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson LX-300+", DrawerCodes = "27,112,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson M188D", DrawerCodes = "27,112,48,55,121", CutterCodes = "27,112,0, 5,250" },
            new POS_ReceiptPrinter { Model = "Epson M192C", DrawerCodes = "27,112,48,55,121", CutterCodes = "27,109" },
            new POS_ReceiptPrinter { Model = "Epson M51PD", DrawerCodes = "27,112,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson M665A", DrawerCodes = "27,112,48,55,121", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson TM-88IV", DrawerCodes = "27,112,48,55,121", CutterCodes = "27, 109" },
            new POS_ReceiptPrinter { Model = "Epson TM-88V", DrawerCodes = "27,112,48,55,121", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson TM-300D", DrawerCodes = "27,112,0,25,250", CutterCodes = "27,105" },
            new POS_ReceiptPrinter { Model = "Epson TM-H5000II", DrawerCodes = "27,113,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson TM-H6000", DrawerCodes = "27,112,48,55,121", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson TM-T60", DrawerCodes = "27,112,32,25", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson TM-L60II", DrawerCodes = "27,70,0,50,50", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson TM-T70", DrawerCodes = "27,112,48,55,121", CutterCodes = "27,109" },
            new POS_ReceiptPrinter { Model = "Epson TM-T80P", DrawerCodes = "27,112,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson TM-T88iii", DrawerCodes = "27,112,0,25,250", CutterCodes = "27,109" },
            new POS_ReceiptPrinter { Model = "Epson TM-T88iiiP", DrawerCodes = "27,112,0,64,240", CutterCodes = "27,109" },
            new POS_ReceiptPrinter { Model = "Epson TM-T883P", DrawerCodes = "27,112,0,50,250", CutterCodes = "27,109" },
            new POS_ReceiptPrinter { Model = "Epson TM-U200", DrawerCodes = "27,112,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson TM-U200B", DrawerCodes = "27,112,48,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson TM-U200D", DrawerCodes = "27,112,0,64,240", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson TM-U210D", DrawerCodes = "27,112,0,25,250", CutterCodes = "27,112,0,75,250" },
            new POS_ReceiptPrinter { Model = "Epson TM-U210PD", DrawerCodes = "27,112,0,25,250", CutterCodes = "27,112,0,75,250" },
            new POS_ReceiptPrinter { Model = "Epson TM-U220A", DrawerCodes = "27,112,0,25,250", CutterCodes = "27,105" },
            new POS_ReceiptPrinter { Model = "Epson TM-U220PD", DrawerCodes = "27,112,0,25,250", CutterCodes = "27,112,0,75,250" },
            new POS_ReceiptPrinter { Model = "Epson TM-U295", DrawerCodes = "27,112,48,55,121", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson TM-U300PD", DrawerCodes = "27,112,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson TM-U325D", DrawerCodes = "27,112,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson TM-U375", DrawerCodes = "27,112,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Epson TM-U950P", DrawerCodes = "27,112,0,50,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "IBM 4610", DrawerCodes = "27,112,0,50,250", CutterCodes = "2,12" },
            new POS_ReceiptPrinter { Model = "Ithaca PcOS 51", DrawerCodes = "27,112,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Ithaca PcOS 52", DrawerCodes = "27,112,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Ithaca POSjet", DrawerCodes = "27,112,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Ithaca 80 PLUS", DrawerCodes = "27,120,1", CutterCodes = "27,118" },
            new POS_ReceiptPrinter { Model = "Ithaca SERIES 90", DrawerCodes = "27,120,1", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Ithaca 150", DrawerCodes = "27,120,1", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Ithaca POSjet 1000", DrawerCodes = "27,120,1", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Olivetti PRT-100", DrawerCodes = "27,112,0,25,250", CutterCodes = "27,12,0,25,250" },
            new POS_ReceiptPrinter { Model = "POS-X XR-200", DrawerCodes = "27,112,0,25,250", CutterCodes = "27,105" },
            new POS_ReceiptPrinter { Model = "POS-X XR-500", DrawerCodes = "27,112,0,25,250", CutterCodes = "27,105" },
            new POS_ReceiptPrinter { Model = "Posiflex CR 4200", DrawerCodes = "27,112,80,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Posiflex AURA 5600", DrawerCodes = "27,112,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Posiflex PP6000", DrawerCodes = "27,112,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Posiflex PP7000", DrawerCodes = "27,112,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Samsung STP 131", DrawerCodes = "27,112,0,48,50", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Samsung SRP 270(1)", DrawerCodes = "27,112,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Samsung SRP 270(2)", DrawerCodes = "27,112,48,55,121", CutterCodes = "27,109,0,25,250" },
            new POS_ReceiptPrinter { Model = "Samsung SRP 270A", DrawerCodes = "27,112,0,64,240", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Samsung SRP 350", DrawerCodes = "27,110,0,25,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Star SP212", DrawerCodes = "27,7,11,55,7", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "Star SP500", DrawerCodes = "27,122,49,7", CutterCodes = "27,100,48" },
            new POS_ReceiptPrinter { Model = "Star SP2000", DrawerCodes = "27,122,49,7", CutterCodes = "27,100,48" },
            new POS_ReceiptPrinter { Model = "Star TSP 100", DrawerCodes = "7", CutterCodes = "27,100" },
            new POS_ReceiptPrinter { Model = "Star TSP200", DrawerCodes = "27,7,11,55,7", CutterCodes = "27,100,48" },
            new POS_ReceiptPrinter { Model = "Star TSP-600", DrawerCodes = "27,7,10,50,7", CutterCodes = "27,100,51" },
            new POS_ReceiptPrinter { Model = "Star TSP-700", DrawerCodes = "27,07,11,55,07", CutterCodes = "27,100,51" },
            new POS_ReceiptPrinter { Model = "TEC RKP300", DrawerCodes = "27,112,0,100,250", CutterCodes = "27,105" },
            new POS_ReceiptPrinter { Model = "TEC TRST-53", DrawerCodes = "27,112,0,100,250", CutterCodes = "27,105" },
            new POS_ReceiptPrinter { Model = "Toshiba SX2100", DrawerCodes = "27,112,32,55,255", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "TOSHIBA TEC DRJST-51", DrawerCodes = "27,112,0,100,250", CutterCodes = "27,105" },
            new POS_ReceiptPrinter { Model = "Unisys EF4272", DrawerCodes = "27,112,0,100,250", CutterCodes = "" },
            new POS_ReceiptPrinter { Model = "WASP WTP-100", DrawerCodes = "27,112,49,48,48", CutterCodes = "27,105" },
            new POS_ReceiptPrinter { Model = "WESTREX 4200", DrawerCodes = "7", CutterCodes = "20" }
        };
    }
}
