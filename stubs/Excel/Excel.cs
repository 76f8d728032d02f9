// Stand-in for the Excel interop assembly, which NuGet does not serve: there is no Excel or COM here.
// It holds only the types and members that KeyWrok names; nothing here pretends to be Excel.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// These interfaces carry none of the ComImport and Guid attributes that the Excel interop
    /// interfaces have.
    /// </summary>
    public interface Application
    {
        Workbooks Workbooks { get; }
        Range Range { get; }
        Workbook ActiveWorkbook { get; }
        void Quit();
    }

    public interface Workbooks
    {
        Workbook Add(object Template);
        void Close();
    }

    public interface Range
    {
        Range this[object Cell1, object Cell2] { get; }
        void set_Value(object RangeValueDataType, object value);
    }

    public interface _Workbook
    {
        void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local);
    }

    public interface Workbook : _Workbook
    {
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public delegate void RefreshEvents_AfterRefreshEventHandler(bool Success);

    public delegate void RefreshEvents_BeforeRefreshEventHandler(ref bool Cancel);

    public interface RefreshEvents_Event
    {
        void add_AfterRefresh(RefreshEvents_AfterRefreshEventHandler handler);
        void remove_AfterRefresh(RefreshEvents_AfterRefreshEventHandler handler);
        void add_BeforeRefresh(RefreshEvents_BeforeRefreshEventHandler handler);
        void remove_BeforeRefresh(RefreshEvents_BeforeRefreshEventHandler handler);
    }

    /// <summary>
    /// Holds only the fields; the interop sink helper also has methods that call these delegates.
    /// </summary>
    public sealed class RefreshEvents_SinkHelper
    {
        public int m_dwCookie;
        public RefreshEvents_AfterRefreshEventHandler m_AfterRefreshDelegate;
        public RefreshEvents_BeforeRefreshEventHandler m_BeforeRefreshDelegate;
    }
}
