/*
 * A Windows Forms tool that collects page addresses, typed in or loaded from a text file, and
 * fetches each one over HTTP. Each page body is decoded as GB2312 and the tool counts its meta
 * elements that carry a charset attribute. Each address and its count become a two-column row in a
 * list view. Rows can be written as tab-separated text, or, when VerifyRegistration passes for
 * SharedKeys.AppKeys.Primary, exported through Excel automation to a Key/Value workbook. The
 * constructor wires the handlers, writes configuration and applies an existing registration, and a
 * timer keeps a status-strip clock current. The many small internal members each wrap one
 * framework call, casting their object arguments to the type that call needs, so a wrong argument
 * type throws InvalidCastException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Web;
using System.Windows.Forms;
using KeyWrok.Lh.Config;
using HtmlAgilityPack;
using Microsoft.VisualBasic;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic.CompilerServices;
namespace KeyWrok
{
  public partial class Form1 : Form
  {
    /// <summary>
    /// Sends a GET with a 20-second timeout, reads the whole body as GB2312, parses it with
    /// HtmlAgilityPack and returns the number of charset-bearing meta elements as text. Any
    /// exception, such as a bad address, a non-success status or a timeout, is logged through
    /// WriteErrorLog and also yields "0". A failed fetch and a page with no matching meta therefore
    /// give the same result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private string FetchPageText(string url)
    {
      string text;
      HttpWebResponse httpWebResponse = null;
      try
      {
        // WebRequest.Create throws for a malformed or relative address, and the cast throws for a
        // non-HTTP scheme such as file or ftp; both land in the catch.
        HttpWebRequest httpWebRequest = (HttpWebRequest)this.CreateWebRequest(url);
        // Expect100Continue is set on the ServicePoint shared by every request to the same host,
        // not only on this request.
        this.SetExpect100Continue(this.GetServicePoint(httpWebRequest), true);
        this.SetUserAgent(httpWebRequest, "Mozilla/5.0 (compatible; MSIE 8.0; Windows NT 6.1; WOW64; Trident/4.0; SLCC2; .NET CLR 2.0.50727; .NET CLR 3.5.30729; SV1; .NET CLR 1.1.4322; .NET CLR 3.0.30618)");
        this.SetAccept(httpWebRequest, "text/html, application/xhtml+xml, */*");
        this.AddHeader(this.GetHeaders(httpWebRequest), "Cache-Control", "no-cache");
        this.SetMethod(httpWebRequest, "GET");
        this.SetContentType(httpWebRequest, this.GetStringResource(1320));
        this.SetKeepAlive(httpWebRequest, true);
        this.AddHeader(this.GetHeaders(httpWebRequest), this.GetStringResource(1420), "no-cache");
        this.AddHeader(this.GetHeaders(httpWebRequest), "Accept-Language", "zh-Hans-CN, zh-Hans; q=0.5");
        this.SetAcceptLanguage(httpWebRequest, "zh-CN");
        // Milliseconds: GetResponse waits at most 20 seconds, then throws a WebException that the
        // catch turns into "0".
        this.SetTimeout(httpWebRequest, 20000);
        this.SetReferer(httpWebRequest, this.GetStringResource(1568));
        httpWebResponse = (HttpWebResponse)this.GetResponse(httpWebRequest);
        Stream stream = (Stream)this.GetResponseStream(httpWebResponse);
        // The body is always decoded as GB2312, whatever charset the server or the page declares.
        Encoding encoding = (Encoding)this.GetEncoding("gb2312");
        StreamReader streamReader = new StreamReader(stream, encoding);
        // ReadToEnd holds the full body in memory as one string before the response is closed.
        string html = (string)this.ReadToEnd(streamReader);
        // The response is closed here on the success path, and in the catch block when reading
        // its body throws.
        this.CloseResponse(httpWebResponse);
        this.AbortRequest(httpWebRequest);
        HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
        // LoadHtml loads through the node's OwnerDocument, which is the htmlDocument created just
        // above.
        this.LoadHtml(this.GetDocumentNode(htmlDocument), html);
        // The XPath matches meta elements anywhere in the page that carry a charset attribute, as
        // in <meta charset="utf-8">. The http-equiv Content-Type form has no such attribute and is
        // not counted. A page with one matching tag yields "1".
        HtmlNodeCollection htmlNodeCollection = (HtmlNodeCollection)this.SelectNodes(this.GetDocumentNode(htmlDocument), "//meta[@charset]");
        // HtmlAgilityPack returns null from SelectNodes when nothing matches, and IsEmptyResult
        // tests exactly for that null.
        bool flag = this.IsEmptyResult(htmlNodeCollection);
        if (flag)
        {
          text = "0";
        }
        else
        {
          int num = this.GetNodeCount(htmlNodeCollection);
          text = num.ToString();
        }
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        // The log line is "捕获的错误:" followed by the exception's Message.
        this.WriteErrorLog(Conversions.ToString(this.ConcatStrings("捕获的错误:", this.GetExceptionMessage(ex))));
        // The response is still null when GetResponse itself threw, so only a response that was
        // actually received gets closed.
        if (httpWebResponse != null)
        {
          this.CloseResponse(httpWebResponse);
        }
        // Yields "0", the same text the no-match branch produces.
        text = (string)this.IntToText(0);
        ProjectData.ClearProjectError();
      }
      return text;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnAddPageClicked(object sender, EventArgs e)
    {
      // An empty input box adds nothing; any non-empty text is added again on each click, so
      // repeats pile up as duplicates.
      bool flag = this.CompareStrings(this.GetText(this.GetInputBox(this)), "", false) == 0;
      // Operators.CompareString treats null and "" as equal. Text made only of spaces is not empty
      // and is still added.
      if (!flag)
      {
        this.AddItem(this.GetListBoxItems(this.GetListBox(this)), this.GetText(this.GetInputBox(this)));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnClearPagesClicked(object sender, EventArgs e)
    {
      // Empties only the page list; result rows in the list view are kept.
      this.ClearItems(this.GetListBoxItems(this.GetListBox(this)));
    }

    /// <summary>
    /// The empty Filter shows all files. Cancel leaves the list as it was; on OK each line of the
    /// file becomes a page-list item in file order, blank lines included.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnBrowseClicked(object sender, EventArgs e)
    {
      string[] array = null;
      this.SetFileFilter(this.GetOpenFileDialog(this), "");
      bool flag = !(this.ShowFileDialog(this.GetOpenFileDialog(this)) == DialogResult.OK);
      if (!flag)
      {
        // The file is read with Encoding.Default, the same encoding SaveResults writes with. A
        // read error is not caught here and leaves the handler as an exception.
        array = (string[])this.ReadAllLines(this.GetFileName(this.GetOpenFileDialog(this)), this.GetDefaultEncoding());
        int num = 0;
        while (true)
        {
          bool flag2 = num < array.Length;
          if (!flag2)
          {
            break;
          }
          string text = array[num];
          this.AddItem(this.GetListBoxItems(this.GetListBox(this)), text);
          checked
          {
            num++;
          }
        }
      }
    }

    /// <summary>
    /// Appends one line to a daily file in the application base directory, named with the "编码运算-"
    /// prefix, eight digits of year, month and day, and ".txt". Any failure while writing is caught
    /// and cleared, so logging never throws to its callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void WriteErrorLog(string message)
    {
      try
      {
        object fileSystem = this.GetFileSystem(this.GetComputer());
        string logFilePrefix = Conversions.ToString(this.ConcatStrings(this.GetLogDirectory(), "编码运算-"));
        DateTime now = DateTime.Now;
        // The final true appends rather than overwrites: one .txt file a day, named by its date,
        // takes each message with "-", its date-time text and a line end.
        this.WriteAllText(fileSystem, this.ConcatThreeStrings(logFilePrefix, now.ToString("yyyyMMdd"), ".txt"), this.ConcatFourStrings(message, "-", now.ToString(), Environment.NewLine), true);
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        this.ClearError();
        ProjectData.ClearProjectError();
      }
    }

    /// <summary>
    /// Without a passing registration check, only a message box is shown. Otherwise the save dialog
    /// opens on the desktop, with the current time, formatted by a resource string, as the default
    /// name. On OK, Excel is started through COM, the rows are written and the workbook is saved.
    /// Excel is then closed, the busy indicator is hidden again and a completion message is shown.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnExportToExcelClicked(object sender, EventArgs e)
    {
      bool flag2 = !this.VerifyRegistration(SharedKeys.AppKeys.Primary);
      if (flag2)
      {
        this.ShowMessageBox(this.GetStringResource(464), MsgBoxStyle.OkOnly, "");
      }
      else
      {
        this.SetInitialDirectory(this.GetSaveFileDialog(this), this.GetDesktopPath(this.GetSpecialDirectories(this.GetFileSystem(this.GetComputer()))));
        this.SetFileFilter(this.GetSaveFileDialog(this), this.GetStringResource(2764));
        this.SetFileName(this.GetSaveFileDialog(this), this.GetCurrentTime().ToString((string)this.GetStringResource(2802)));
        bool flag5 = !(this.ShowFileDialog(this.GetSaveFileDialog(this)) == DialogResult.OK);
        if (!flag5)
        {
          // SetBusyState makes the progress label visible while Excel works.
          this.SetBusyState(this.GetProgressControl(this), true);
          // This CLSID is cast to Excel.Application. CreateInstance throws a COMException when
          // Excel is not installed or registered.
          Excel.Application application = (Excel.Application)this.CreateInstance(this.GetTypeFromClsid(new Guid("00024500-0000-0000-C000-000000000046")));
          // Passing Missing.Value creates a default workbook. It becomes the ActiveWorkbook that
          // SaveAs uses below.
          application.Workbooks.Add(this.ToMissingArgument(Missing.Value));
          application.Range["A1", this.ToMissingArgument(Missing.Value)].set_Value(this.ToMissingArgument(Missing.Value), "Key");
          application.Range["B1", this.ToMissingArgument(Missing.Value)].set_Value(this.ToMissingArgument(Missing.Value), "Value");
          // For an empty list lastIndex is -1, the loop runs zero times and the sheet keeps only
          // its header row.
          int lastIndex = checked(this.GetListViewItemCount(this.GetListViewItems(this.GetListView(this))) - 1);
          int index = 0;
          while (true)
          {
            bool flag3 = index <= lastIndex;
            if (!flag3)
            {
              break;
            }
            // Row 1 holds the headers, so item index i goes to row i+2. The first item lands in
            // A2/B2 and the third in A4/B4.
            application.Range["A" + checked(index + 2).ToString(), this.ToMissingArgument(Missing.Value)].set_Value(this.ToMissingArgument(Missing.Value), this.GetItemText(this.GetListViewItemAt(this.GetListViewItems(this.GetListView(this)), index)));
            // Sub-item 1 is the second column, the count. Each row needs at least two sub-items,
            // which is what PopulatePages adds.
            application.Range["B" + checked(index + 2).ToString(), this.ToMissingArgument(Missing.Value)].set_Value(this.ToMissingArgument(Missing.Value), this.GetSubItemText(this.GetSubItemAt(this.GetSubItems(this.GetListViewItemAt(this.GetListViewItems(this.GetListView(this)), index)), 1)));
            index = checked(index + 1);
          }
          ((Excel._Workbook)application.ActiveWorkbook).SaveAs(this.GetFileName(this.GetSaveFileDialog(this)), this.ToMissingArgument(Missing.Value), this.ToMissingArgument(Missing.Value), this.ToMissingArgument(Missing.Value), this.ToMissingArgument(Missing.Value), this.ToMissingArgument(Missing.Value), Excel.XlSaveAsAccessMode.xlNoChange, this.ToMissingArgument(Missing.Value), this.ToMissingArgument(Missing.Value), this.ToMissingArgument(Missing.Value), this.ToMissingArgument(Missing.Value), this.ToMissingArgument(Missing.Value));
          this.CloseWorkbooks(application.Workbooks);
          this.QuitExcel(application);
          // Hides the busy label shown before Excel was started.
          this.SetBusyState(this.GetProgressControl(this), false);
          this.ShowMessageBox(this.GetStringResource(2972), MsgBoxStyle.OkOnly, "");
        }
      }
    }

    /// <summary>
    /// Sets the count label to "共 " plus the total number of result rows; the selection itself is
    /// not read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnResultSelectionChanged(object sender, EventArgs e)
    {
      this.SetLabelText(this.GetCountLabel(this), this.ConcatStrings("共 ", this.GetListViewItemCount(this.GetListViewItems(this.GetListView(this))).ToString()));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnFormLoad(object sender, EventArgs e)
    {
      // One third of the client width, truncated; rounding a whole number changes nothing. A width
      // of 800 gives 266.67, which becomes 266.
      int itemWidth = Convert.ToInt32(this.RoundValue(this.TruncateValue(this.GetClientWidth(this) / 3.0)));
      IEnumerator enumerator = null;
      try
      {
        enumerator = (IEnumerator)this.GetItemEnumerator(this.GetToolStripItems(this.GetStatusStrip(this)));
        while (this.MoveToNext(enumerator))
        {
          // Every status-strip item is cast to ToolStripLabel, so an item of any other type throws
          // InvalidCastException.
          ToolStripLabel toolStripLabel = (ToolStripLabel)this.GetCurrentItem(enumerator);
          this.SetItemWidth(toolStripLabel, itemWidth);
        }
      }
      finally
      {
        // Disposing in finally gives the same cleanup a foreach loop does, even if setting a width
        // throws.
        if (enumerator is IDisposable)
        {
          this.DisposeObject(enumerator as IDisposable);
        }
      }
    }

    /// <summary>
    /// Runs on every ActionTimer tick, wired in the constructor. The label reads "工具-" followed by
    /// 14 digits of local time.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnClockTick(object sender, EventArgs e)
    {
      // "HH" is the 24-hour clock; index 1 requires at least two status-strip items.
      this.SetItemText(this.GetToolStripItemAt(this.GetToolStripItems(this.GetStatusStrip(this)), 1), this.ConcatStrings("工具-", this.GetCurrentTime().ToString("yyyyMMddHHmmss")));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnClearResultsClicked(object sender, EventArgs e)
    {
      // Removes all result rows; the page list is left as it was.
      this.ClearListViewItems(this.GetListViewItems(this.GetListView(this)));
    }

    /// <summary>
    /// If the key already verifies, only a notice is shown. Otherwise the registration dialog
    /// opens, and isLicensed is set only if the key verifies afterwards. A failed registration
    /// shows nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnCheckAccessClicked(object sender, EventArgs e)
    {
      bool flag = this.VerifyRegistration(SharedKeys.AppKeys.Primary);
      if (flag)
      {
        this.ShowMessageBox("快捷键已开启", MsgBoxStyle.OkOnly, "");
      }
      else
      {
        this.RegisterKey(SharedKeys.AppKeys.Primary);
        bool flag3 = this.VerifyRegistration(SharedKeys.AppKeys.Primary);
        if (flag3)
        {
          this.ApplyRegistration();
        }
      }
    }

    /// <summary>
    /// Despite the name, this writes two values into HKey.xml beside the executable, then deletes a
    /// resource-named file there if it exists. Every exception is caught and cleared, so
    /// construction goes on even if the file can't be written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LoadConfiguration()
    {
      try
      {
        // Application.StartupPath has no trailing separator, so "/HKey.xml" supplies one; Windows
        // accepts the forward slash.
        Xml_Config xml_Config = new Xml_Config(Conversions.ToString(this.ConcatStrings(this.GetStartupPath(), "/HKey.xml")));
        this.SetConfigValue(xml_Config, "HKey", SharedKeys.AppKeys.FirstValue);
        this.SetConfigValue(xml_Config, this.GetStringResource(3122), SharedKeys.AppKeys.SecondValue);
        bool hkswitch = this.FileExists(this.ConcatStrings(this.GetStartupPath(), this.GetStringResource(3142)));
        if (hkswitch)
        {
          this.DeleteFile(this.ConcatStrings(this.GetStartupPath(), this.GetStringResource(3142)));
        }
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        this.ClearError();
        ProjectData.ClearProjectError();
      }
    }

    public Form1()
    {
      this.InitializeComponent();
      // Load fires OnFormLoad once, before the form is first shown, so the status items are sized
      // by then.
      this.ActionTimer.Tick += new EventHandler(this.OnClockTick);
      this.Load += new EventHandler(this.OnFormLoad);
      this.mnuRemoveComboItem.Click += new EventHandler(this.OnClearResultsClicked);
      this.chk_FindMaster.Click += new EventHandler(this.OnCheckAccessClicked);
      this.btn_Settings.Click += new EventHandler(this.ShowResultMessage);
      // Configuration is written before the registration check that follows.
      this.LoadConfiguration();
      // A licence already in place is applied at start, as after registering.
      if (this.VerifyRegistration(SharedKeys.AppKeys.Primary))
      {
        this.ApplyRegistration();
      }
    }

    /// <summary>
    /// Each FetchPageText call runs synchronously on the UI thread. The window stops responding for
    /// as long as each page takes, up to the 20-second timeout.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void PopulatePages(object sender, EventArgs e)
    {
      // One result row per page-list item, in order: the item, then its charset meta tag count.
      foreach (object item in (ListBox.ObjectCollection)this.GetListBoxItems(this.GetListBox(this)))
      {
        string page = Conversions.ToString(item);
        ((ListView.ListViewItemCollection)this.GetListViewItems(this.GetListView(this))).Add(new ListViewItem(new string[] { page, this.FetchPageText(page) }));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SaveResults(object sender, EventArgs e)
    {
      // Cancel writes nothing. On OK, WriteAllLines replaces any existing file of that name.
      bool flag = !(this.ShowFileDialog(this.GetSaveFileDialog(this)) == DialogResult.OK);
      if (!flag)
      {
        // One line per result row, its two columns separated by a tab, in the encoding the import reads.
        List<string> lines = new List<string>();
        foreach (ListViewItem item in (ListView.ListViewItemCollection)this.GetListViewItems(this.GetListView(this)))
        {
          // A row "page" with count "1" becomes the line "page", a tab, then "1".
          lines.Add(this.GetItemText(item) + "\t" + this.GetSubItemText(this.GetSubItemAt(this.GetSubItems(item), 1)));
        }
        File.WriteAllLines((string)this.GetFileName(this.GetSaveFileDialog(this)), lines, this.GetDefaultEncoding());
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ConfirmExit(object sender, EventArgs e)
    {
      // Yes closes the main window, which ends the program.
      if ((MsgBoxResult)this.ShowMessageBox("确定要退出吗?", MsgBoxStyle.YesNo, "") == MsgBoxResult.Yes)
      {
        this.Close();
      }
    }

    /// <summary>
    /// Called from the constructor and after a successful registration; it only sets isLicensed.
    /// </summary>
    private void ApplyRegistration()
    {
      this.isLicensed = true;
    }

    /// <summary>
    /// These accessors cast c to Form1 and return a designer control. lst_ActionTypes holds the
    /// page list, ActionCounter is the input box and cls_lstActionsList shows the results.
    /// </summary>
    internal object GetListBox(object c)
    {
      return ((Form1)(c)).lst_ActionTypes;
    }

    internal object GetInputBox(object c)
    {
      return ((Form1)(c)).ActionCounter;
    }

    internal object GetListView(object c)
    {
      return ((Form1)(c)).cls_lstActionsList;
    }

    internal object GetStatusStrip(object c)
    {
      return ((Form1)(c)).clsStatusStrip;
    }

    internal object GetOpenFileDialog(object c)
    {
      return ((Form1)(c)).OpenDialogFile;
    }

    internal object GetSaveFileDialog(object c)
    {
      return ((Form1)(c)).GetSaveFileDialog();
    }

    internal object GetProgressControl(object c)
    {
      // The label that SetBusyState shows and hides during the Excel export.
      return ((Form1)(c)).lbl_InfoOfModePriority;
    }

    internal object GetCountLabel(object c)
    {
      // Shows the row-count text set by OnResultSelectionChanged.
      return ((Form1)(c)).txt_newActionNumber;
    }

    internal void SetBusyState(object c, bool e)
    {
      ((Control)(c)).Visible = e;
    }

    internal object GetComputer()
    {
      return ComputerServices.AppHost.hK37RHmrEe;
    }

    /// <summary>
    /// The value from GetComputer must be a ServerComputer, or a type derived from it, for this
    /// cast to succeed.
    /// </summary>
    internal object GetFileSystem(object c)
    {
      return ((Microsoft.VisualBasic.Devices.ServerComputer)(c)).FileSystem;
    }

    internal object GetSpecialDirectories(object c)
    {
      return ((Microsoft.VisualBasic.MyServices.FileSystemProxy)(c)).SpecialDirectories;
    }

    internal object GetDesktopPath(object c)
    {
      return ((Microsoft.VisualBasic.MyServices.SpecialDirectoriesProxy)(c)).Desktop;
    }

    internal object GetLogDirectory()
    {
      return AppDomain.CurrentDomain.BaseDirectory;
    }

    /// <summary>
    /// With s set to true, the text is appended and the file is created if missing; with false, the
    /// file would be overwritten.
    /// </summary>
    internal void WriteAllText(object c, object e, object o, bool s)
    {
      ((Microsoft.VisualBasic.MyServices.FileSystemProxy)(c)).WriteAllText(((string)(e)), ((string)(o)), s);
    }

    internal void ClearError()
    {
      // Resets Visual Basic's Err object after an exception has been swallowed.
      Information.Err().Clear();
    }

    internal object GetStringResource(int c)
    {
      return StringResources.ResourceStrings.xeDcUHZBMQ(c);
    }

    /// <summary>
    /// Returns 0 for equal strings. When o is true the comparison uses text compare, which ignores
    /// case; when false it is binary.
    /// </summary>
    internal int CompareStrings(object c, object e, bool o)
    {
      return Operators.CompareString(((string)(c)), ((string)(e)), o);
    }

    /// <summary>
    /// Interaction.MsgBox returns a boxed MsgBoxResult, which ConfirmExit casts back to compare
    /// with Yes.
    /// </summary>
    internal object ShowMessageBox(object c, MsgBoxStyle e, object o)
    {
      return Interaction.MsgBox(c, e, o);
    }

    internal object StartProcess(object c)
    {
      return System.Diagnostics.Process.Start(((string)(c)));
    }

    /// <summary>
    /// This result alone gates the Excel export, the check-access handler and the constructor's
    /// call to ApplyRegistration.
    /// </summary>
    internal bool VerifyRegistration(object c)
    {
      return Register.Basis.VerifyData(((string)(c)));
    }

    internal void RegisterKey(object c)
    {
      Register.Basis.ShowRegisterDialog(((string)(c)));
    }

    /// <summary>
    /// The c argument is ignored; only e reaches Form.Dispose.
    /// </summary>
    internal void CallBaseDispose(object c, bool e)
    {
      base.Dispose(e);
    }

    internal void DisposeObject(object c)
    {
      ((IDisposable)(c)).Dispose();
    }

    internal object GetTypeFromClsid(object c)
    {
      return Type.GetTypeFromCLSID(((Guid)(c)));
    }

    /// <summary>
    /// Type.GetTypeFromCLSID does not check registration, so a missing COM class only fails here.
    /// </summary>
    internal object CreateInstance(object c)
    {
      return Activator.CreateInstance(((Type)(c)));
    }

    /// <summary>
    /// Returns its argument unchanged, so Missing.Value reaches Excel and it uses its defaults for
    /// those optional parameters.
    /// </summary>
    internal object ToMissingArgument(object c)
    {
      return c;
    }

    internal void CloseWorkbooks(object c)
    {
      ((Excel.Workbooks)(c)).Close();
    }

    internal void QuitExcel(object c)
    {
      ((Excel.Application)(c)).Quit();
    }

    internal object CreateWebRequest(object c)
    {
      return WebRequest.Create(((string)(c)));
    }

    internal object GetServicePoint(object c)
    {
      return ((HttpWebRequest)(c)).ServicePoint;
    }

    internal void SetExpect100Continue(object c, bool e)
    {
      ((ServicePoint)(c)).Expect100Continue = e;
    }

    internal object GetHeaders(object c)
    {
      return ((HttpWebRequest)(c)).Headers;
    }

    internal void AddHeader(object c, object e, object o)
    {
      ((WebHeaderCollection)(c)).Add(((string)(e)), ((string)(o)));
    }

    internal void SetUserAgent(object c, object e)
    {
      ((HttpWebRequest)(c)).UserAgent = ((string)(e));
    }

    internal void SetAccept(object c, object e)
    {
      ((HttpWebRequest)(c)).Accept = ((string)(e));
    }

    internal void SetMethod(object c, object e)
    {
      ((HttpWebRequest)(c)).Method = ((string)(e));
    }

    internal void SetContentType(object c, object e)
    {
      ((HttpWebRequest)(c)).ContentType = ((string)(e));
    }

    internal void SetKeepAlive(object c, bool e)
    {
      ((HttpWebRequest)(c)).KeepAlive = e;
    }

    /// <summary>
    /// Setting through the indexer replaces any Accept-Language value already present instead of
    /// adding another.
    /// </summary>
    internal void SetAcceptLanguage(object c, object e)
    {
      ((HttpWebRequest)(c)).Headers[HttpRequestHeader.AcceptLanguage] = ((string)(e));
    }

    internal void SetTimeout(object c, int e)
    {
      ((HttpWebRequest)(c)).Timeout = e;
    }

    internal void SetReferer(object c, object e)
    {
      ((HttpWebRequest)(c)).Referer = ((string)(e));
    }

    internal object GetResponse(object c)
    {
      return ((HttpWebRequest)(c)).GetResponse();
    }

    internal object GetResponseStream(object c)
    {
      return ((HttpWebResponse)(c)).GetResponseStream();
    }

    internal object GetEncoding(object c)
    {
      return Encoding.GetEncoding(((string)(c)));
    }

    internal object ReadToEnd(object c)
    {
      return ((StreamReader)(c)).ReadToEnd();
    }

    internal void CloseResponse(object c)
    {
      ((HttpWebResponse)(c)).Close();
    }

    internal void AbortRequest(object c)
    {
      ((HttpWebRequest)(c)).Abort();
    }

    internal object GetDocumentNode(object c)
    {
      return ((HtmlAgilityPack.HtmlDocument)(c)).DocumentNode;
    }

    /// <summary>
    /// Loading into the OwnerDocument replaces the whole document, not just the node that was
    /// passed.
    /// </summary>
    internal void LoadHtml(object c, object e)
    {
      ((HtmlNode)(c)).OwnerDocument.LoadHtml(((string)(e)));
    }

    internal object SelectNodes(object c, object e)
    {
      return ((HtmlNode)(c)).SelectNodes(((string)(e)));
    }

    /// <summary>
    /// True only for null; an empty but non-null collection would pass and report a count of 0.
    /// </summary>
    internal bool IsEmptyResult(object c)
    {
      return Information.IsNothing(c);
    }

    internal int GetNodeCount(object c)
    {
      return ((HtmlNodeCollection)(c)).Count;
    }

    /// <summary>
    /// Each argument must be a string or null; string.Concat treats null as empty.
    /// </summary>
    internal object ConcatStrings(object c, object e)
    {
      return string.Concat(((string)(c)), ((string)(e)));
    }

    internal object ConcatThreeStrings(object c, object e, object o)
    {
      return string.Concat(((string)(c)), ((string)(e)), ((string)(o)));
    }

    internal object ConcatFourStrings(object c, object e, object o, object s)
    {
      return string.Concat(((string)(c)), ((string)(e)), ((string)(o)), ((string)(s)));
    }

    internal object GetExceptionMessage(object c)
    {
      return ((Exception)(c)).Message;
    }

    internal object IntToText(int c)
    {
      return c.ToString();
    }

    internal object GetText(object c)
    {
      return ((Control)(c)).Text;
    }

    internal void SetLabelText(object c, object e)
    {
      ((Control)(c)).Text = ((string)(e));
    }

    internal object GetListBoxItems(object c)
    {
      return ((ListBox)(c)).Items;
    }

    /// <summary>
    /// Returns the zero-based index of the new item.
    /// </summary>
    internal object AddItem(object c, object e)
    {
      return ((ListBox.ObjectCollection)(c)).Add(e);
    }

    internal void ClearItems(object c)
    {
      ((ListBox.ObjectCollection)(c)).Clear();
    }

    internal void SetFileFilter(object c, object e)
    {
      ((FileDialog)(c)).Filter = ((string)(e));
    }

    internal DialogResult ShowFileDialog(object c)
    {
      return ((CommonDialog)(c)).ShowDialog();
    }

    internal object GetFileName(object c)
    {
      return ((FileDialog)(c)).FileName;
    }

    internal void SetFileName(object c, object e)
    {
      ((FileDialog)(c)).FileName = ((string)(e));
    }

    internal void SetInitialDirectory(object c, object e)
    {
      ((FileDialog)(c)).InitialDirectory = ((string)(e));
    }

    internal object ReadAllLines(object c, object e)
    {
      return File.ReadAllLines(((string)(c)), ((Encoding)(e)));
    }

    /// <summary>
    /// The same encoding is used to read the page file and to write saved results.
    /// </summary>
    internal Encoding GetDefaultEncoding()
    {
      return Encoding.Default;
    }

    /// <summary>
    /// Local time, used by the clock label and the default export file name.
    /// </summary>
    internal DateTime GetCurrentTime()
    {
      return DateTime.Now;
    }

    internal object GetListViewItems(object c)
    {
      return ((ListView)(c)).Items;
    }

    internal int GetListViewItemCount(object c)
    {
      return ((ListView.ListViewItemCollection)(c)).Count;
    }

    /// <summary>
    /// An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
    /// </summary>
    internal object GetListViewItemAt(object c, int e)
    {
      return ((ListView.ListViewItemCollection)(c))[e];
    }

    internal void ClearListViewItems(object c)
    {
      ((ListView.ListViewItemCollection)(c)).Clear();
    }

    internal object GetItemText(object c)
    {
      return ((ListViewItem)(c)).Text;
    }

    internal object GetSubItems(object c)
    {
      return ((ListViewItem)(c)).SubItems;
    }

    /// <summary>
    /// Index 0 is the item's own text; index 1 is the first column added after it.
    /// </summary>
    internal object GetSubItemAt(object c, int e)
    {
      return ((ListViewItem.ListViewSubItemCollection)(c))[e];
    }

    internal object GetSubItemText(object c)
    {
      return ((ListViewItem.ListViewSubItem)(c)).Text;
    }

    internal int GetClientWidth(object c)
    {
      return ((Form)(c)).ClientSize.Width;
    }

    internal object TruncateValue(double c)
    {
      return Math.Truncate(c);
    }

    /// <summary>
    /// The boxed double from TruncateValue is unboxed before rounding.
    /// </summary>
    internal object RoundValue(object c)
    {
      return Math.Round(((double)(c)));
    }

    internal object GetToolStripItems(object c)
    {
      return ((ToolStrip)(c)).Items;
    }

    internal object GetToolStripItemAt(object c, int e)
    {
      return ((ToolStripItemCollection)(c))[e];
    }

    internal object GetItemEnumerator(object c)
    {
      return ((ToolStripItemCollection)(c)).GetEnumerator();
    }

    internal bool MoveToNext(object c)
    {
      return ((IEnumerator)(c)).MoveNext();
    }

    internal object GetCurrentItem(object c)
    {
      return ((IEnumerator)(c)).Current;
    }

    internal void SetItemWidth(object c, int e)
    {
      ((ToolStripItem)(c)).Width = e;
    }

    internal void SetItemText(object c, object e)
    {
      ((ToolStripItem)(c)).Text = ((string)(e));
    }

    /// <summary>
    /// The executable's directory, which both LoadConfiguration paths are built from.
    /// </summary>
    internal object GetStartupPath()
    {
      return Application.StartupPath;
    }

    /// <summary>
    /// Forwards key e and value o to Xml_Config.Write.
    /// </summary>
    internal void SetConfigValue(object c, object e, object o)
    {
      ((Xml_Config)(c)).Write(((string)(e)), ((string)(o)));
    }

    internal bool FileExists(object c)
    {
      return File.Exists(((string)(c)));
    }

    internal void DeleteFile(object c)
    {
      File.Delete(((string)(c)));
    }
  }
}
