/*
 * Reads a metadata cache XML, turns each purchased entry into a KindleInfo with its authors and
 * publishers, sorts the list by title with a natural comparer, and writes it to an .xlsx workbook
 * through ClosedXML. The text in txtPath is the state shared by the handlers. Load and the
 * default-path menu fill it from a fixed location, the reference button fills it from a file
 * dialog, and clear empties it. The convert handler validates that path and then asks for a save
 * location. It then runs the read, the sort and the export in order while the form is disabled.
 * The other menu items toggle TopMost or open fixed URLs in the shell's browser, with xdg-open as
 * the fallback.
 */
using Kindlist.Class;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.XPath;
using ClosedXML.Excel;

namespace Kindlist
{
    public partial class MainForm : Form
    {
        #region 定数

        // アプリケーション・メッセージ・箇所のタイトル
        private const string APPLICATION_TITLE = "Kindlist";
        private const string MESSAGEBOX_TITLE = "";

        // 欲しいものリスト
        private const string AMAZON_WISH_LIST_URL = @"https://wishlist.example/ls/sample";
        // Amazonギフト
        private const string AMAZON_GIFT_URL = @"https://www.amazon.co.jp/dp/B09TVHNLHX";
        // 未購入巻を表示
        private const string AMAZON_UNPURCHASED_VOL_URL = @"https://www.amazon.co.jp/kindle-dbs/browse/?widgetId=unified-ebooks-storefront-default_BSDPUWYLOKindleV1&sourceType=RECS";
        // ヘルプ
        private const string MANUAL_URL = @"https://manual.example/help";

        // 除外対象のタイトル(デフォルトでKindleXMLに存在する個人アップ用フォルダの名称)
        private const string EXCLUSION_TITLE = "---------------";

        // Excel出力時の既定の日付表示形式
        private const string DEFAULT_DATE_FORMAT = "yyyy年MM月dd日";

        #endregion

        #region 処理

        // メインフォーム
        public MainForm()
        {
            InitializeComponent();
        }

        // フォームロード
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Runs at Load rather than in the constructor, after InitializeComponent has created
            // txtPath and both dialogs that Initialize writes to.
            Initialize();
        }

        // 参照ボタン
        private void btnReference_Click(object sender, EventArgs e)
        {
            // On cancel, txtPath keeps whatever path it already held.
            if (this.ofdKindleXml.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.txtPath.Text = this.ofdKindleXml.FileName;
        }

        // クリアボタン
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.txtPath.Text = string.Empty;
        }

        // 変換ボタン
        private void btnConvert_Click(object sender, EventArgs e)
        {
            // ValidateConverter uses an else-if chain, so at most one message is collected: the
            // first failing check among empty path, missing file and wrong extension.
            ErrorInfo errorInfo = ValidateConverter();

            if (errorInfo.HasError)
            {
                ShowMessageBox(errorInfo.DisplayErrorMessage, icon: MessageBoxIcon.Warning);
                return;
            }

            // The save dialog appears only after validation passes, and cancelling it returns
            // before any XML is read or any file is written.
            if (this.sfdExcel.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                // The work runs synchronously on the UI thread, and disabling the form blocks
                // further clicks meanwhile. If XML loading, parsing or SaveAs throws, finally
                // re-enables the form and the exception leaves the handler before the completion
                // message.
                this.Enabled = false;

                //書籍情報リストを取得する
                List<KindleInfo> bookList = GetKindleInfoList(this.txtPath.Text);

                // ソートを行う
                bookList.Sort(delegate (KindleInfo a, KindleInfo b)
                {
                    // A new comparer is built for every comparison, and the order depends only on
                    // Title; books with equal titles keep no guaranteed relative order because
                    // List.Sort is unstable.
                    var comparer = new NaturalSortComparer();

                    return comparer.Compare(a.Title, b.Title);
                });

                // Excelを出力する
                ExportExcel(this.sfdExcel.FileName, bookList);
            }
            finally
            {
                this.Enabled = true;
            }

            // 完了メッセージ
            ShowMessageBox("出力が完了しました。", icon: MessageBoxIcon.Information);
        }

        // 終了メニュー
        private void miExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        // 常に手前に表示
        private void miAlwaysForeground_Click(object sender, EventArgs e)
        {
            this.TopMost = !this.TopMost;
            // The check mark is copied from TopMost after the toggle, so the menu and the window
            // state cannot drift apart.
            miAlwaysForeground.Checked = this.TopMost;
        }

        // 未購入の巻を表示
        private void 未購入巻を表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenUrl(AMAZON_UNPURCHASED_VOL_URL);
        }

        // マニュアル
        private void miManual_Click(object sender, EventArgs e)
        {
            OpenUrl(MANUAL_URL);
        }

        // 欲しいものリスト
        private void 欲しいものリストToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenUrl(AMAZON_WISH_LIST_URL);
        }

        // Amazonギフト
        private void amazonギフトToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenUrl(AMAZON_GIFT_URL);
        }

        // XMLファイルの既定値を設定
        private void miSetDefault_Click(object sender, EventArgs e)
        {
            // Clearing first means a missing default file leaves the box empty instead of keeping
            // an older, unrelated path.
            this.txtPath.Text = string.Empty;
            string xmlPath = GetKindleSyncMetadataCacheFilePath();

            if (string.IsNullOrWhiteSpace(xmlPath))
            {
                ShowMessageBox("既定の場所にXMLファイルが見つかりませんでした。", icon: MessageBoxIcon.Warning);
                return;
            }

            this.txtPath.Text = xmlPath;
        }

        // バージョン情報
        private void miVersionInfo_Click(object sender, EventArgs e)
        {
            AboutBoxForm aboutBox = new AboutBoxForm();
            aboutBox.ShowDialog();
        }

        // 初期化
        private void Initialize()
        {
            this.Text = APPLICATION_TITLE;
            // XMLパスの既定値を設定
            this.txtPath.Text = GetKindleSyncMetadataCacheFilePath();
            this.ofdKindleXml.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            this.sfdExcel.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }

        // XMLファイルの既定のパスを取得する
        private string GetKindleSyncMetadataCacheFilePath()
        {

            // The path is built under the user's local application data folder, so on Windows it
            // resolves beneath that user's AppData\Local.
            string xmlPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "Amazon",
                "Kindle",
                "Cache",
                "KindleSyncMetadataCache.xml");

            // The empty string signals "not found"; Initialize shows it as a blank box, while
            // miSetDefault_Click turns it into a warning.
            return File.Exists(xmlPath) ? xmlPath : string.Empty;
        }

        // 変換ボタン押下時の入力チェック
        private ErrorInfo ValidateConverter()
        {
            ErrorInfo errorInfo = new ErrorInfo();

            if (string.IsNullOrWhiteSpace(this.txtPath.Text))
            {
                errorInfo.AddErrorMessage("XMLファイルパスを指定してください。");
            }
            else if (!File.Exists(this.txtPath.Text))
            {
                errorInfo.AddErrorMessage("指定されたXMLファイルが存在しません。");
            }
            else if (Path.GetExtension(this.txtPath.Text).ToLower() != ".xml")
            {
                // The extension is lowercased before comparing, so "cache.XML" gives ".xml" and
                // passes, while a path with no extension gives "" and fails.
                errorInfo.AddErrorMessage("XML形式のファイルを指定してください。");
            }

            return errorInfo;
        }

        // メッセージボックスを表示する
        private void ShowMessageBox(
            string message,
            string title = MESSAGEBOX_TITLE,
            MessageBoxButtons buttons = MessageBoxButtons.OK,
            MessageBoxIcon icon = MessageBoxIcon.Information)
        {
            // The defaults let callers pass only the message and the icon, as every caller here
            // does.
            MessageBox.Show(message, title, buttons, icon);
        }

        // Kindleのメタデータキャッシュファイルから書籍情報リストを取得する
        private List<KindleInfo> GetKindleInfoList(string xmlPath)
        {
            // 書籍情報リスト
            List<KindleInfo> bookList = new List<KindleInfo>();

            // パス
            string targetXPath = "response/add_update_list/meta_data";

            // XMLファイルを読み込む
            XDocument xmlDocument = XDocument.Load(xmlPath);

            // 対象のXPath要素を選択して、書籍情報を取得する
            foreach (var element in xmlDocument.XPathSelectElements(targetXPath))
            {
                // 書籍情報
                KindleInfo book = new KindleInfo()
                {
                    Asin = element.XPathSelectElement("ASIN").Value,

                    Title = element.XPathSelectElement("title").Value,

                    TitleKana = element.XPathSelectElement("title").Attribute("pronunciation").Value,

                    PurchaseDate = Utility.ToDateString(element.XPathSelectElement("purchase_date").Value, DEFAULT_DATE_FORMAT),

                    PublicationDate = Utility.ToDateString(element.XPathSelectElement("publication_date").Value, DEFAULT_DATE_FORMAT),
                };

                //タイトルが"---------------"は個人のファイルアップロードをする時に補助で自動で作成されるので取り込まない
                //購入していない状態は取込対象外
                if (book.Title == EXCLUSION_TITLE || string.IsNullOrWhiteSpace(book.PurchaseDate))
                {
                    // By this point each meta_data entry must already have had ASIN, title (with a
                    // pronunciation attribute), purchase_date and publication_date. A missing one
                    // makes XPathSelectElement return null, and .Value then throws and aborts the
                    // whole conversion. Skipped entries never reach author or publisher parsing.
                    continue;
                }

                // 著者情報を取得する
                foreach (var author in element.XPathSelectElements("authors/author"))
                {
                    // Authors are added in document order, and every author element must carry a
                    // pronunciation attribute, or Attribute returns null and .Value throws.
                    book.AuthorList.Add(new Author()
                    {
                        AuthorName = author.Value,

                        AuthorNameKana = author.Attribute("pronunciation").Value
                    });
                }

                // 出版会情報を取得する
                foreach (var publisher in element.XPathSelectElements("publishers/publisher"))
                {
                    book.PublisherList.Add(new Publisher()
                    {
                        PublisherName = publisher.Value
                    });
                }

                // A book is added only after its authors and publishers are attached, so the list
                // never holds a partly filled entry.
                bookList.Add(book);
            }

            // The list is in file order; sorting is left to the caller.
            return bookList;
        }

        // 書籍情報リストをExcelに出力する
        private void ExportExcel(string filePath, List<KindleInfo> bookList)
        {
            using (XLWorkbook book = new XLWorkbook())
            {
                // シートに名前を付ける
                IXLWorksheet sheet = book.Worksheets.Add("Kindle書籍一覧");

                // 見出し行
                int headerRow = 2;
                // Headers sit in row 2 and data starts at row 3, which leaves row 1 and column 1
                // empty as margins.
                int dataRow = headerRow + 1;

                // タイトルを出力
                IXLCell headerCell = sheet.Cell(headerRow, 2);
                // Seven headers fill columns 2 to 8 (B to H). The data loop below must write to
                // the same column numbers, and SetColumnStyle relies on this block for its column
                // count.
                headerCell.Value = "ASIN";
                SetHeaderCellStyle(headerCell);

                headerCell = sheet.Cell(headerRow, 3);
                headerCell.Value = "書籍名";
                SetHeaderCellStyle(headerCell);

                headerCell = sheet.Cell(headerRow, 4);
                headerCell.Value = "出版社";
                SetHeaderCellStyle(headerCell);

                headerCell = sheet.Cell(headerRow, 5);
                headerCell.Value = "著者";
                SetHeaderCellStyle(headerCell);

                headerCell = sheet.Cell(headerRow, 6);
                headerCell.Value = "出版日";
                SetHeaderCellStyle(headerCell);

                headerCell = sheet.Cell(headerRow, 7);
                headerCell.Value = "購入日";
                SetHeaderCellStyle(headerCell);

                headerCell = sheet.Cell(headerRow, 8);
                headerCell.Value = "Amazonリンク";
                SetHeaderCellStyle(headerCell);

                // データを出力
                foreach (var item in bookList)
                {
                    IXLCell dataCell = sheet.Cell(dataRow, 2);
                    // Each book takes one row in the same column order as the headers. For
                    // example, three books fill rows 3, 4 and 5, because dataRow is advanced only
                    // at the end of the loop body.
                    dataCell.Value = item.Asin;
                    SetStringCellStyle(dataCell);

                    dataCell = sheet.Cell(dataRow, 3);
                    dataCell.Value = item.Title;
                    SetStringCellStyle(dataCell);

                    dataCell = sheet.Cell(dataRow, 4);
                    dataCell.Value = item.DisplayPublisher;
                    SetStringCellStyle(dataCell);

                    dataCell = sheet.Cell(dataRow, 5);
                    dataCell.Value = item.DisplayAuthor;
                    SetStringCellStyle(dataCell);

                    dataCell = sheet.Cell(dataRow, 6);
                    dataCell.Value = item.PublicationDate;
                    SetDateCellStyle(dataCell);

                    dataCell = sheet.Cell(dataRow, 7);
                    dataCell.Value = item.PurchaseDate;
                    SetDateCellStyle(dataCell);

                    // リンクを設定する
                    dataCell = sheet.Cell(dataRow, 8);
                    dataCell.Value = "Amazonで開く";
                    // The displayed text is fixed, and the link target comes from the book's
                    // AmazonAffiliateUrl.
                    dataCell.SetHyperlink(new XLHyperlink(item.AmazonAffiliateUrl));
                    SetLinkCellStyle(dataCell);

                    dataRow++;
                }

                // This must run after every cell is written, because it styles and filters through
                // RangeUsed, which covers only the cells filled so far.
                SetColumnStyle(sheet, headerRow);

                // Saving happens inside the using block, so the workbook is disposed whether or
                // not SaveAs succeeds.
                book.SaveAs(filePath);
            }
        }

        // 見出しのセルの設定
        private void SetHeaderCellStyle(IXLCell headerCell)
        {
            headerCell.Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
            headerCell.Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
            headerCell.Style.Fill.BackgroundColor = XLColor.LightSteelBlue;
            headerCell.Style.Font.Bold = true;
            // The "@" format marks the cell as text so Excel does not reinterpret the value, for
            // example as a number.
            headerCell.Style.NumberFormat.Format = "@";
        }

        // テキストのセルの設定
        private void SetStringCellStyle(IXLCell dataCell)
        {
            dataCell.Style.Alignment.SetVertical(XLAlignmentVerticalValues.Top);
            dataCell.Style.NumberFormat.Format = "@";
            dataCell.Style.Alignment.WrapText = true;
        }

        // 日付のセルの設定
        private void SetDateCellStyle(IXLCell dateCell)
        {
            dateCell.Style.Alignment.SetVertical(XLAlignmentVerticalValues.Top);
            dateCell.Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
            // The same pattern is given to ToDateString when reading, so the cell's display format
            // matches how the date strings were produced.
            dateCell.Style.NumberFormat.Format = DEFAULT_DATE_FORMAT;
            dateCell.Style.Alignment.WrapText = true;
        }

        // リンクのセルの設定
        private void SetLinkCellStyle(IXLCell linkCell)
        {
            linkCell.Style.Alignment.SetVertical(XLAlignmentVerticalValues.Top);
            linkCell.Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
            linkCell.Style.NumberFormat.Format = "@";
            linkCell.Style.Alignment.WrapText = true;
        }

        // 列の設定
        private void SetColumnStyle(IXLWorksheet sheet, int headerRow)
        {
            // オートフィルターを設定する
            sheet.RangeUsed().SetAutoFilter();
            // 見出し行までを固定する
            sheet.SheetView.FreezeRows(headerRow);
            // The used range here spans B2 to H(last data row). With an empty list it is only the
            // header row B2:H2, so the filter and borders still apply to the headers alone.
            sheet.RangeUsed().Style.Border.InsideBorder = XLBorderStyleValues.Thin;
            sheet.RangeUsed().Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

            // ColumnCount of the used range is 7 (B to H), so i + 2 walks columns 2 through 8 and
            // draws a medium line under each header. RangeUsed is re-evaluated on each pass, but
            // its size does not change inside the loop.
            for (int i = 0; i < sheet.RangeUsed().ColumnCount(); i++)
            {
                sheet.Cell(headerRow, i + 2).Style.Border.BottomBorder = XLBorderStyleValues.Medium;
            }

            // 列幅の設定
            sheet.Column(1).Width = 3.0;
            // Widths are in Excel character units, and column 1 stays narrow to serve as the left
            // margin.
            sheet.Column(2).Width = 15.0;
            sheet.Column(3).Width = 95.0;
            sheet.Column(4).Width = 45.0;
            sheet.Column(5).Width = 45.0;
            sheet.Column(6).Width = 17.0;
            sheet.Column(7).Width = 17.0;
            sheet.Column(8).Width = 20.0;
        }

        // ブラウザを開く
        private Process? OpenUrl(string url)
        {
            try
            {
                // With UseShellExecute set, the OS opens the URL in its default handler.
                // Process.Start may return null when no new process is started, and every caller
                // here ignores the return value.
                return Process.Start(new ProcessStartInfo
                {
                    FileName = url,
                    UseShellExecute = true
                });
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Monoでは上記で開けないため、xdg-openに既定のブラウザで開かせる
                return Process.Start(new ProcessStartInfo("xdg-open", url) { UseShellExecute = false });
            }
        }
        #endregion
    }
}
