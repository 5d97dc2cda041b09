/*
 * A single shared helper object, reached through the lazily created Default property, for a
 * Windows Forms desktop app. It gathers message boxes and file dialogs, file and string slicing,
 * typed reads from IDataReader fields and Excel interop Range cells, JSON and XML conversion, HTTP
 * calls through RestSharp, image resizing, PDF building and splitting with PdfSharp, per-user
 * encryption through ProtectedData, and predicate combinators. Apart from the _default instance
 * and the static random and SizeSuffixes fields, no state is kept between calls. Many methods
 * catch their own exceptions and return "", null, 0 or default(T), logging through Log and
 * sometimes showing an AlertMessage box, so callers must test return values rather than expect
 * exceptions. Some helpers build on others: Split and Right rely on Left-style Substring guards,
 * GetFilename uses Right, ListToExcel uses getColumnName, and ConvertImageToPDF uses
 * IsCorrectFileExtension.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Components.Extensions;
using Components.Utilities;
using static Components.MDataGridViewAttributes;

using System.Net;

namespace Components
{
    /// <summary>
    /// No constructor is declared, so the compiler supplies a public parameterless one and callers
    /// may create their own instances besides Default; they behave identically because the class
    /// has no instance fields.
    /// </summary>
    public class AppUtils
    {
        /// <summary>
        /// Backing field for Default; it stays null until Default is read the first time.
        /// </summary>
        private static AppUtils _default;

        public static AppUtils Default
        {
            get
            {
                // The instance is created on the first read and reused after that. The check and
                // assignment take no lock, but since the class holds no instance fields any
                // instance created here behaves the same as any other.
                if (_default == null) { _default = new AppUtils(); };
                return _default;
            }
        }

        /// <summary>
        /// This method is used for getting main path
        /// </summary>
        /// <returns></returns>
        public string getExecutionPath()
        {
            try
            {
                // GetExecutingAssembly returns the assembly that contains AppUtils, so this is the
                // folder of that assembly's file, which is not necessarily the folder of the
                // program that started the process.
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
            catch (Exception e)
            {
                // On failure the error is both logged and shown in a message box, then control
                // falls through to the empty-string return, so callers get "" and never an
                // exception.
                Log.Error("Cannot return execution path. Error: " + e.Message);
                AlertMessage("Cannot return execution path. " + Environment.NewLine + "Error: " + e.Message);
            }
            return "";
        }

        /// <summary>
        /// Message Dialog
        /// </summary>
        /// <param name="message"></param>
        public DialogResult ShowMessageDialog(string message)
        {
            // A Yes/No question box captioned with Application.ProductName; the caller compares
            // the returned DialogResult with Yes or No.
            return MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Message Dialog
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        public DialogResult ShowMessageDialog(string title, string message)
        {
            // Same Yes/No question box as the one-argument overload, but with a caller-chosen
            // caption in place of the product name.
            return MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// For Showing message box with alert error
        /// </summary>
        /// <param name="message"></param>
        public void AlertMessage(string message, bool IsSuccess = false)
        {
            // IsSuccess only switches the icon, Information when true and Error by default; there
            // is always a single OK button, so the dialog result is not returned.
            MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, IsSuccess ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        /// <summary>
        /// For Showing message box with alert error
        /// </summary>
        /// <param name="message"></param>
        public void AlertMessage(string title, string message, bool IsSuccess = false)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, IsSuccess ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        /// <summary>
        /// for return byte array of file and extension type(.pdf, .doc)
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>byte, Extension</returns>
        public Tuple<byte[], string> getByteFile(string filename)
        {
            // Reads the whole file into a byte array sized from the stream length and pairs it
            // with the extension, dot included and case kept, so "C:\docs\report.PDF" gives
            // ".PDF". Any failure, such as a missing file, no read access or a file too large for
            // one array, is logged and turned into a null tuple with no message box.
            try
            {
                byte[] bytes = null;
                string extension = "";
                long fileSize = 0;
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    fileSize = fs.Length;
                    bytes = new byte[fileSize];
                    fs.Read(bytes, 0, System.Convert.ToInt32(fileSize));
                    fs.Close();
                }
                // FileInfo takes the extension from the path text only, so it reflects the name
                // and not the file's content.
                FileInfo fileInfo = new FileInfo(filename);
                extension = fileInfo.Extension;
                return new Tuple<byte[], string>(bytes, extension);

            }
            catch (Exception e)
            {
                Log.Error("Cannot get bytes data from file " + filename + ". Error: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// To format currency value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string formatCurrency(Double value, string formatter)
        {
            // Double.ToString with a format string follows the current culture, so "N2" turns
            // 1234.5 into "1,234.50" under an English culture but uses other separators elsewhere.
            return value.ToString(formatter);
        }

        /// <summary>
        /// Write byte array to file
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public string writeFile(byte[] bytes, string filename)
        {
            try
            {
                // WriteAllBytes creates the file or overwrites an existing one. The same path is
                // returned on success so callers can pass it on; "" signals a failure that has
                // already been logged and shown to the user.
                File.WriteAllBytes(filename, bytes);
                return filename;
            }
            catch (Exception e)
            {
                Log.Error("Attached file is not available." + "Error: " + e.Message);
                AlertMessage("Attached file is not available." + "\n" + "Error: " + e.Message);
                return "";
            }
        }

        /// <summary>
        /// Open File Dialog For Select One File
        /// </summary>
        /// <param name="title"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public string OpenFileDialog(string title, string filter)
        {
            // Delegates to the multi-select overload with multi-select off, then maps a cancelled
            // dialog (null) or an empty selection to null; otherwise the single chosen path is
            // returned.
            var fileResult = OpenFileDialog(title, false, filter);

            if (fileResult == null)
            {
                return null;
            }

            if (fileResult.Count == 0)
            {
                return null;
            }

            return fileResult[0];
        }

        /// <summary>
        /// Open File Dialog For Select Multiple File
        /// </summary>
        /// <param name="title"></param>
        /// <param name="multipleSelect"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<string> OpenFileDialog(string title, bool multipleSelect, string filter)
        {
            // A new dialog is built on each call. FileName is cleared so no name is prefilled, and
            // RestoreDirectory makes the dialog put the process's current directory back after it
            // closes.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = title;
            openFileDialog.Filter = filter;
            openFileDialog.FileName = "";
            openFileDialog.Multiselect = multipleSelect;
            openFileDialog.RestoreDirectory = true;
            // FileNames holds every chosen path, a single entry when Multiselect is off; a
            // cancelled dialog returns null rather than an empty list.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                return new List<string>(openFileDialog.FileNames);
            }
            return null;
        }

        /// <summary>
        /// To return left chars
        /// </summary>
        /// <param name="value"></param>
        /// <param name="start"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public string Left(string value, int start, int length)
        {
            // Works as Substring(start, length): null or empty input gives "", and any start or
            // length outside the string, such as Left("ABC", 1, 5), makes Substring throw, which
            // is turned into "" rather than a shortened piece.
            if (IsNullOrEmpty(value))
            {
                return "";
            }
            try
            {
                return value.Substring(start, length);
            }
            catch (ArgumentOutOfRangeException)
            {
                return "";
            }
        }

        /// <summary>
        /// To return right chars
        /// </summary>
        /// <param name="value"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        public string Right(string value, int start)
        {
            // Returns the tail from start to the end, so Right("ABCDEF", 2) gives "CDEF". A start
            // equal to the length gives "", and a negative start or one past the length throws in
            // Substring and is mapped to "".
            if (IsNullOrEmpty(value))
            {
                return "";
            }
            try
            {
                return value.Substring(start, value.Length - start);
            }
            catch (ArgumentOutOfRangeException)
            {
                return "";
            }
        }

        /// <summary>
        /// To return left chars
        /// </summary>
        /// <param name="value"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public string Left(string value, int length)
        {
            // Takes the first length characters; asking for more than the string holds returns ""
            // rather than the whole string, because the range check in the three-argument overload
            // fails.
            return Left(value, 0, length);
        }

        /// <summary>
        /// To split string in same format
        /// </summary>
        /// <param name="value"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public List<string> Split(string value, params int[] length)
        {
            // Cuts value into consecutive fixed-width pieces in the order of the length arguments.
            // For "ABCDEFGH" with lengths 4, 2, 2 the pieces start at 0, 4 and 6 and give "ABCD",
            // "EF" and "GH". A piece that would run past the end comes back "" from Left and is
            // dropped, so the list can be shorter than the number of lengths given.
            List<string> result = new List<string>();
            if (IsNullOrEmpty(value))
            {
                return result;
            }

            int firstPos = 0;
            string extractValue = "";
            for (int index = 0; index < length.Length; index++)
            {
                // The first piece starts at 0 and sets firstPos to its own length; later pieces
                // add theirs, so after each pass firstPos equals the sum of the lengths handled so
                // far.
                if (index == 0)
                {
                    extractValue = Left(value, firstPos, length[index]);
                    firstPos = length[index];
                    if (NoneNullOrEmpty(extractValue))
                    {
                        result.Add(extractValue);
                    }
                    continue;
                }
                // firstPos advances even when this piece was dropped as empty, so each later piece
                // still starts at the offset its earlier lengths imply.
                extractValue = Left(value, firstPos, length[index]);
                if (NoneNullOrEmpty(extractValue))
                {
                    result.Add(extractValue);
                }
                firstPos += length[index];
            }

            return result;
        }

        /// <summary>
        /// To get string value from range
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string GetString(Microsoft.Office.Interop.Excel.Range range)
        {
            // A null range or an empty cell gives "". Otherwise the cell's Value is concatenated
            // with "", so numbers and dates become their ToString text under the current culture;
            // a numeric cell holding 5 gives "5".
            if (range == null)
            {
                return "";
            }

            if (range.Value == null) { return ""; }
            return (range.Value + "");
        }

        /// <summary>
        /// To format date in formatDate format
        /// </summary>
        /// <param name="formatDate"></param>
        /// <returns></returns>
        public string GetDate(string formatDate)
        {
            // Formats the current local time with a standard or custom DateTime format string such
            // as "yyyyMMdd".
            return DateTime.Now.ToString(formatDate);
        }

        /// <summary>
        /// Created once when the class is first used and shared by every RandomString call on every
        /// instance.
        /// </summary>
        private static readonly Random random = new Random();

        /// <summary>
        /// To generate random string length n and result
        /// will be in format ABCDEFG
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public string RandomString(int length)
        {
            // The alphabet is A-Z and 0-9. A length of 0 gives "", and a negative length makes
            // Enumerable.Repeat throw. One shared generator, so calls within one clock tick differ.
            return new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", length)
                .Select(s => s[random.Next(s.Length)]).ToArray());
        }

        /// <summary>
        /// To open save dialog
        /// </summary>
        /// <param name="title"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public string openFileSaveDialog(string title, string filter)
        {
            // Returns the chosen path, or "" on cancel, unlike the open-file helpers, which return
            // null; callers must test for the empty string. The file itself is not created here.
            SaveFileDialog openFileDialog = new SaveFileDialog();
            openFileDialog.Title = title;
            openFileDialog.Filter = filter;
            openFileDialog.FileName = "";
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                return openFileDialog.FileName;
            }
            return "";
        }

        /// <summary>
        /// Copy properties of entity T from source to destination
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        public void CopyProperties<T>(T source, T destination)
        {
            // Reflects on the compile-time type T, not the runtime type, so when T is a base type
            // the extra properties of a subclass are not copied. Each value read from the source
            // getter is assigned as is, so reference-typed properties end up shared by both
            // objects.
            var sourceProperties = typeof(T).GetProperties().Where(x => x.CanRead).ToList();
            var destinationProperties = typeof(T).GetProperties().Where(x => x.CanWrite).ToList();

            foreach (var sourceProp in sourceProperties)
            {
                // A readable property with no writable counterpart of the same name, such as a
                // get-only one, is skipped.
                if (destinationProperties.Any(x => x.Name == sourceProp.Name))
                {
                    var p = destinationProperties.First(x => x.Name == sourceProp.Name);
                    if (p.CanWrite)
                    { // check if the property can be set or no.

                        p.SetValue(destination, sourceProp.GetValue(source, null), null);
                    }
                }
            }
        }

        /// <summary>
        /// For gettig permission
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public List<Tuple<string, string>> getPermission(Control control)
        {
            // Collects (permission code, display text) pairs for everything under control that has
            // a PermissionCode: top-level items of the first MenuStrip found and their direct
            // drop-down items, then MButton and MRadioButton controls. Ampersands, the Windows
            // Forms mnemonic marker, are stripped from texts, so "&File" becomes "File".
            List<Tuple<string, string>> result = new List<Tuple<string, string>>();
            Tuple<string, string> item = null;
            // Only the first MenuStrip returned by getAllControl is read; any further menu strips
            // under the control are not scanned.
            List<Control> menu = ValidationUtilities.Default.getAllControl(control, typeof(MenuStrip)).ToList();
            if (menu.Count >= 1)
            {
                MenuStrip menuStrip = (MenuStrip)menu[0];
                if (menuStrip != null)
                {
                    foreach (ToolStripItem toolStripItem in menuStrip.Items)
                    {
                        if (toolStripItem != null)
                        {
                            // Every top-level item of the menu must be an MToolStriptMenuItem: the
                            // cast is direct, and another item type there throws
                            // InvalidCastException to the caller.
                            MToolStriptMenuItem menuItem = (MToolStriptMenuItem)toolStripItem;

                            if (menuItem != null && menuItem.PermissionCode.NonNullOrEmpty())
                            {
                                item = new Tuple<string, string>(menuItem.PermissionCode, menuItem.Text.Replace("&", ""));

                                result.Add(item);

                                // Only one level of drop-down items is read, and only items whose
                                // exact type is MToolStriptMenuItem; deeper submenus and other
                                // item kinds are not collected. A drop-down item is reached only
                                // when its parent item has a permission code itself.
                                if (menuItem.DropDownItems.Count > 0)
                                {
                                    foreach (ToolStripItem dropDownItem in menuItem.DropDownItems)
                                    {
                                        if (dropDownItem.GetType() == typeof(MToolStriptMenuItem))
                                        {
                                            MToolStriptMenuItem dropDownMenuItem = (MToolStriptMenuItem)dropDownItem;

                                            if (dropDownMenuItem != null && dropDownMenuItem.PermissionCode.NonNullOrEmpty())
                                            {
                                                item = new Tuple<string, string>(dropDownMenuItem.PermissionCode, dropDownMenuItem.Text.Replace("&", ""));

                                                result.Add(item);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }

            }

            // The exact GetType comparison below keeps only controls whose runtime type is MButton
            // itself, not a subclass of it.
            var buttons = ValidationUtilities.Default.getAllControl(control, typeof(MButton)).ToList();
            buttons.ForEach(y =>
            {
                if (typeof(MButton) == y.GetType())
                {
                    MButton button = (MButton)y;
                    if (button != null && button.PermissionCode.NonNullOrEmpty())
                    {
                        // Button labels are normalised so SEARCH and RELOAD both become VIEW, then
                        // prefixed with the container's Text: a form titled "Customer" with a
                        // button "&SEARCH" gives "Customer_VIEW". Replace is case-sensitive, so
                        // "Search" is left unchanged.
                        var buttonName = button.Text;
                        buttonName = buttonName.Replace("&", "");
                        buttonName = buttonName.Replace("SEARCH", "VIEW");
                        buttonName = buttonName.Replace("RELOAD", "VIEW");

                        item = new Tuple<string, string>(button.PermissionCode, control.Text + "_" + buttonName);
                        result.Add(item);
                    }
                }
            });

            // Radio buttons get the same treatment as buttons: exact-type match, ampersands
            // removed, SEARCH and RELOAD mapped to VIEW, and the container's Text as prefix.
            var radioButtons = ValidationUtilities.Default.getAllControl(control, typeof(MRadioButton)).ToList();
            radioButtons.ForEach(y =>
            {
                if (typeof(MRadioButton) == y.GetType())
                {
                    MRadioButton button = (MRadioButton)y;
                    if (button != null && button.PermissionCode.NonNullOrEmpty())
                    {
                        var buttonName = button.Text;

                        buttonName = buttonName.Replace("&", "");
                        buttonName = buttonName.Replace("SEARCH", "VIEW");
                        buttonName = buttonName.Replace("RELOAD", "VIEW");


                        item = new Tuple<string, string>(button.PermissionCode, control.Text + "_" + buttonName);
                        result.Add(item);
                    }
                }
            });
            // Pairs are added in the order found and duplicates are kept, so one permission code
            // can appear more than once.
            return result;
        }

        /// <summary>
        /// Check if variable is null or empty
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool IsNullOrEmpty(object obj)
        {
            // Tests through ToString, so any object whose ToString returns "" counts as empty;
            // DBNull.Value, whose ToString is "", counts as empty too. Arguments typed as string
            // at compile time go to the string overload instead.
            if (obj == null)
            {
                return true;
            }
            if (obj.ToString() == "")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Open folder dialog.
        /// </summary>
        /// <returns></returns>
        public string openFolderBrowsing()
        {
            // Returns the chosen folder, or null on cancel; the dialog opens with its default
            // settings because no start folder is set.
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                return dialog.SelectedPath;
            }

            return null;
        }

        /// <summary>
        /// Get all IP Address of this machine
        /// </summary>
        /// <returns></returns>
        public string GetLocalIPAddress()
        {
            // Resolves this machine's own host name through DNS and keeps only IPv4 entries,
            // joined with ";" in the order DNS returns them, so addresses a and b give "a;b". With
            // no IPv4 address the result is "". Nothing is caught here, so a DNS failure reaches
            // the caller.
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            string ipAddresses = "";
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    ipAddresses += ip.ToString() + ";";
                }
            }
            // Trims the single trailing separator the loop leaves after the last address.
            if (ipAddresses.EndsWith(";"))
            {
                ipAddresses = ipAddresses.Substring(0, ipAddresses.Length - 1);
            }
            return ipAddresses;
        }

        /// <summary>
        /// Convert Excel date value to DateTime value
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public DateTime getDate(Microsoft.Office.Interop.Excel.Range range)
        {
            // A null range returns DateTime.Now. On the text path TryParse overwrites result with
            // DateTime.MinValue when parsing fails, so an empty cell (null + "" is "") or
            // unreadable text gives MinValue, not the current time.
            DateTime result = DateTime.Now;
            if (range == null)
            {
                return result;
            }

            // A numeric cell is read as an OLE Automation date serial. Any other value, a date
            // cell's DateTime too, is turned into text before parsing.
            if (range.Value is double)
                result = DateTime.FromOADate((double)range.Value); // Convert it, if it is a valid OLE Date.
            else
                DateTime.TryParse(range.Value + "", out result); // A date-time string from Excel

            return result;
        }

        /// <summary>
        /// To validate email
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        public bool IsValidEmail(string email)
        {
            // MailAddress also accepts a display name followed by an address in angle brackets;
            // its Address property then differs from the input, so the comparison rejects those
            // and only a bare address passes. Null, empty or malformed input makes the constructor
            // throw and gives false.
            try
            {
                var addr = new MailAddress(email);

                return addr.Address == email;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Convert excel range to integer value
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public int getInt(Microsoft.Office.Interop.Excel.Range range)
        {
            // Every "#" and "$" is stripped before parsing, so "$1200" gives 1200. int.TryParse
            // accepts only an optional sign and digits with surrounding spaces, so "12.5" or
            // "1,200" give 0, as do null and empty cells.
            if (range == null)
            {
                return 0;
            }

            if (range.Value == null) { return 0; }

            int intValue = 0;
            string input = range.Value + "";

            return int.TryParse(input.Replace("#", "").Replace("$", ""), out intValue) ? intValue : 0;
        }

        /// <summary>
        /// Converter a color from .NET Framework color type to HexColor
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public string HexConverter(System.Drawing.Color c)
        {
            // Alpha is dropped and each channel becomes two upper-case hex digits:
            // Color.FromArgb(255, 10, 255) gives "#FF0AFF".
            return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }

        /// <summary>
        /// Converter a color from .NET Framework color type to RGB
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public string RGBConverter(System.Drawing.Color c)
        {
            // Alpha is dropped; Color.FromArgb(255, 10, 255) gives "RGB(255,10,255)".
            return "RGB(" + c.R.ToString() + "," + c.G.ToString() + "," + c.B.ToString() + ")";
        }

        /// <summary>
        /// Tries point sizes 1 to 100 in order and stops at the first size whose measured text is
        /// too big, returning that size minus 0.5: if 13 is the first to overflow, the result is
        /// 12.5. Width gets 5 units of slack and height none. When every size fits, 100 is
        /// returned; empty text gives 10.
        /// </summary>
        public float FindBestFontSize(Graphics graphics, string text,
            int rectangleWidth, int rectangleHeight, string fontName)
        {
            if (text.Length > 0)
            {
                float bestSize = 100;
                for (int i = 1; i <= 100; i++)
                {
                    // Each trial font is disposed right after it is measured, so the loop does not
                    // keep up to a hundred GDI+ font handles alive.
                    using (Font test_font = new Font(fontName, i))
                    {
                        // See how much space the text would need.
                        SizeF size =
                            graphics.MeasureString(text, test_font);
                        if ((size.Width - 5 > rectangleWidth) ||
                            (size.Height > rectangleHeight))
                        {
                            bestSize = i - 0.5f;
                            break;
                        }
                    }
                }

                return bestSize;
            }
            return 10;
        }

        /// <summary>
        /// To convert data reader field to integer
        /// </summary>
        /// <param name="record"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public int getInt(IDataReader record, string fieldName)
        {
            // DBNull gives 0. Other values go through ToString and int.TryParse, so a decimal
            // field holding 3.0 fails, is logged and shown in a message box, and 0 is returned
            // because TryParse sets result to 0 on failure.
            int result = 0;


            if (record[fieldName] is DBNull) { return 0; }

            if (int.TryParse(record[fieldName].ToString(), out result))
            {
                return result;
            }

            Log.Error("Cannot convert to integer of fieldname  " + fieldName);
            Default.AlertMessage("Cannot convert to integer of fieldname  " + fieldName);

            return result;
        }

        /// <summary>
        /// To get integer null
        /// </summary>
        /// <param name="record"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public int? getIntNull(IDataReader record, string fieldName)
        {
            // Unlike getInt, DBNull becomes null; a value that fails to parse still returns 0, not
            // null, after the error is logged and shown, because TryParse leaves result at 0.
            int result = 0;


            if (record[fieldName] is DBNull) { return null; }

            if (int.TryParse(record[fieldName].ToString(), out result))
            {
                return result;
            }

            Log.Error("Cannot convert to integer of fieldname  " + fieldName);
            Default.AlertMessage("Cannot convert to integer of fieldname  " + fieldName);

            return result;
        }

        /// <summary>
        /// To convert IDataReader field to string
        /// </summary>
        /// <param name="record"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public string GetString(IDataReader record, string fieldName)
        {
            // DBNull gives ""; any other value is turned into text by concatenation, so numbers
            // and dates follow the current culture's formatting.
            if (record[fieldName] is DBNull)
            {
                return "";
            }

            return "" + record[fieldName];
        }

        /// <summary>
        /// To get IDataReader field as byte array
        /// </summary>
        /// <param name="record"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public byte[] GetByteFile(IDataReader record, string fieldName)
        {
            // DBNull gives null. The value must already be a byte array: any other type, such as a
            // string column, makes the cast throw InvalidCastException to the caller.
            if (record[fieldName] is DBNull)
            {
                return null;
            }

            return (byte[])record[fieldName];
        }

        /// <summary>
        /// To convert IDataReader field to boolean
        /// </summary>
        /// <param name="record"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public bool GetBoolean(IDataReader record, string fieldName)
        {
            // DBNull gives false. Convert.ToBoolean takes bool values, numbers (non-zero is true)
            // and the strings "True" or "False" in any case; other strings such as "1" or "Y"
            // throw FormatException to the caller.
            if (record[fieldName] is DBNull)
            {
                return false;
            }

            return Convert.ToBoolean(record[fieldName]);
        }

        /// <summary>
        /// To convert IDataReader field to double
        /// </summary>
        /// <param name="record"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public double GetDouble(IDataReader record, string fieldName)
        {
            if (record[fieldName] is DBNull)
            {
                return 0;
            }

            return Convert.ToDouble(record[fieldName]);
        }

        /// <summary>
        /// To convert Double String to double value
        /// </summary>
        /// <param name="doubleValue"></param>
        /// <returns></returns>
        public double GetDouble(string doubleValue)
        {
            // Text that double.TryParse rejects, null included, yields 0 because TryParse sets
            // result to 0 on failure, so a parse failure cannot be told apart from a real zero.
            // Separators follow the current culture.
            double result = 0;

            double.TryParse(doubleValue, out result);

            return result;
        }

        /// <summary>
        /// To convert data reader to DateTime value
        /// </summary>
        /// <param name="record"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public DateTime? GetDateTime(IDataReader record, string fieldName)
        {
            // DBNull gives null, so callers can tell a missing date from DateTime.MinValue.
            if (record[fieldName] is DBNull)
            {
                return null;
            }
            // A DateTime value is kept whole, milliseconds too; text is parsed under the current
            // culture.
            return Convert.ToDateTime(record[fieldName]);
        }

        /// <summary>
        /// DBNull gives defaultValue. Otherwise the value's text is parsed case-sensitively as a
        /// member name or a number; a numeric value is accepted even if no member has it, and an
        /// unknown name throws ArgumentException. T must be an enum type, or Enum.Parse throws.
        /// </summary>
        public T GetEnum<T>(IDataReader record, string fieldName, T defaultValue)
        {
            if (record[fieldName] is DBNull) { return defaultValue; }
            return (T)Enum.Parse(typeof(T), "" + record[fieldName]);
        }

        /// <summary>
        /// Convert number to string value in English. Exp: 1000 => one thousand
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public string NumberToWords(int number)
        {
            // Words are built by recursing on groups of millions, thousands and hundreds, then the
            // last two digits from the tables. For 1234 this gives "one thousand two hundred and
            // thirty-four"; for 1000000 it gives "one million " with a trailing space, since no
            // remainder follows the group word.
            if (number == 0)
                return "zero";

            // For int.MinValue, Math.Abs throws OverflowException because its magnitude does not
            // fit in an int.
            if (number < 0)
                return "minus " + NumberToWords(Math.Abs(number));
            string words = "";

            if ((number / 1000000) > 0)
            {
                words += NumberToWords(number / 1000000) + " million ";
                number %= 1000000;
            }
            if ((number / 1000) > 0)
            {
                words += NumberToWords(number / 1000) + " thousand ";
                number %= 1000;
            }
            if ((number / 100) > 0)
            {
                words += NumberToWords(number / 100) + " hundred ";
                number %= 100;
            }
            if (number > 0)
            {
                // "and" goes only between a higher group and the final 1 to 99 part: 105 gives
                // "one hundred and five", while 5 alone gives "five".
                if (words != "")
                    words += "and ";
                var unitsMap = new[] { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
                var tensMap = new[] { "zero", "ten", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };

                if (number < 20)
                    words += unitsMap[number];
                else
                {
                    words += tensMap[number / 10];
                    if ((number % 10) > 0)
                        words += "-" + unitsMap[number % 10];
                }
            }
            return words;
        }

        /// <summary>
        /// Round up currency value in KHR
        /// </summary>
        /// <param name="currentKHRValue"></param>
        /// <returns></returns>
        public double RoundUpKHR(double currentKHRValue)
        {
            // Rounds up to the next multiple of 100: 1250 leaves 50, so 50 is added to give 1300,
            // and an exact multiple stays unchanged. For negative input the C# remainder is
            // negative, so nothing is added and -1250 stays -1250.
            double hundredPoint = currentKHRValue % 100;
            double additionalValue = 0;
            if (hundredPoint > 0)
            {
                additionalValue = 100 - hundredPoint;
            }

            return currentKHRValue + additionalValue;
        }

        /// <summary>
        /// Round down currency value in KHR
        /// </summary>
        /// <param name="currentKHRValue"></param>
        /// <returns></returns>
        public double RoundDownKHR(double currentKHRValue)
        {
            // Subtracts the remainder, so 1250 and 1250.5 both give 1200. For negatives the
            // remainder is negative, so -1250 becomes -1200, rounding toward zero.
            double hundredPoint = currentKHRValue % 100;

            return currentKHRValue - hundredPoint;
        }

        /// <summary>
        /// From typeT to JSON String
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public string FromObjectToJsonString<T>(T t)
        {
            // Serializes with Json.NET default settings; the full JSON text goes to Log.Debug on
            // success. On failure the error is logged and "" is returned, with no exception and no
            // message box.
            string result = "";
            try
            {
                result = JsonConvert.SerializeObject(t);
                Log.Debug("Serialize object successfully. Result: " + result);
            }
            catch (Exception e)
            {
                Log.Error("Deserialize object failed because " + e.Message);
            }
            return result;
        }

        /// <summary>
        /// From JSON String to object typeT
        /// </summary>
        /// <typeparam name="T">object can be any class(entity) which similar to the JSON Strnig</typeparam>
        /// <param name="objectString"></param>
        /// <returns></returns>
        public T FromStringToObject<T>(string objectString)
        {
            // On failure the error is logged and default(T) is returned, null for reference types
            // and zero for value types, so a failed parse cannot be told apart from JSON that
            // legitimately decodes to that value.
            T result = default(T);
            try
            {
                result = JsonConvert.DeserializeObject<T>(objectString);

                Log.Debug("Serialize object successfully. Object: " + objectString);
            }
            catch (Exception e)
            {
                Log.Error("Deserialize object failed because " + e.Message);
            }
            return result;
        }

        /// <summary>
        /// To hash message string with MD5Sum
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public string CreateMD5(string message)
        {
            // The empty string returns "" rather than the digest of no bytes, while null throws
            // from GetBytes. Any other text gives the 32-character lower-case hex MD5 of its UTF-8
            // bytes, so "abc" gives 900150983cd24fb0d6963f7d28e17f72.
            if (message == "")
            {
                return "";
            }
            // Use input string to calculate MD5 hash
            MD5 md5 = MD5.Create();
            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(message);
            byte[] hashBytes = md5.ComputeHash(inputBytes);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hashBytes.Length; i++)
            {
                // "x2" pads each byte to two lower-case digits, so byte 10 becomes "0a" and the
                // output always has two characters per hash byte.
                sb.Append(hashBytes[i].ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// To convert object to XmlDocument
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns>XmlDocument</returns>
        public XmlDocument ToXMLDocument<T>(T obj)
        {
            // Passes a null default namespace to the full overload.
            return ToXMLDocument(obj, null);
        }

        /// <summary>
        /// For converting to XMLDocument
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input"></param>
        /// <param name="namespaces"></param>
        /// <returns></returns>
        public XmlDocument ToXMLDocument<T>(T input, string namespaces)
        {
            try
            {
                // Serializes with the runtime type of input, so a subclass passed as its base type
                // keeps its own public members. The output is reread with whitespace ignored, so
                // the document holds no whitespace-only nodes. Any failure, including null input
                // failing on GetType or a type XmlSerializer cannot handle, is logged and returns
                // null.
                XmlSerializer xmlSerializer = new XmlSerializer(input.GetType(), namespaces);
                XmlDocument xmlDoc = null;
                using (MemoryStream stream = new MemoryStream())
                {
                    xmlSerializer.Serialize(stream, input);
                    // Rewinds the stream so the reader starts at the first byte the serializer
                    // wrote rather than at the end.
                    stream.Position = 0;
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.IgnoreWhitespace = true;
                    using (XmlReader xmlReader = XmlReader.Create(stream, settings))
                    {
                        xmlDoc = new XmlDocument();
                        xmlDoc.Load(xmlReader);
                    }
                }
                return xmlDoc;
            }
            catch (Exception e)
            {
                Log.Error("Failed to convert from object to XML Document because " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// From XML String to Object typeT
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public T FromXML<T>(string xmlString)
        {
            // Passes a null default namespace to the full overload.
            return FromXML<T>(xmlString, null);
        }

        /// <summary>
        /// For converting from XMl String to Object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xmlString"></param>
        /// <param name="namesplaces"></param>
        /// <returns></returns>
        public T FromXML<T>(string xmlString, string namesplaces)
        {
            // Deserializes into typeof(T). Malformed XML, a root element that does not match T, or
            // null input is logged and returns default(T). The reader is closed in finally whether
            // or not deserialization succeeds.
            StringReader stringReader = null;
            T result = default(T);
            try
            {
                var serializer = new XmlSerializer(typeof(T), namesplaces);
                stringReader = new StringReader(xmlString);
                result = (T)serializer.Deserialize(stringReader);
            }
            catch (Exception e)
            {
                Log.Error("Deserialize failed because " + e.Message);
            }
            finally
            {
                if (stringReader != null)
                {
                    stringReader.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Same serialize-and-reload steps as ToXMLDocument, but returns the document's InnerXml as
        /// one string without indentation. Any failure is logged and returns "".
        /// </summary>
        public string ToXMLString<T>(T input, string namespaces)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(input.GetType(), namespaces);
                XmlDocument xmlDoc = null;
                using (MemoryStream stream = new MemoryStream())
                {
                    xmlSerializer.Serialize(stream, input);
                    stream.Position = 0;
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.IgnoreWhitespace = true;
                    using (XmlReader xmlReader = XmlReader.Create(stream, settings))
                    {
                        xmlDoc = new XmlDocument();
                        xmlDoc.Load(xmlReader);
                    }
                }
                return xmlDoc.InnerXml;
            }
            catch (Exception e)
            {
                Log.Error("Failed to convert to XML String because " + e.Message);
                return "";
            }
        }

        /// <summary>
        /// To get date as string with specific format
        /// </summary>
        /// <param name="range"></param>
        /// <param name="format">dd-MMMM-yyyy or default value</param>
        /// <returns></returns>
        public string GetDateAsString(Microsoft.Office.Interop.Excel.Range range, string format = "dd-MMMM-yyyy")
        {
            // If TryParse fails, dateTime becomes DateTime.MinValue and that date is formatted and
            // returned instead of the cell text. The catch is reached only when formatting itself
            // throws, for example on an invalid format string, and then the raw cell text is
            // returned.
            if (range == null)
            {
                return "";
            }

            if (range.Value == null) { return ""; }

            DateTime dateTime = default(DateTime);
            try
            {
                DateTime.TryParse((range.Value + ""), out dateTime);
                return dateTime.ToString(format);
            }
            catch (Exception e)
            {
                Log.Error("Cannot get date as string with value " + range.Value + ". Error: " + e.Message);
                return range.Value + "";
            }
        }

        /// <summary>
        /// To get datetime value from excel range
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public DateTime GetDateTime(Microsoft.Office.Interop.Excel.Range range)
        {
            // A null range, an empty cell or text TryParse rejects all give new DateTime(), which
            // equals DateTime.MinValue. A numeric cell is parsed from its number text rather than
            // converted with FromOADate as getDate does.
            if (range == null)
            {
                return new DateTime();
            }

            if (range.Value == null) { return new DateTime(); }

            DateTime dateTime;
            if (DateTime.TryParse((range.Value + ""), out dateTime))
            {
                return dateTime;
            }


            return new DateTime();
        }

        /// <summary>
        /// To get double from range object
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public double GetDouble(Microsoft.Office.Interop.Excel.Range range)
        {
            // Same stripping of "#" and "$" as getInt, but with double.TryParse under the current
            // culture, so "$12.50" gives 12.5 where "." is the decimal separator. Text that fails
            // to parse gives 0, indistinguishable from a real zero.
            if (range == null)
            {
                return 0;
            };

            if (range.Value == null) { return 0; }
            string input = (range.Value + "");
            double doubleValue = 0;
            if (double.TryParse(input.Replace("#", "").Replace("$", ""), out doubleValue))
            {
                return doubleValue;
            }

            return 0;
        }

        /// <summary>
        /// To get bool value from excel cell
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public bool GetBoolean(Microsoft.Office.Interop.Excel.Range range)
        {
            if (range == null)
            {
                return false;
            }

            if (range.Value == null) { return false; }

            // True only when the cell text equals this one-character string exactly; any other
            // value, including an Excel TRUE, whose text is "True", gives false.
            if ("þ" == (range.Value + ""))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Lists column names for the public properties of t's runtime type, skipping any marked
        /// with HiddenAttribute. A property with a DisplayNameAttribute adds both its display name
        /// and its property name, so Amount shown as "Total" adds "Total" and then "Amount".
        /// </summary>
        public List<string> getColumnName<T>(T t)
        {
            List<string> columnList = new List<string>();
            var properties = t.GetType().GetProperties();
            foreach (var item in properties)
            {
                HiddenAttribute hidden = (HiddenAttribute)item.GetCustomAttribute(typeof(HiddenAttribute), true);
                if (hidden == null)
                {
                    DisplayNameAttribute display = (DisplayNameAttribute)item.GetCustomAttribute(typeof(DisplayNameAttribute), true);

                    if (display != null)
                    {
                        columnList.Add(display.Name);
                    }
                    columnList.Add(item.Name);
                }

            }
            return columnList;
        }

        /// <summary>
        /// Export from list entity to excel
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool ListToExcel<T>(SortableBindingList<T> list)
        {
            // Writes a header row and one row per entity into a new workbook, then shows Excel. A
            // null or empty list returns false without starting Excel. Headers and cells are
            // written only for properties whose display or property name appears in
            // getColumnName's list, in the same property order for both, so headers and values
            // line up.
            bool result = false;

            if (list != null && list.Count > 0)
            {
                // Columns come from the first element's runtime type; each later element is read
                // by property name on its own type, so every element must have properties with
                // those names.
                Type entityType = list[0].GetType();
                var columns = getColumnName(list[0]);
                // Activator.CreateInstance needs a public parameterless constructor on the entity
                // type; without one it throws here, before the try, straight to the caller.
                var properties = Activator.CreateInstance(entityType).GetType().GetProperties();

                try
                {
                    // Creates the COM class with this class id and casts it to the Excel
                    // Application interface; if it cannot be created, the catch below logs the
                    // error and returns false.
                    Microsoft.Office.Interop.Excel.Application xlexcel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                    // xlWBATWorksheet makes a workbook with a single worksheet, which Sheets[1]
                    // then picks, Excel collections being 1-based.
                    Microsoft.Office.Interop.Excel.Workbook xlWorkBook = xlexcel.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                    Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlWorkBook.Sheets[1];

                    var rowIndex = 1;
                    var columnIndex = 1;

                    foreach (var propertyInfo in properties)
                    {
                        var columnName = propertyInfo.Name;

                        DisplayNameAttribute display = (DisplayNameAttribute)propertyInfo.GetCustomAttribute(typeof(DisplayNameAttribute), true);

                        if (display != null)
                        {
                            columnName = display.Name;
                        }

                        if (columns.Contains(columnName))
                        {
                            // Header names are upper-cased and bold in row 1; data starts at row 2
                            // and the column index restarts at 1 for each row.
                            xlWorkSheet.Cells[rowIndex, columnIndex] = columnName.ToUpper();
                            xlWorkSheet.Cells[rowIndex, columnIndex].Font.Bold = true;

                            columnIndex++;
                        }

                    }

                    rowIndex = 2;
                    columnIndex = 1;

                    foreach (var entity in list)
                    {
                        foreach (var propertyInfo in properties)
                        {
                            var columnName = propertyInfo.Name;

                            DisplayNameAttribute display = (DisplayNameAttribute)propertyInfo.GetCustomAttribute(typeof(DisplayNameAttribute), true);

                            if (display != null)
                            {
                                columnName = display.Name;
                            }

                            if (columns.Contains(columnName))
                            {
                                // Setting the number format to "@" before the value marks the cell
                                // as text, so leading-zero codes or long digit strings are kept as
                                // written instead of being turned into numbers by Excel.
                                xlWorkSheet.Cells[rowIndex, columnIndex].NumberFormat = "@";
                                xlWorkSheet.Cells[rowIndex, columnIndex] = entity.GetType().GetProperty(propertyInfo.Name).GetValue(entity, null);

                                columnIndex++;
                            }

                        }
                        columnIndex = 1;
                        rowIndex++;
                    }
                    result = true;
                    Log.Info("Exported to excel successfully");
                    // Excel becomes visible only after every row is written; the workbook is left
                    // unsaved for the user.
                    xlexcel.Visible = true;
                }
                catch (Exception e)
                {
                    Log.Error("Failed to export to excel. Ex: " + e.Message);
                    result = false;
                }

            }

            return result;

        }

        /// <summary>
        /// If Object is not null or empty return true else false
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool NoneNullOrEmpty(object obj)
        {
            // Exact negation of IsNullOrEmpty(object): null and any value whose ToString is ""
            // give false.
            if (obj == null)
            {
                return false;
            }

            if (obj.ToString() == "")
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// With preserveAspectRatio the smaller of the two scale factors is used, so the image fits
        /// inside width by height: 400x200 into 100x100 gives factors 0.25 and 0.5, so 0.25 and a
        /// 100x50 result. Without it the image is stretched to the exact size. The result is a new
        /// Bitmap of exactly the scaled size with no padding, owned by the caller.
        /// </summary>
        public Image Resize(Image image, int width, int height, bool preserveAspectRatio = true)
        {
            int newWidth;
            int newHeight;
            if (preserveAspectRatio)
            {
                int originalWidth = image.Width;
                int originalHeight = image.Height;
                float percentWidth = (float)width / originalWidth;
                float percentHeight = (float)height / originalHeight;
                float percent = percentHeight < percentWidth ? percentHeight : percentWidth;
                // The casts truncate, so 333 scaled by 0.3 gives 99, not 100; a size that
                // truncates to 0 makes the Bitmap constructor throw ArgumentException.
                newWidth = (int)(originalWidth * percent);
                newHeight = (int)(originalHeight * percent);
            }
            else
            {
                newWidth = width;
                newHeight = height;
            }
            Image newImage = new Bitmap(newWidth, newHeight);
            using (Graphics graphicsHandle = Graphics.FromImage(newImage))
            {
                graphicsHandle.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                graphicsHandle.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphicsHandle.DrawImage(image, 0, 0, newWidth, newHeight);
            }
            return newImage;
        }

        /// <summary>
        /// To resize image  
        /// </summary>
        /// <param name="imgPhoto"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <returns></returns>
        public Image ResizeSize(Image imgPhoto, int Width, int Height)
        {
            //resize image
            int sourceWidth = imgPhoto.Width;
            // Fits the image like Resize, but always returns a Width by Height canvas with the
            // image centred and the leftover bands white. For 400x200 into 100x100 the factor is
            // 0.25, the drawn image is 100x50, and destY = (100 - 50) / 2 = 25.
            int sourceHeight = imgPhoto.Height;

            int sourceX = 0;
            int sourceY = 0;
            int destX = 0;
            int destY = 0;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)Width / sourceWidth);
            nPercentH = ((float)Height / sourceHeight);
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
                // Convert.ToInt16 rounds the centring offset to the nearest whole number, with
                // halves going to the even neighbour.
                destX = System.Convert.ToInt16((Width - (sourceWidth * nPercent)) / 2);
            }
            else
            {
                nPercent = nPercentW;
                destY = System.Convert.ToInt16((Height - (sourceHeight * nPercent)) / 2);
            }

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            // 24bpp RGB has no alpha channel, so transparent areas of the source end up on the
            // white background; the source's DPI is copied onto the canvas.
            Bitmap bmPhoto = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);

            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            grPhoto.Clear(Color.White);
            grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;
            grPhoto.DrawImage(imgPhoto,
                new Rectangle(destX, destY, destWidth, destHeight),
                new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                GraphicsUnit.Pixel);

            grPhoto.Dispose();
            return bmPhoto;
        }

        /// <summary>
        /// To round up value
        /// </summary>
        /// <param name="value"></param>
        /// <param name="decimalpoint"></param>
        /// <returns></returns>
        public double RoundUp(double value, int decimalpoint = 0)
        {
            // Math.Round rounds to even, so a step is added only when rounding went down:
            // RoundUp(2.31, 1) rounds to 2.3, which is below 2.31, so 0.1 is added to give 2.4.
            // This acts as a ceiling at the given precision, so -2.36 gives -2.3. A negative
            // decimalpoint makes Math.Round throw ArgumentOutOfRangeException.
            var roundValue = Math.Round(value, decimalpoint);
            if (roundValue < value)
            {
                roundValue = roundValue + Math.Pow(10, (-decimalpoint));
            }
            return roundValue;
        }

        /// <summary>
        /// Sends a GET with Timeout -1, meaning no time limit, and returns the body whatever the
        /// status code; a non-200 reply is only logged as an error, so callers must judge success
        /// from the body. null is returned only when an exception is thrown inside this block.
        /// </summary>
        public string Get(string url, params KeyValuePair<string, string>[] headers)
        {
            Log.Debug("================================================================================");

            Log.Debug("Get URL => " + url);

            try
            {
                IRestClient client = new RestClient(url) { Timeout = -1 };
                IRestRequest request = new RestRequest(Method.GET);
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> header in headers)
                    {
                        request.AddHeader(header.Key, header.Value);
                    }
                }
                // Content-Type application/json is always added after the caller's headers, even
                // though this GET sends no body.
                request.AddHeader("Content-Type", "application/json");
                IRestResponse response = client.Execute(request);
                Log.Debug("Response Code => " + response.StatusCode);
                var content = response.Content;

                // Any status other than 200, including 201 or 204, is logged at error level along
                // with the body.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    Log.Error("Response Code => " + response.StatusCode + " with Body => " + content);
                }
                else
                {
                    Log.Debug("Response Code => " + response.StatusCode + " with Body => " + content);
                }

                return content;
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
                return null;
            }
        }

        public string Get(string url)
        {

            // Passes a null header array, which the null check in the main overload skips.
            return Get(url, null);
        }

        /// <summary>
        /// Follows the same flow as Get: no time limit, the body returned whatever the status, and
        /// null only when an exception is thrown. The request body text is also written to the
        /// debug log.
        /// </summary>
        public string Post(string url, string requestBodyInJsonFormat, params KeyValuePair<string, string>[] headers)
        {
            Log.Debug("================================================================================");

            Log.Debug("Post URL => " + url + " with Request Body => " + requestBodyInJsonFormat);

            try
            {
                var client = new RestClient(url) { Timeout = -1 };
                var request = new RestRequest(Method.POST);
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> header in headers)
                    {
                        request.AddHeader(header.Key, header.Value);
                    }
                }
                request.AddHeader("Content-Type", "application/json");
                // When the NonNullOrEmpty extension rejects the body text, the POST goes out with
                // no body.
                if (requestBodyInJsonFormat.NonNullOrEmpty())
                {
                    request.AddJsonBody(requestBodyInJsonFormat);
                }
                IRestResponse response = client.Execute(request);


                Log.Debug("Response Code => " + response.StatusCode);
                var content = response.Content;

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    Log.Error("Response Code => " + response.StatusCode + " with Body => " + content);
                }
                else
                {
                    Log.Debug("Response Code => " + response.StatusCode + " with Body => " + content);
                }

                return content;
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
                return null;
            }
        }

        public string Post(string url, string requestBodyInJsonFormat)
        {

            // Passes a null header array, which the null check in the main overload skips.
            return Post(url, requestBodyInJsonFormat, null);
        }

        /// <summary>
        /// Sends a POST with no body and no caller headers; status logging and the
        /// null-on-exception result match the other overloads.
        /// </summary>
        public string Post(string url)
        {
            Log.Debug("================================================================================");
            Log.Debug("Post URL => " + url);

            try
            {
                var client = new RestClient(url);
                client.Timeout = -1;
                var request = new RestRequest(Method.POST);
                request.AddHeader("Content-Type", "application/json");
                IRestResponse response = client.Execute(request);


                Log.Debug("Response Code => " + response.StatusCode);
                var content = response.Content;

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    Log.Error("Response Code => " + response.StatusCode + " with Body => " + content);
                }
                else
                {
                    Log.Debug("Response Code => " + response.StatusCode + " with Body => " + content);
                }

                return content;
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
                return null;
            }
        }

        /// <summary>
        /// For sending the Post HTTPRequest with Requestbody in Object
        /// </summary>
        /// <param name="url"></param>
        /// <param name="requesetBody"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public string Post(string url, Dictionary<string, object> requesetBody, Dictionary<string, string> headers)
        {
            Log.Debug("================================================================================");
            // The dictionary is serialized before the try, so a null dictionary becomes the JSON
            // text "null" and is sent as the body. The text is attached as the raw request body
            // through AddParameter, unlike the string overload, which uses AddJsonBody.
            string requestString = Default.FromObjectToJsonString(requesetBody);
            Log.Debug("Post URL => " + url + " with Request Body => " + requestString);

            try
            {
                IRestClient client = new RestClient(url) { Timeout = -1 };
                IRestRequest request = new RestRequest(Method.POST);
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> header in headers)
                    {
                        request.AddHeader(header.Key, header.Value);
                    }
                }
                request.AddHeader("Content-Type", "application/json");
                // A RequestBody parameter named "application/json" sets the raw body text and its
                // content type.
                request.AddParameter("application/json", requestString, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);
                Log.Debug("Response Code => " + response.StatusCode);
                var content = response.Content;

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    Log.Error("Response Code => " + response.StatusCode + " with Body => " + content);
                }
                else
                {
                    Log.Debug("Response Code => " + response.StatusCode + " with Body => " + content);
                }

                return content;
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
                return null;
            }
        }

        public string Post(string url, Dictionary<string, object> requesetBody)
        {
            // Passes null headers to the full dictionary overload.
            return Post(url, requesetBody, null);
        }



        /// <summary>
        /// To concat with "-" and remove last "-"
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public string Concat(params string[] values)
        {
            // Joins the values accepted by the NonNullOrEmpty extension with "-": ("A", "B")
            // builds "A-B-" and then drops the final "-" to give "A-B".
            return ConcatWithSeparator("-", values);
        }

        /// <summary>
        /// Appends each accepted value followed by the separator, then removes the final separator.
        /// Because separator comes before the params array, a call that passes values must also
        /// pass the separator: ConcatWithSeparator(", ", "x", "y") builds "x, y, " and returns "x,
        /// y".
        /// </summary>
        public string ConcatWithSeparator(string separator = "-", params string[] values)
        {
            string res = "";
            foreach (string str in values)
            {
                if (str.NonNullOrEmpty())
                {
                    res += str + separator;
                }
            }
            //remove last separator
            if (separator.NonNullOrEmpty())
            {
                // The trim happens only when the result is longer than the separator, which holds
                // once any value has been appended; with none, res is "" and is returned
                // unchanged.
                if (res.Length > separator.Length)
                {
                    return res.Substring(0, res.Length - (separator.Length));
                }
                else
                {
                    return res;
                }
            }
            else
            {
                return res;
            }
        }

        /// <summary>
        /// For not Null and not empty
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool NonNullOrEmpty(string str)
        {
            // Gives the same result as !string.IsNullOrEmpty; whitespace such as " " counts as
            // non-empty.
            if (str == null)
            {
                return false;
            }
            if (str == "")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// To check not null and not empty
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool NonNull(string str)
        {
            // Runs the same two checks as NonNullOrEmpty, so an empty string also returns false,
            // not only null.
            if (str == null)
            {
                return false;
            }
            if (str == "")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// To check null or empty
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool IsNullOrEmpty(string str)
        {
            // Picked over the object overload for arguments typed as string; whitespace such as "
            // " counts as non-empty.
            if (str == null)
            {
                return true;
            }
            if (str == "")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// To check file extension
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="extensionToBeValidated"></param>
        /// <returns></returns>
        public bool IsCorrectFileExtension(string filename, string extensionToBeValidated)
        {
            // Compares extensions including the dot, lower-casing both sides, so
            // extensionToBeValidated must carry the dot: ".pdf" matches "Report.PDF", while "pdf"
            // does not. A path FileInfo rejects, or a null extension, shows an "Invalid File" box
            // and returns false.
            try
            {
                FileInfo info = new FileInfo(filename);
                return info.Extension.ToLower() == extensionToBeValidated.ToLower();
            }
            catch (Exception)
            {
                Default.AlertMessage("Invalid File");
            }
            return false;
        }

        /// <summary>
        /// To convert list image to pdf
        /// </summary>
        /// <param name="files"></param>
        /// <param name="outputFileName"></param>
        /// <returns></returns>
        public bool ConvertImageToPDF(List<string> files, string outputFileName)
        {
            try
            {
                // An output name without a .pdf extension gets one appended, so "scan" becomes
                // "scan.pdf" and "scan.txt" becomes "scan.txt.pdf".
                if (!IsCorrectFileExtension(outputFileName, ".pdf"))
                {
                    outputFileName = outputFileName + ".pdf";
                }
                using (PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument())
                {
                    // One page per image in list order, each at PdfSharp's default page size, with
                    // the image drawn from the top-left corner at its own size rather than scaled
                    // to the page. An empty list reaches Save with no pages, which PdfSharp
                    // rejects, so the error is shown and false returned.
                    for (int i = 0; i < files.Count; ++i)
                    {
                        PdfPage page = new PdfPage();
                        document.Pages.Add(page);
                        // Pages[i] is the page just added, since exactly one page is appended on
                        // each pass.
                        using (XGraphics gfx = XGraphics.FromPdfPage(document.Pages[i]))
                        using (XImage img = XImage.FromFile(files[i]))
                        {
                            gfx.DrawImage(img, 0, 0);
                        }
                    }
                    // Save runs only after every image has been drawn, so a failure on any image,
                    // such as an unreadable file, writes nothing and shows the error.
                    document.Save(outputFileName);
                }
                return true;
            }
            catch (Exception e)
            {
                Default.AlertMessage("Error: " + e.Message);
                return false;
            }
        }


        /// <summary>
        /// To split pdf into one file per page in folder
        /// </summary>
        /// <param name="file"></param>
        /// <param name="outputDirectory"></param>
        /// <returns></returns>
        public bool Extract(string file, string outputDirectory)
        {
            // Opens the source in Import mode, which PdfSharp needs before its pages can be added
            // to other documents, and saves each page as its own file: "report.pdf" with three
            // pages gives report_Page_1.pdf to report_Page_3.pdf in outputDirectory. Failures,
            // such as a directory that does not exist, are shown in a box and return false.
            try
            {
                FileInfo fileInput = new FileInfo(file);
                string filename = Path.GetFileNameWithoutExtension(fileInput.Name);
                using (PdfSharp.Pdf.PdfDocument inputDocument = PdfReader.Open(file, PdfDocumentOpenMode.Import))
                {
                    for (int pageNumber = 0; pageNumber < inputDocument.PageCount; ++pageNumber)
                    {
                        using (PdfDocument document = new PdfDocument())
                        {
                            PdfPage page = inputDocument.Pages[pageNumber];
                            document.Pages.Add(page);
                            // Page numbers in file names are 1-based while the loop index is
                            // 0-based.
                            document.Save(outputDirectory + "\\" + filename + "_Page_" + (pageNumber + 1) + ".pdf");
                        }

                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Default.AlertMessage("Error: " + e.Message);
                return false;
            }

        }

        /// <summary>
        /// For encrypting the given string
        /// using Windows Protection API
        /// The output is base 64 encoded so you can easy save it anywhere
        /// </summary>
        /// <param name="stringToEncrypt"></param>
        /// <returns></returns>
        public string WindowProtectionApiEncrypt(string stringToEncrypt)
        {
            // ProtectedData with CurrentUser scope ties the result to the current Windows user, so
            // only that user can decrypt it through WindowProtectionApiDecrypt. Base64 turns the
            // binary blob into text that can be stored anywhere; null input throws from GetBytes.
            byte[] data = Encoding.UTF8.GetBytes(stringToEncrypt);
            byte[] encryptedData = ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(encryptedData);
        }

        /// <summary>
        /// For decrypting the given string
        /// using Windows Protection API
        /// The input should be a base 64 encoded string generated by
        /// Default.WindowProtectionApiEncrypt(textToEncrypt)
        /// </summary>
        /// <param name="encryptedString"></param>
        /// <returns></returns>
        public string WindowProtectionApiDecrypt(string encryptedString)
        {
            // Reverses the encrypt steps in order: Base64 decode, Unprotect for the same user,
            // UTF-8 decode. Text not produced by the encrypt method for this user throws to the
            // caller, FormatException for bad Base64 or CryptographicException from Unprotect.
            byte[] encryptedData = Convert.FromBase64String(encryptedString);
            byte[] decryptedData = ProtectedData.Unprotect(encryptedData, null, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(decryptedData);
        }

        /// <summary>
        /// To get filename from path
        /// </summary>
        /// <param name="fullPathToFilename"></param>
        /// <returns></returns>
        public string GetFilename(string fullPathToFilename)
        {
            // Finds the last backslash, or if there is none the last forward slash, and returns
            // what follows through Right: "C:\dir\a.txt" and "dir/a.txt" both give "a.txt". With
            // no separator, pos goes from -1 to 0 and the whole string is returned; a path ending
            // in a separator gives "". Input the NonNullOrEmpty extension rejects returns null.
            if (fullPathToFilename.NonNullOrEmpty())
            {
                var pos = fullPathToFilename.LastIndexOf(@"\");
                if (pos == -1)
                {
                    pos = fullPathToFilename.LastIndexOf(@"/");
                    if (pos >= -1)
                    {
                        pos++;
                    }
                }
                else
                {
                    pos++;
                }
                return Right(fullPathToFilename, pos);
            }
            return null;
        }
        /// <summary>
        /// Index i names the unit for 1024 to the power i, from Bytes at 0 up to PB at 5.
        /// </summary>
        static readonly string[] SizeSuffixes =
        { "Bytes", "KB", "MB", "GB", "TB", "PB" };
        /// <summary>
        /// To format size in KB, MB, GB ...
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public string FormatSize(long bytes)
        {
            // Divides by 1024 while the quotient rounds to 1 or more; with round-to-even that
            // means above 512, so 600 bytes gives "0.59KB" and 1536 gives "1.50KB". The suffix has
            // no space before it, n2 uses the current culture's separators, and negative sizes are
            // never divided and print in Bytes.
            int counter = 0;
            decimal number = bytes;
            while (Math.Round(number / 1024) >= 1)
            {
                number = number / 1024;
                counter++;
            }

            return string.Format("{0:n2}{1}", number, SizeSuffixes[counter]);
        }

        /// <summary>
        /// JObject.Parse requires a JSON object at the top level, so a valid array such as "[1,2]"
        /// or a bare value such as "5" returns false, as do null and malformed text.
        /// </summary>
        public bool IsJson(string jsonStringValue)
        {
            try
            {
                JObject.Parse(jsonStringValue);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the token stream from the reader to an indented writer, so any JSON value, arrays
        /// included, is re-indented. Malformed input is swallowed and "" returned, but null input
        /// throws from the StringReader constructor, outside the try.
        /// </summary>
        public string JsonPrettyFormat(string jsonString)
        {
            using (StringReader reader = new StringReader(jsonString))
            {
                using (StringWriter writer = new StringWriter())
                {
                    try
                    {
                        JsonTextReader jsonReader = new JsonTextReader(reader);
                        JsonTextWriter jsonWriter = new JsonTextWriter(writer)
                        {
                            Formatting = Newtonsoft.Json.Formatting.Indented
                        };
                        jsonWriter.WriteToken(jsonReader);
                        return writer.ToString();
                    }
                    catch
                    {
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Any well-formed XML text with exactly one root element passes; null, malformed text or
        /// several root elements give false. No schema is checked.
        /// </summary>
        public bool IsValidXml(string xml)
        {
            try
            {
                XDocument.Parse(xml);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike IsValidXml, malformed input is not caught: XElement.Parse throws XmlException to
        /// the caller. The output has no XML declaration, indents nested elements and puts each
        /// attribute on its own line.
        /// </summary>
        public string XmlPrettyFormat(string xml)
        {
            StringBuilder sb = new StringBuilder();

            XElement elem = XElement.Parse(xml);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            settings.NewLineOnAttributes = true;

            using (XmlWriter writer = XmlWriter.Create(sb, settings))
            {
                elem.Save(writer);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The combined test is true only if every non-null func returns true, checked in order and
        /// stopping at the first false; null entries are skipped and an empty list gives true. The
        /// array is captured, not copied, so later changes to its elements change the combined
        /// test.
        /// </summary>
        public Func<T, bool> And<T>(params Func<T, bool>[] funcs)
        {
            return item =>
            {
                foreach (var func in funcs)
                {
                    if (func != null && !func(item))
                    {
                        return false;
                    }
                }
                return true;
            };
        }

        /// <summary>
        /// True at the first non-null func that returns true, checked in order; null entries are
        /// skipped, and an empty list or all-null list gives false.
        /// </summary>
        public Func<T, bool> Or<T>(params Func<T, bool>[] funcs)
        {
            return item =>
            {
                foreach (var func in funcs)
                {
                    if (func != null && func(item))
                    {
                        return true;
                    }
                }
                return false;
            };
        }

        /// <summary>
        /// Same in-order, stop-at-first-false logic as the Func version, but entries must not be
        /// null: a null predicate is invoked and throws NullReferenceException. An empty list gives
        /// true.
        /// </summary>
        public Predicate<T> And<T>(params Predicate<T>[] predicates)
        {
            return item =>
            {
                foreach (var predicate in predicates)
                {
                    if (!predicate(item))
                    {
                        return false;
                    }
                }
                return true;
            };
        }

        /// <summary>
        /// Static, unlike the other three combinators, so it is called as AppUtils.Or rather than
        /// through Default. Entries must not be null; an empty list gives false.
        /// </summary>
        public static Predicate<T> Or<T>(params Predicate<T>[] predicates)
        {
            return item =>
            {
                foreach (var predicate in predicates)
                {
                    if (predicate(item))
                    {
                        return true;
                    }
                }
                return false;
            };
        }
    }
}
