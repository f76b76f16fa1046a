/*
 * Exercises MainForm's private handlers and helpers through reflection, against a fresh form and a
 * temp folder of its own for each test. Tests point XDG_DATA_HOME or PATH at that folder, so the
 * default cache lookup and the URL launcher only touch files the test controls. The conversion
 * test reads a hand-written cache XML, sorts it with NaturalSortComparer and checks cells in the
 * exported workbook. XDG_DATA_HOME is changed for the whole process and never reset, so every test
 * that depends on it sets it itself.
 */
using System.Diagnostics;
using System.Reflection;
using ClosedXML.Excel;
using Kindlist;
using Kindlist.Class;
using Xunit;

// フォームはXのディスプレイを1つ使うため、テストは並列に走らせない
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kindlist.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp path keeps each test's files apart. The folder is created
        /// in the constructor and deleted recursively in Dispose.
        /// </summary>
        private readonly string tempDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly MainForm form = new MainForm();

        public MainFormTests()
        {
            Directory.CreateDirectory(this.tempDir);
        }

        public void Dispose()
        {
            this.form.Dispose();
            Directory.Delete(this.tempDir, true);
        }

        // MainFormの非公開メンバーを呼ぶ
        private object? Call(string name, params object[] args)
        {
            // Finds a non-public instance method by name and invokes it on the form. A wrong name
            // fails with a null reference, and exceptions thrown by the method arrive wrapped in
            // TargetInvocationException.
            return typeof(MainForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(this.form, args);
        }

        private T Field<T>(string name)
        {
            // Reads a non-public instance field of the form and casts it to T.
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(this.form)!;
        }

        /// <summary>
        /// The path text box that most tests write and then check.
        /// </summary>
        private TextBox PathBox => Field<TextBox>("txtPath");

        // 既定の場所(Monoでは$XDG_DATA_HOME配下)にキャッシュファイルを置く
        private string CreateDefaultCache()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", this.tempDir);
            string cacheDir = Path.Combine(this.tempDir, "Amazon", "Kindle", "Cache");
            Directory.CreateDirectory(cacheDir);
            string xmlPath = Path.Combine(cacheDir, "KindleSyncMetadataCache.xml");
            // Only the file's path is asserted, so minimal content is enough.
            File.WriteAllText(xmlPath, "<response/>");
            return xmlPath;
        }

        [Fact]
        public void Start_SetsTitleAndDefaultPath()
        {
            string xmlPath = CreateDefaultCache();

            // Passes the form and EventArgs.Empty as the sender and arguments that the handler's
            // event signature expects.
            Call("MainForm_Load", this.form, EventArgs.Empty);

            Assert.Equal("Kindlist", this.form.Text);
            Assert.Equal(xmlPath, PathBox.Text);
        }

        [Fact]
        public void Start_WithoutCache_LeavesPathEmpty()
        {
            // Points at the empty temp folder, so no cache file exists there.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", this.tempDir);

            Call("MainForm_Load", this.form, EventArgs.Empty);

            Assert.Equal(string.Empty, PathBox.Text);
        }

        [Fact]
        public void SetDefault_FillsCachePath()
        {
            string xmlPath = CreateDefaultCache();
            // A different value is set first to show that the handler overwrites it.
            PathBox.Text = "other.xml";

            Call("miSetDefault_Click", this.form, EventArgs.Empty);

            Assert.Equal(xmlPath, PathBox.Text);
        }

        [Fact]
        public void Clear_EmptiesPath()
        {
            PathBox.Text = "a.xml";

            Call("btnClear_Click", this.form, EventArgs.Empty);

            Assert.Equal(string.Empty, PathBox.Text);
        }

        [Fact]
        public void AlwaysForeground_TogglesTopMostAndCheck()
        {
            var menu = Field<ToolStripMenuItem>("miAlwaysForeground");

            Call("miAlwaysForeground_Click", this.form, EventArgs.Empty);
            Assert.True(this.form.TopMost);
            Assert.True(menu.Checked);

            // A second click must undo the first, so the handler toggles instead of setting.
            Call("miAlwaysForeground_Click", this.form, EventArgs.Empty);
            Assert.False(this.form.TopMost);
            Assert.False(menu.Checked);
        }

        [Fact]
        public void ValidateConverter_ReportsEachProblem()
        {
            string textPath = Path.Combine(this.tempDir, "a.txt");
            string xmlPath = Path.Combine(this.tempDir, "a.XML");
            File.WriteAllText(textPath, "");
            File.WriteAllText(xmlPath, "");

            // Maps each path to the exact joined message expected, with "" meaning no error. Every
            // case expects a single message, so an empty path must not also be reported as
            // missing. The upper-case "a.XML" must pass.
            var cases = new Dictionary<string, string>
            {
                [""] = "XMLファイルパスを指定してください。",
                [Path.Combine(this.tempDir, "none.xml")] = "指定されたXMLファイルが存在しません。",
                [textPath] = "XML形式のファイルを指定してください。",
                [xmlPath] = "",
            };
            foreach (var pair in cases)
            {
                PathBox.Text = pair.Key;
                var errorInfo = (ErrorInfo)Call("ValidateConverter")!;
                // HasError must match whether a message is expected.
                Assert.Equal(pair.Value != "", errorInfo.HasError);
                Assert.Equal(pair.Value, errorInfo.DisplayErrorMessage);
            }
        }

        [Fact]
        public void Convert_WritesSortedBooksToWorkbook()
        {
            string xmlPath = Path.Combine(this.tempDir, "cache.xml");
            string excelPath = Path.Combine(this.tempDir, "out.xlsx");
            // Four entries: two books whose titles differ only in the number, one with a dash
            // title and an empty publication date, and one with an empty purchase date.
            File.WriteAllText(xmlPath, @"<response><add_update_list>
<meta_data><ASIN>B000000010</ASIN><title pronunciation=""てすと"">テスト 10</title>
  <authors><author pronunciation=""えー"">著者A</author><author pronunciation=""びー"">著者B</author></authors>
  <publishers><publisher>出版社X</publisher></publishers>
  <publication_date>2015-06-12T00:00:00+0000</publication_date><purchase_date>2019-01-02T12:34:56+0000</purchase_date></meta_data>
<meta_data><ASIN>B000000002</ASIN><title pronunciation=""てすと"">テスト 2</title>
  <authors><author pronunciation=""えー"">著者A</author></authors><publishers><publisher>出版社X</publisher></publishers>
  <publication_date>2015-01-01T00:00:00+0000</publication_date><purchase_date>2018-03-04T00:00:00+0000</purchase_date></meta_data>
<meta_data><ASIN>B0FOLDER00</ASIN><title pronunciation="""">---------------</title>
  <publication_date></publication_date><purchase_date>2018-03-04T00:00:00+0000</purchase_date></meta_data>
<meta_data><ASIN>B0UNBOUGHT</ASIN><title pronunciation=""み"">未購入</title>
  <publication_date>2015-01-01T00:00:00+0000</publication_date><purchase_date></purchase_date></meta_data>
</add_update_list></response>");

            var bookList = (List<KindleInfo>)Call("GetKindleInfoList", xmlPath)!;
            // Natural order puts "テスト 2" before "テスト 10", which a plain string order would
            // reverse.
            bookList.Sort((a, b) => new NaturalSortComparer().Compare(a.Title, b.Title));
            Call("ExportExcel", excelPath, bookList);

            using (var workbook = new XLWorkbook(excelPath))
            {
                IXLWorksheet sheet = workbook.Worksheet("Kindle書籍一覧");
                // The header sits in row 2 from column B, and books start at row 3. Row 5 must
                // stay empty, so only the two books are written and the other two entries are left
                // out.
                Assert.Equal("ASIN", sheet.Cell("B2").GetString());
                Assert.Equal("テスト 2", sheet.Cell("C3").GetString());
                Assert.Equal("テスト 10", sheet.Cell("C4").GetString());
                Assert.True(sheet.Cell("B5").IsEmpty());
                // Authors are joined with "\n", one per line.
                Assert.Equal("著者A\n著者B", sheet.Cell("E4").GetString());
                Assert.Equal("出版社X", sheet.Cell("D4").GetString());
                // The time of day is dropped. The +0000 offset is kept by DateTimeOffset, so the
                // date is not shifted.
                Assert.Equal("2015年06月12日", sheet.Cell("F4").GetString());
                Assert.Equal("2019年01月02日", sheet.Cell("G4").GetString());
                // Column H holds a hyperlink to the product URL with the ASIN appended.
                Assert.Equal("https://www.amazon.co.jp/dp/B000000010", sheet.Cell("H4").GetHyperlink().ExternalAddress.ToString());
            }
        }

        [Fact]
        public void WebPageMenu_HandsUrlToXdgOpen()
        {
            string outFile = Path.Combine(this.tempDir, "url.txt");
            string script = Path.Combine(this.tempDir, "xdg-open");
            // A fake xdg-open that writes its first argument to url.txt. Placed first on PATH, it
            // is found before any real one.
            File.WriteAllText(script, "#!/bin/sh\nprintf '%s' \"$1\" > '" + outFile + "'\n");
            // The script must be executable for the launch to run it.
            Process.Start("chmod", "+x " + script).WaitForExit();
            string? path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", this.tempDir + Path.PathSeparator + path);
            try
            {
                Call("未購入巻を表示ToolStripMenuItem_Click", this.form, EventArgs.Empty);
            }
            finally
            {
                // PATH is restored even if the handler throws. A process started during the call
                // has already inherited the changed PATH.
                Environment.SetEnvironmentVariable("PATH", path);
            }

            // The script runs on its own, so the test polls for up to 100 × 50 ms = 5 s. If the
            // file never appears, ReadAllText throws and the test fails.
            for (int i = 0; i < 100 && !File.Exists(outFile); i++)
            {
                Thread.Sleep(50);
            }
            // A const is static, and GetRawConstantValue reads its literal value.
            string expected = (string)typeof(MainForm).GetField("AMAZON_UNPURCHASED_VOL_URL", BindingFlags.Static | BindingFlags.NonPublic)!.GetRawConstantValue();
            Assert.Equal(expected, File.ReadAllText(outFile));
        }

        [Fact]
        public void AboutBox_ShowsAssemblyVersion()
        {
            using (var aboutBox = new AboutBoxForm())
            {
                // MainForm and AboutBoxForm live in the same assembly, so this matches what the
                // dialog reads. Contains is used because the label adds a prefix.
                string version = typeof(MainForm).Assembly.GetName().Version.ToString();
                Assert.Contains(aboutBox.Controls.Cast<Control>(), control => control.Text.Contains(version));
            }
        }
    }
}
