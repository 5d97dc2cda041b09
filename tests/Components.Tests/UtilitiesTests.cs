/*
 * Checks the shared helper classes against exact expected values. The areas covered are input
 * validation and required markers, permission collection, string, number and rounding helpers,
 * data-reader and Excel range conversions, JSON and XML round trips, file, folder and PDF
 * handling, hashing and encryption, image resizing, colours and font fitting, predicates, currency
 * codes and month bounds, and string extension methods. Each test builds its inputs in memory or
 * in a fresh temp folder. The expected strings pin formatting details such as separators, casing
 * and spacing. The constructor fixes the thread culture, and form-based checks run inside a
 * callback given to Ui.Pump with the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Components.Extensions;
using Components.Utilities;
using Microsoft.Office.Interop.Excel;
using Xunit;
using static Components.MDataGridViewAttributes;

namespace Components.Tests
{
    /// <summary>
    /// Sample type for the export-column, JSON, XML and CopyProperties checks; the attributes on
    /// Name and Secret drive what getColumnName returns.
    /// </summary>
    public class Person
    {
        public int Id { get; set; }
        [DisplayName("Full name")]
        public string Name { get; set; }
        [Hidden]
        public string Secret { get; set; }
    }

    public class UtilitiesTests
    {
        /// <summary>
        /// Enum that DataReaderFields parses by name from a reader column.
        /// </summary>
        public enum Level { Low, Medium }

        private readonly AppUtils utils = AppUtils.Default;

        /// <summary>
        /// xUnit creates a new instance for every test, so the invariant culture is set before each
        /// one, keeping number and date parsing and formatting independent of the machine's
        /// regional settings.
        /// </summary>
        public UtilitiesTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// A fresh folder under the temp path for each call keeps files from different tests apart;
        /// the folders are not removed.
        /// </summary>
        private static string TempFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Each row gives a rule, the length it uses, a value that fails with the given message and
        /// a value that passes; for NumberOnly, -5-5 fails while -45 passes, so a sign is allowed
        /// only at the front.
        /// </summary>
        [Theory]
        [InlineData(ValidationType.InputRequired, 0, " ", "x", "Input is required")]
        [InlineData(ValidationType.NumberOnly, 0, "-5-5", "-45", "Number Only")]
        [InlineData(ValidationType.NumberOnly, 0, "+5+5", "+7", "Number Only")]
        [InlineData(ValidationType.LimitedLength, 3, "ab", "abc", "Length of text must be 3")]
        [InlineData(ValidationType.Currency, 0, "12abc", "12.50", "Number Only")]
        [InlineData(ValidationType.MaximumLength, 5, "abcdef", "abcde", "Length of text must not exceed 5")]
        public void ValidationAppliesEachRuleWithItsMessage(ValidationType type, int length, string bad, string good, string message)
        {
            var form = new System.Windows.Forms.Form();
            // MaximumLength serves both LimitedLength, which needs exactly that many characters,
            // and MaximumLength, which allows up to that many.
            var box = new MTextBox { ValidationType = type, MaximumLength = length, Text = bad };
            // The box sits inside a panel, so validation has to walk child controls to find it.
            form.Controls.Add(new Panel { Controls = { box } });
            Ui.Pump(form, () =>
            {
                // The error text is read by reflection from the private static mErrorProvider
                // field of ValidationUtilities, so renaming that field breaks this test.
                var errors = () => (ErrorProvider)typeof(ValidationUtilities).GetField("mErrorProvider", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Assert.False(ValidationUtilities.Default.DoValidation(form));
                Assert.Equal(message, errors().GetError(box));
                box.Text = good;
                Assert.True(ValidationUtilities.Default.DoValidation(form));
                // A passing value clears the error text back to empty.
                Assert.Equal("", errors().GetError(box));
            });
        }

        [Fact]
        public void RequiredFieldsGetAStarAndOthersLoseIt()
        {
            var form = new System.Windows.Forms.Form();
            var required = new MTextBox { ValidationType = ValidationType.InputRequired, WaterMarkText = "Name" };
            var optional = new MTextBox { WaterMarkText = "Age*" };
            form.Controls.Add(new Panel { Controls = { required, optional } });
            // Called twice to show that the star is added only once; a box that is not
            // InputRequired loses a trailing star.
            ValidationUtilities.Default.AppendRequiredSymbold(form);
            ValidationUtilities.Default.AppendRequiredSymbold(form);
            Assert.Equal("Name*", required.WaterMarkText);
            Assert.Equal("Age", optional.WaterMarkText);
            // The count covers the panel and both boxes but not the form that was passed in.
            Assert.Equal(3, ValidationUtilities.Default.getAllControl(form).Count());
        }

        [Fact]
        public void PermissionsComeFromMenuButtonsAndRadioButtons()
        {
            // The panel's Text supplies the caption for buttons and radio buttons, even for the
            // radio button nested in an inner panel.
            var panel = new Panel { Text = "Customer" };
            var menu = new MenuStrip();
            var file = new MToolStriptMenuItem { Text = "&File", PermissionCode = "F" };
            file.DropDownItems.Add(new MToolStriptMenuItem { Text = "&Open", PermissionCode = "O" });
            file.DropDownItems.Add(new ToolStripMenuItem { Text = "Plain" });
            menu.Items.Add(file);
            panel.Controls.AddRange(new Control[]
            {
                menu,
                new MButton { Text = "&SEARCH", PermissionCode = "B" },
                new MButton { Text = "No code" },
                new Panel { Controls = { new MRadioButton { Text = "RELOAD", PermissionCode = "R" } } }
            });

            // Menu items give their code and their text without the ampersand, including nested
            // drop-down items. Buttons and radio buttons give their code and the outer panel's
            // Text plus _VIEW. Entries without a PermissionCode are skipped, and menu entries come
            // before the controls.
            var result = utils.getPermission(panel).Select(x => x.Item1 + "=" + x.Item2).ToArray();
            Assert.Equal(new[] { "F=File", "O=Open", "B=Customer_VIEW", "R=Customer_VIEW" }, result);
        }

        [Fact]
        public void StringHelpers()
        {
            // Left with two numbers takes a start index and a length, and returns empty when the
            // length runs past the end; Left with one number takes that many leading characters,
            // while Right takes everything from the given index on.
            Assert.Equal("BC", utils.Left("ABCDEF", 1, 2));
            Assert.Equal("", utils.Left("ABC", 0, 5));
            Assert.Equal("AB", utils.Left("ABCDEF", 2));
            Assert.Equal("EF", utils.Right("ABCDEF", 4));
            Assert.Equal("", utils.Right("ABC", 5));
            // Split cuts consecutive pieces of the given lengths and drops a piece that would run
            // past the end, so ABCDE with 2 and 5 gives only AB; null gives no pieces.
            Assert.Equal(new[] { "AB", "CDE", "FGH" }, utils.Split("ABCDEFGH", 2, 3, 3));
            Assert.Equal(new[] { "AB" }, utils.Split("ABCDE", 2, 5));
            Assert.Empty(utils.Split(null, 2));
            // Concat skips empty and null parts and joins the rest with a dash.
            Assert.Equal("A-B", utils.Concat("A", "", null, "B"));
            Assert.Equal("A, B", utils.ConcatWithSeparator(", ", "A", "B"));
            Assert.Equal("", utils.Concat());
            Assert.Matches("^[A-Z0-9]{12}$", utils.RandomString(12));
            Assert.Equal("file.txt", utils.GetFilename(@"C:\dir\file.txt"));
            Assert.Equal("b.txt", utils.GetFilename("a/b.txt"));
            Assert.Equal("name", utils.GetFilename("name"));
            Assert.Null(utils.GetFilename(""));
            // Sizes are scaled by 1024 and shown with two decimals and no space: 1536 gives 1.50KB
            // and 1 << 30 gives 1.00GB.
            Assert.Equal("512.00Bytes", utils.FormatSize(512));
            Assert.Equal("1.50KB", utils.FormatSize(1536));
            Assert.Equal("1.00GB", utils.FormatSize(1L << 30));
            // Number words use British style, with "and" and a hyphen in the tens, and negatives
            // start with minus.
            Assert.Equal("one million two hundred and thirty-four thousand five hundred and sixty-seven", utils.NumberToWords(1234567));
            Assert.Equal("minus one hundred and five", utils.NumberToWords(-105));
            Assert.Equal("zero", utils.NumberToWords(0));
            // The object overload treats a StringWriter with nothing written to it as empty.
            Assert.True(utils.IsNullOrEmpty((object)new StringWriter()));
            Assert.False(utils.NoneNullOrEmpty((object)null));
            Assert.True(utils.NonNullOrEmpty("a"));
            Assert.False(utils.NonNull(""));
            Assert.True(utils.IsNullOrEmpty((string)null));
            Assert.Equal("1,234.50", utils.formatCurrency(1234.5, "N2"));
            Assert.Equal(DateTime.Now.Year.ToString(), utils.GetDate("yyyy"));
            Assert.True(utils.IsValidEmail("a@b.com"));
            // An address with a display name is rejected; only the bare form passes.
            Assert.False(utils.IsValidEmail("Name <a@b.com>"));
            Assert.False(utils.IsValidEmail("not an email"));
        }

        [Fact]
        public void Rounding()
        {
            // RoundUp rounds toward positive infinity at the given decimals: 2.341 becomes 2.35
            // and -2.6 becomes -2.
            Assert.Equal(2.35, utils.RoundUp(2.341, 2), 10);
            Assert.Equal(3, utils.RoundUp(2.5));
            Assert.Equal(-2, utils.RoundUp(-2.6));
            // The KHR variants work in hundreds: 12345 rounds up to 12400, an exact 12300 is kept,
            // and rounding down truncates toward zero, so -12345 becomes -12300.
            Assert.Equal(12400, utils.RoundUpKHR(12345));
            Assert.Equal(12300, utils.RoundUpKHR(12300));
            Assert.Equal(12300, utils.RoundDownKHR(12345));
            Assert.Equal(-12300, utils.RoundDownKHR(-12345));
        }

        [Fact]
        public void DataReaderFields()
        {
            // Every column is typed object, so the reader hands back raw values and each getter
            // must convert them: the string 42 to an int, 1 to true, the string 2.5 to a double.
            var table = new System.Data.DataTable();
            foreach (var name in new[] { "n", "none", "s", "bytes", "b", "d", "dt", "e" })
                table.Columns.Add(name, typeof(object));
            var when = new DateTime(2024, 3, 10, 8, 5, 0);
            table.Rows.Add("42", DBNull.Value, "text", new byte[] { 1, 2 }, 1, "2.5", when, "Medium");
            // Read moves onto the single row before any getter is called.
            var reader = table.CreateDataReader();
            reader.Read();

            Assert.Equal(42, utils.getInt(reader, "n"));
            // For the DBNull column each getter returns its empty value: 0, null, an empty string,
            // false, or the enum default it was given.
            Assert.Equal(0, utils.getInt(reader, "none"));
            Assert.Equal(42, utils.getIntNull(reader, "n"));
            Assert.Null(utils.getIntNull(reader, "none"));
            Assert.Equal("text", utils.GetString(reader, "s"));
            Assert.Equal("", utils.GetString(reader, "none"));
            Assert.Equal(new byte[] { 1, 2 }, utils.GetByteFile(reader, "bytes"));
            Assert.Null(utils.GetByteFile(reader, "none"));
            Assert.True(utils.GetBoolean(reader, "b"));
            Assert.False(utils.GetBoolean(reader, "none"));
            Assert.Equal(2.5, utils.GetDouble(reader, "d"));
            Assert.Equal(0, utils.GetDouble(reader, "none"));
            Assert.Equal(2.5, utils.GetDouble("2.5"));
            Assert.Equal(0, utils.GetDouble("x"));
            Assert.Equal(when, utils.GetDateTime(reader, "dt"));
            Assert.Null(utils.GetDateTime(reader, "none"));
            Assert.Equal(Level.Medium, utils.GetEnum(reader, "e", Level.Low));
            Assert.Equal(Level.Low, utils.GetEnum(reader, "none", Level.Low));
            // The text column holds no enum name, so GetEnum throws ArgumentException instead of
            // returning the default.
            Assert.Throws<ArgumentException>(() => utils.GetEnum(reader, "s", Level.Low));
        }

        [Fact]
        public void ExcelRangeReaders()
        {
            // A Range built from a value gives the readers that cell value; an empty Range reads
            // as an empty string.
            Assert.Equal("12.5", utils.GetString(new Range(12.5)));
            Assert.Equal("", utils.GetString(new Range()));
            // getDate accepts an OLE Automation date number, a date string or a DateTime, and
            // returns DateTime.MinValue for text that is not a date.
            Assert.Equal(DateTime.FromOADate(45361), utils.getDate(new Range(45361.0)));
            Assert.Equal(new DateTime(2024, 3, 10), utils.getDate(new Range("2024-03-10")));
            Assert.Equal(DateTime.MinValue, utils.getDate(new Range("soon")));
            Assert.Equal(new DateTime(2024, 3, 10, 8, 5, 0), utils.getDate(new Range(new DateTime(2024, 3, 10, 8, 5, 0))));
            // getInt ignores the leading # but returns 0 for a decimal string such as 12.5.
            Assert.Equal(12, utils.getInt(new Range("#12")));
            Assert.Equal(0, utils.getInt(new Range("12.5")));
            Assert.Equal("10-03-2024", utils.GetDateAsString(new Range("2024-03-10"), "dd-MM-yyyy"));
            Assert.Equal("", utils.GetDateAsString(null));
            Assert.Equal(new DateTime(2024, 3, 10), utils.GetDateTime(new Range("2024-03-10")));
            Assert.Equal(new DateTime(), utils.GetDateTime(new Range("soon")));
            // GetDouble strips the currency sign and the thousands separator; text that is not a
            // number gives 0.
            Assert.Equal(1234.5, utils.GetDouble(new Range("$1,234.50")));
            Assert.Equal(0, utils.GetDouble(new Range("n/a")));
            // Only the þ character counts as true; the text TRUE does not.
            Assert.True(utils.GetBoolean(new Range("þ")));
            Assert.False(utils.GetBoolean(new Range("TRUE")));
        }

        [Fact]
        public void ExportColumnsFollowTheAttributes()
        {
            // Secret, marked Hidden, is left out, and Name contributes both its display name and
            // its property name, after Id.
            Assert.Equal(new[] { "Id", "Full name", "Name" }, utils.getColumnName(new Person()));
        }

        [Fact]
        public void JsonAndXml()
        {
            var person = new Person { Id = 7, Name = "Dara" };
            string json = utils.FromObjectToJsonString(person);
            // The Hidden attribute does not affect JSON: Secret is still written, as null.
            Assert.Equal("{\"Id\":7,\"Name\":\"Dara\",\"Secret\":null}", json);
            Assert.Equal("Dara", utils.FromStringToObject<Person>(json).Name);
            // Text that is not JSON deserializes to null instead of throwing.
            Assert.Null(utils.FromStringToObject<Person>("not json"));
            Assert.True(utils.IsJson(json));
            // IsJson accepts only an object; a JSON array fails.
            Assert.False(utils.IsJson("[1,2]"));
            Assert.Contains("\n", utils.JsonPrettyFormat(json));
            // Incomplete JSON pretty-prints to an empty string, while incomplete XML makes
            // XmlPrettyFormat throw XmlException below.
            Assert.Equal("", utils.JsonPrettyFormat("{\"a\":"));

            Assert.Equal("Person", utils.ToXMLDocument(person).DocumentElement.Name);
            Assert.Null(utils.ToXMLDocument<Person>(null));
            // With null as the second argument the XML comes out on a single line, which the next
            // assertion checks.
            string xml = utils.ToXMLString(person, null);
            Assert.DoesNotContain("\n", xml);
            Assert.Equal("Dara", utils.FromXML<Person>(xml).Name);
            Assert.Null(utils.FromXML<Person>("<Person>"));
            Assert.True(utils.IsValidXml(xml));
            Assert.False(utils.IsValidXml("<a>"));
            // Pretty-printing puts each attribute on its own line, indented two spaces, and
            // self-closing tags gain a space; carriage returns are removed so the check holds with
            // either line ending.
            Assert.Equal("<a\n  x=\"1\"\n  y=\"2\">\n  <b />\n</a>", utils.XmlPrettyFormat("<a x='1' y='2'><b/></a>").Replace("\r", ""));
            Assert.Throws<System.Xml.XmlException>(() => utils.XmlPrettyFormat("<a>"));
        }

        [Fact]
        public void FilesAreWrittenReadAndListed()
        {
            string folder = TempFolder();
            string path = Path.Combine(folder, "data.bin");
            // writeFile returns the path it wrote to, and getByteFile returns the bytes together
            // with the file's extension, or null for a missing file.
            Assert.Equal(path, utils.writeFile(new byte[] { 1, 2, 3 }, path));
            var read = utils.getByteFile(path);
            Assert.Equal(new byte[] { 1, 2, 3 }, read.Item1);
            Assert.Equal(".bin", read.Item2);
            Assert.Null(utils.getByteFile(Path.Combine(folder, "missing.bin")));
            // Extension checks ignore case.
            Assert.True(utils.IsCorrectFileExtension("report.PDF", ".pdf"));
            Assert.False(utils.IsCorrectFileExtension("report.txt", ".pdf"));

            File.WriteAllText(Path.Combine(folder, "a.png"), "");
            File.WriteAllText(Path.Combine(folder, "b.jpg"), "");
            File.WriteAllText(Path.Combine(folder, "c.PNG"), "");
            // GetFiles takes several extensions and matches them without regard to case, so c.PNG
            // is found by .png; the names are sorted because directory listing order is not fixed.
            Assert.Equal(new[] { "a.png", "c.PNG", "data.bin" }, DirectoryUltlities.Default.GetFiles(folder, ".png", ".bin").Select(x => x.Name).OrderBy(x => x));
            // A null extension makes GetFiles throw ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => DirectoryUltlities.Default.GetFiles(folder, null));

            var copy = new Person();
            // CopyProperties copies property values from the first object onto the second.
            utils.CopyProperties(new Person { Id = 3, Name = "Sok" }, copy);
            Assert.Equal(3, copy.Id);
            Assert.Equal("Sok", copy.Name);
        }

        [Fact]
        public void ImagesBecomeAPdfThatSplitsIntoPages()
        {
            string folder = TempFolder();
            var images = new List<string>();
            // Two small solid images are saved as PNG in the temp folder, one for each expected
            // page.
            foreach (var color in new[] { Color.Red, Color.Green })
            {
                using (var bmp = new Bitmap(40, 30))
                {
                    using (var g = Graphics.FromImage(bmp)) g.Clear(color);
                    images.Add(Path.Combine(folder, color.Name + ".png"));
                    bmp.Save(images.Last(), System.Drawing.Imaging.ImageFormat.Png);
                }
            }
            // The output path is given without an extension and scan.pdf is written. Extract then
            // writes one scan_Page_N.pdf per page into the folder, and the absent third file shows
            // there are exactly two pages.
            Assert.True(utils.ConvertImageToPDF(images, Path.Combine(folder, "scan")));
            Assert.True(utils.Extract(Path.Combine(folder, "scan.pdf"), folder));
            Assert.True(File.Exists(Path.Combine(folder, "scan_Page_1.pdf")));
            Assert.True(File.Exists(Path.Combine(folder, "scan_Page_2.pdf")));
            Assert.False(File.Exists(Path.Combine(folder, "scan_Page_3.pdf")));
        }

        [Fact]
        public void Crypto()
        {
            // CreateMD5 returns the lowercase hex MD5 digest, and an empty string for empty input.
            Assert.Equal("5d41402abc4b2a76b9719d911017c592", utils.CreateMD5("hello"));
            Assert.Equal("", utils.CreateMD5(""));
            // The Windows data protection round trip must restore the text and must not leave it
            // readable in between.
            string protectedText = utils.WindowProtectionApiEncrypt("secret");
            Assert.NotEqual("secret", protectedText);
            Assert.Equal("secret", utils.WindowProtectionApiDecrypt(protectedText));

            string encrypted = EncryptionUtilities.Default.Encrypt("pay 100", "key");
            Assert.Equal("pay 100", EncryptionUtilities.Default.Decrypt(encrypted, "key"));
            // Decrypting with the wrong key must not restore the text, and input that is not
            // Base64 gives an empty string rather than an exception.
            Assert.NotEqual("pay 100", EncryptionUtilities.Default.Decrypt(encrypted, "other"));
            Assert.Equal("", EncryptionUtilities.Default.Decrypt("not base64!", "key"));
        }

        [Fact]
        public void ImagesColoursAndFonts()
        {
            // The source is 1000 by 500 at 96 dpi. Keeping the aspect ratio within 200 by 200
            // gives 200 by 100, while passing false stretches it to 200 by 200.
            var source = new Bitmap(1000, 500);
            source.SetResolution(96, 96);
            using (var g = Graphics.FromImage(source)) g.Clear(Color.Blue);
            Assert.Equal(new Size(200, 100), utils.Resize(source, 200, 200).Size);
            Assert.Equal(new Size(200, 200), utils.Resize(source, 200, 200, false).Size);
            // ResizeSize fits the picture into a 200 by 200 canvas without stretching, filling the
            // rest with white, so a pixel near the top edge is white and the middle is blue.
            var boxed = (Bitmap)utils.ResizeSize(source, 200, 200);
            Assert.Equal(new Size(200, 200), boxed.Size);
            Assert.Equal(Color.White.ToArgb(), boxed.GetPixel(100, 20).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), boxed.GetPixel(100, 100).ToArgb());

            // Colours are written as upper-case hex #RRGGBB and as RGB(r,g,b) without spaces.
            Assert.Equal("#FF8000", utils.HexConverter(Color.FromArgb(255, 128, 0)));
            Assert.Equal("RGB(255,128,0)", utils.RGBConverter(Color.FromArgb(255, 128, 0)));

            using (var bmp = new Bitmap(10, 10))
            using (var g = Graphics.FromImage(bmp))
            {
                // The returned size is where the text just fits: half a point smaller stays within
                // the height of 30, while half a point larger exceeds that height or, after taking
                // 5 off, the width of 80. Empty text returns 10.
                float size = utils.FindBestFontSize(g, "Hello", 80, 30, "DejaVu Sans");
                Assert.InRange(size, 1, 99);
                Assert.True(g.MeasureString("Hello", new System.Drawing.Font("DejaVu Sans", size - 0.5f)).Height <= 30);
                Assert.True(g.MeasureString("Hello", new System.Drawing.Font("DejaVu Sans", size + 0.5f)).Height > 30
                    || g.MeasureString("Hello", new System.Drawing.Font("DejaVu Sans", size + 0.5f)).Width - 5 > 80);
                Assert.Equal(10, utils.FindBestFontSize(g, "", 80, 30, "DejaVu Sans"));
            }
        }

        [Fact]
        public void MachineAddressesAndPath()
        {
            // Addresses come as a semicolon-separated list of IPv4 addresses; empty entries are
            // dropped, so an empty result also passes.
            string addresses = utils.GetLocalIPAddress();
            Assert.All(addresses.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries),
                x => Assert.Equal(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.IPAddress.Parse(x).AddressFamily));
            // The execution path is the folder of the assembly that holds AppUtils.
            Assert.Equal(Path.GetDirectoryName(typeof(AppUtils).Assembly.Location), utils.getExecutionPath());
        }

        [Fact]
        public void Predicates()
        {
            Func<int, bool> positive = x => x > 0, small = x => x < 10;
            // The Func overloads of And and Or skip null entries, and Or over no predicates is
            // false.
            Assert.True(utils.And(positive, null, small)(5));
            Assert.False(utils.And(positive, small)(11));
            Assert.True(utils.Or(null, positive)(3));
            Assert.False(utils.Or<int>(new Func<int, bool>[0])(1));

            Predicate<int> even = x => x % 2 == 0, big = x => x > 100;
            Assert.True(utils.And(even, big)(102));
            Assert.False(utils.And(even, big)(4));
            // The Predicate overload of And does not skip null, so a null entry throws
            // NullReferenceException when the result is called.
            Assert.Throws<NullReferenceException>(() => utils.And(even, null)(4));
            Assert.True(AppUtils.Or(even, big)(101));
            Assert.False(AppUtils.Or(even, big)(5));

            // FuncUtilities behaves like the AppUtils Func overloads and also accepts a list.
            Assert.True(FuncUtilities.And(positive, null, small)(5));
            Assert.False(FuncUtilities.And(new List<Func<int, bool>> { positive, small })(0));
            Assert.True(FuncUtilities.Or(positive, small)(50));
            Assert.False(FuncUtilities.Or<int>()(1));

            var seen = 0;
            // With passes the value to the action, here 41, so seen becomes 42.
            WithUtils.With(41, x => seen = x + 1);
            Assert.Equal(42, seen);
        }

        [Fact]
        public void CurrencyCodesAndMonthBounds()
        {
            // Numeric currency codes map to their letter codes, and an unknown number such as 1
            // comes back as its own digits.
            Assert.Equal("EUR", CurrencyUtilities.Default.FindCurrencyCode(978));
            Assert.Equal("USD", CurrencyUtilities.Default.FindCurrencyCode(840));
            Assert.Equal("1", CurrencyUtilities.Default.FindCurrencyCode(1));
            Assert.Equal("XOF", CurrencyUtilities.Default.FindCurrencyCode(952));
            Assert.Equal("XAF", CurrencyUtilities.Default.FindCurrencyCode(950));
            // The month comes before the year; the last day of February 2024 is the 29th, at
            // 23:59:59.
            Assert.Equal(new DateTime(2024, 2, 1), DateTimeUtilities.Default.BeginingDayInDate(2, 2024));
            Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 59), DateTimeUtilities.Default.LastDayInDate(2, 2024));
        }

        [Fact]
        public void StringExtensionMethods()
        {
            Assert.Equal(1.5, "1.5".ToDouble());
            Assert.Equal(0, "x".ToDouble());
            Assert.Equal(12, "12".ToInt());
            Assert.Equal(0, ((string)null).ToInt());
            // ContainText ignores case.
            Assert.True("Hello".ContainText("ELL"));
            Assert.Equal("$1,234.50", 1234.5.DisplayCurrencyFormat());
            Assert.True("a@b.com".IsValidEmail());
            Assert.False("a@".IsValidEmail());
            // EllipsisString keeps the root and the file name with ... between them, or only the
            // file name when the limit is tighter; short text comes back unchanged.
            Assert.Equal(@"C:\...\long-file.txt", @"C:\a\b\c\long-file.txt".EllipsisString(24));
            Assert.Equal("file.txt", @"C:\a\b\c\file.txt".EllipsisString(15));
            Assert.Equal("short", "short".EllipsisString());
            // Only letters, digits, underscore and dot survive.
            Assert.Equal("abc_d.e", "a b-c_d.e!".RemoveSpecialCharacters());
            Assert.True("a".NonNullOrEmpty());
            Assert.False("".NonNull());
            Assert.True(((string)null).IsNullOrEmpty());
            // Each word gets an upper-case first letter and the rest in lower case.
            Assert.Equal("Hello World", "hELLO world".FirstCharToUpper());
            Assert.Equal(new DateTime(2024, 3, 10), "2024-03-10".ToDate());
            // Null becomes DateTime.MinValue, while text that is not a date throws
            // FormatException, unlike the Range reader getDate, which returns MinValue.
            Assert.Equal(DateTime.MinValue, ((string)null).ToDate());
            Assert.Throws<FormatException>(() => "soon".ToDate());
        }
    }
}
