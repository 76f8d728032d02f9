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
    [MethodImpl(MethodImplOptions.NoInlining)]
    private string FetchPageText(string url)
    {
      string text;
      try
      {
        HttpWebRequest httpWebRequest = (HttpWebRequest)this.CreateWebRequest(url);
        this.SetServicePointFlag(this.GetServicePoint(httpWebRequest), true);
        this.AddHeader(this.GetHeaders(httpWebRequest), "User-Agent", "Mozilla/5.0 (compatible; MSIE 8.0; Windows NT 6.1; WOW64; Trident/4.0; SLCC2; .NET CLR 2.0.50727; .NET CLR 3.5.30729; SV1; .NET CLR 1.1.4322; .NET CLR 3.0.30618)");
        this.SetAccept(httpWebRequest, "text/html, application/xhtml+xml, */*");
        this.AddHeader(this.GetHeaders(httpWebRequest), "Cache-Control", "no-cache");
        this.SetMethod(httpWebRequest, "GET");
        this.SetRequestProperty(httpWebRequest, this.ConvertIntToObject(1320));
        this.SetKeepAlive(httpWebRequest, true);
        this.AddHeader(this.GetHeaders(httpWebRequest), this.ConvertIntToObject(1420), "no-cache");
        this.AddHeader(this.GetHeaders(httpWebRequest), "Accept-Language", "zh-Hans-CN, zh-Hans; q=0.5");
        this.SetRequestLanguage(httpWebRequest, "zh-CN");
        // 20000 ms is a 20 second timeout; a slower server lands in the catch block and yields
        // "0".
        this.SetTimeout(httpWebRequest, 20000);
        this.SetRequestAttribute(httpWebRequest, this.ConvertIntToObject(1568));
        HttpWebResponse httpWebResponse = (HttpWebResponse)this.GetResponse(httpWebRequest);
        Stream stream = (Stream)this.GetResponseStream(httpWebResponse);
        // The body is always decoded as gb2312 whatever the server declares, so pages in another
        // encoding can come back garbled, though counting meta tags still works on the markup.
        Encoding encoding = (Encoding)this.GetEncoding("gb2312");
        StreamReader streamReader = new StreamReader(stream, encoding);
        string text2 = (string)this.ReadToEnd(streamReader);
        // The response is closed only on the success path; an exception thrown after GetResponse
        // skips this and the abort.
        this.CloseResponse(httpWebResponse);
        this.AbortRequest(httpWebRequest);
        HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
        this.LoadHtml(this.GetDocument(htmlDocument), text2);
        HtmlNodeCollection htmlNodeCollection = (HtmlNodeCollection)this.SelectNodes(this.GetDocument(htmlDocument), "//meta[@charset]");
        // The result is "0" both for pages without charset meta tags and for any failure, so the
        // caller cannot tell the two apart.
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
        Exception ex2 = ex;
        // Logging goes through WriteErrorLog, which swallows its own failures, so this catch never
        // rethrows.
        this.WriteErrorLog(Conversions.ToString(this.ConcatStrings("捕获的错误:", this.GetExceptionMessage(ex2))));
        text = (string)this.IntToText(0);
        ProjectData.ClearProjectError();
      }
      return text;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnFormActivated(object sender, EventArgs e)
    {
      // An empty input box adds nothing; any non-empty text is added again each time the form is
      // activated, so repeats pile up as duplicates.
      bool flag = this.CompareStrings(this.GetText(this.GetInputBox(this)), "", false) == 0;
      if (!flag)
      {
        this.AddItem(this.GetListBoxItems(this.GetListBox(this)), this.GetText(this.GetInputBox(this)));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnCloseClicked(object sender, EventArgs e)
    {
      this.ClearItems(this.GetListBoxItems(this.GetListBox(this)));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnBrowseClicked(object sender, EventArgs e)
    {
      string[] array = null;
      this.SetFileFilter(this.GetOpenFileDialog(this), "");
      bool flag = !(this.ShowFileDialog(this.GetOpenFileDialog(this)) == DialogResult.OK);
      if (!flag)
      {
        // Each line of the chosen file becomes one list item, blank lines included; an empty file
        // adds nothing.
        array = (string[])this.ReadAllLines(this.GetFileName(this.GetOpenFileDialog(this)), this.GetDefaultEncoding());
        string[] array2 = array;
        int num = 0;
        while (true)
        {
          bool flag2 = num < array2.Length;
          if (!flag2)
          {
            break;
          }
          string text = array2[num];
          this.AddItem(this.GetListBoxItems(this.GetListBox(this)), text);
          checked
          {
            num++;
          }
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void WriteErrorLog(string message)
    {
      try
      {
        object fileSystem = this.GetFileSystem(this.GetSettingsValue());
        string id = Conversions.ToString(this.ConcatStrings(this.GetLogDirectory(), "编码运算-"));
        string v = message;
        string name = "-";
        DateTime now = DateTime.Now;
        // The final true appends rather than overwrites. The date-time text from DateTime.Now goes
        // into the written content along with the message.
        this.WriteAllText(fileSystem, id, this.ConcatFourStrings(v, name, now.ToString(), ".txt"), true);
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        Exception ex2 = ex;
        this.ClearError();
        ProjectData.ClearProjectError();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnExportToExcelClicked(object sender, EventArgs e)
    {
      // Export is refused unless the primary key is registered; the check runs before any dialog
      // or Excel work.
      bool flag2 = !this.VerifyRegistration(SharedKeys.AppKeys.Primary);
      if (flag2)
      {
        this.ShowMessageBox(this.ConvertIntToObject(464), MsgBoxStyle.OkOnly, "");
      }
      else
      {
        this.SetInitialDirectory(this.InvokeFormMethod(this), this.GetDesktopPath(this.GetSpecialDirectories(this.GetFileSystem(this.GetSettingsValue()))));
        this.SetFileFilter(this.InvokeFormMethod(this), this.ConvertIntToObject(2764));
        this.SetFileName(this.InvokeFormMethod(this), this.GetCurrentTime().ToString((string)this.ConvertIntToObject(2802)));
        bool flag5 = !(this.ShowFileDialog(this.InvokeFormMethod(this)) == DialogResult.OK);
        if (!flag5)
        {
          this.SetBusyState(this.GetProgressControl(this), true);
          // Excel is created from its COM class id at run time, so this needs Excel installed on
          // the machine; without it the call throws and the busy state set above stays on.
          Excel.Application application = (Excel.Application)this.CreateInstance(this.GetTypeFromClsid(new Guid("00024500-0000-0000-C000-000000000046")));
          application.Workbooks.Add(this.ToMissingArgument(Missing.Value));
          application.Range["A1", this.ToMissingArgument(Missing.Value)].set_Value(this.ToMissingArgument(Missing.Value), "Key");
          application.Range["B1", this.ToMissingArgument(Missing.Value)].set_Value(this.ToMissingArgument(Missing.Value), "Value");
          int num = 0;
          // The upper bound is count - 1 so the loop visits each ListView row once; with zero rows
          // it is -1 and no data rows are written, leaving only the header row.
          int num2 = checked(this.GetListViewItemCount(this.GetListViewItems(this.GetListView(this))) - 1);
          int num3 = num;
          while (true)
          {
            bool flag3 = num3 <= num2;
            if (!flag3)
            {
              break;
            }
            // Data starts on row 2 because row 1 holds the "Key"/"Value" headers; ListView index 0
            // goes to A2/B2, index 5 to A7/B7.
            application.Range["A" + checked(num3 + 2).ToString(), this.ToMissingArgument(Missing.Value)].set_Value(this.ToMissingArgument(Missing.Value), this.GetItemText(this.GetListViewItemAt(this.GetListViewItems(this.GetListView(this)), num3)));
            // Column B takes sub-item 1, so every ListView row must have at least two sub-items or
            // this index fails.
            application.Range["B" + checked(num3 + 2).ToString(), this.ToMissingArgument(Missing.Value)].set_Value(this.ToMissingArgument(Missing.Value), this.GetSubItemText(this.GetSubItemAt(this.GetSubItems(this.GetListViewItemAt(this.GetListViewItems(this.GetListView(this)), num3)), 1)));
            num3 = checked(num3 + 1);
          }
          ((Excel._Workbook)application.ActiveWorkbook).SaveAs(this.GetFileName(this.InvokeFormMethod(this)), this.ToMissingArgument(Missing.Value), this.ToMissingArgument(Missing.Value), this.ToMissingArgument(Missing.Value), this.ToMissingArgument(Missing.Value), this.ToMissingArgument(Missing.Value), Excel.XlSaveAsAccessMode.xlNoChange, this.ToMissingArgument(Missing.Value), this.ToMissingArgument(Missing.Value), this.ToMissingArgument(Missing.Value), this.ToMissingArgument(Missing.Value), this.ToMissingArgument(Missing.Value));
          // Closing the workbooks before quitting follows the save; if SaveAs throws, these steps
          // and the busy-state reset below are skipped and the Excel instance keeps running.
          this.CloseWorkbooks(application.Workbooks);
          this.QuitExcel(application);
          this.SetBusyState(this.GetProgressControl(this), false);
          this.ShowMessageBox(this.ConvertIntToObject(2972), MsgBoxStyle.OkOnly, "");
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnShowRowCountClicked(object sender, EventArgs e)
    {
      this.SetLabelText(this.GetCountLabel(this), this.ConcatStrings("共 ", this.GetListViewItemCount(this.GetListViewItems(this.GetListView(this))).ToString()));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnUpdateStatusClicked(object sender, EventArgs e)
    {
      // Each status item gets a third of the client width, e.g. 900 pixels gives 300 per item.
      int num = Convert.ToInt32(this.RoundValue(this.TruncateValue(this.GetClientWidth(this) / 3.0)));
      IEnumerator enumerator = null;
      try
      {
        enumerator = (IEnumerator)this.GetItemEnumerator(this.GetToolStripItems(this.GetStatusStrip(this)));
        while (this.MoveToNext(enumerator))
        {
          // The cast assumes every status-strip item is a ToolStripLabel; any other item type
          // throws here.
          ToolStripLabel toolStripLabel = (ToolStripLabel)this.GetCurrentItem(enumerator);
          this.SetItemWidth(toolStripLabel, num);
        }
      }
      finally
      {
        // The enumerator is disposed only if it implements IDisposable, mirroring what a foreach
        // loop does.
        if (enumerator is IDisposable)
        {
          this.DisposeObject(enumerator as IDisposable);
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnStampTimeClicked(object sender, EventArgs e)
    {
      // "hh" is the 12-hour clock, so afternoon times read like morning ones; index 1 requires at
      // least two status-strip items.
      this.SetItemText(this.GetToolStripItemAt(this.GetToolStripItems(this.GetStatusStrip(this)), 1), this.ConcatStrings("工具-", this.GetCurrentTime().ToString("yyyyMMddhhmmss")));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnRefreshClicked(object sender, EventArgs e)
    {
      this.ClearListViewItems(this.GetListViewItems(this.GetListView(this)));
    }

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
        // After registering, the key is checked again and settings are applied only if the
        // registration took effect.
        this.RegisterKey(SharedKeys.AppKeys.Primary);
        bool flag3 = this.VerifyRegistration(SharedKeys.AppKeys.Primary);
        if (flag3)
        {
          this.ApplyRegistration();
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LoadConfiguration()
    {
      try
      {
        Xml_Config xml_Config = new Xml_Config(Conversions.ToString(this.ConcatStrings(this.GetStartupPath(), "./HKey.xml")));
        // Both hotkey values are written to HKey.xml in the startup folder before the switch file
        // is looked at.
        this.SetConfigValue(xml_Config, "HKey", SharedKeys.AppKeys.FirstValue);
        this.SetConfigValue(xml_Config, this.ConvertIntToObject(3122), SharedKeys.AppKeys.SecondValue);
        // The switch file is deleted once it is found, so its presence affects only one load.
        bool hkswitch = this.FileExists(this.ConcatStrings(this.GetStartupPath(), this.ConvertIntToObject(3142)));
        if (hkswitch)
        {
          this.DeleteFile(this.ConcatStrings(this.GetStartupPath(), this.ConvertIntToObject(3142)));
        }
      }
      catch (Exception ex)
      {
        // Any configuration failure is swallowed, and the form continues with whatever values were
        // written before the error.
        ProjectData.SetProjectError(ex);
        Exception ex2 = ex;
        this.ClearError();
        ProjectData.ClearProjectError();
      }
    }
  }
}
