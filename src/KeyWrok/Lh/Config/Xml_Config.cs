/*
 * Keeps application settings in an XML file and reads and writes them through slash-separated
 * element paths. The constructor picks the file, loads or creates the document, makes sure it has
 * a root element and saves it. Every later call works on the in-memory _document, and each path is
 * resolved from its root. Write, Write_Attribute and Remove save the whole document to _fileName
 * after each change, while Read and Read_Attribute only walk the tree and fall back to a caller
 * default. The named indexer stores values encoded through DesCodec under a path prefix, and the
 * static helpers are thin cast-and-call wrappers over XmlDocument, file and VisualBasic runtime
 * calls.
 */
namespace KeyWrok.Lh.Config
{
    using System;
    using System.Linq;
    using System.Xml;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    
    
    public partial class Xml_Config
    {
        
        /// <summary>
        /// Target of every save; set once by the constructor and kept even if the XmlDocument
        /// property is reassigned.
        /// </summary>
        private string _fileName;
        
        /// <summary>
        /// The only copy of the tree that reads and writes walk, so changes made through the
        /// XmlDocument property reach disk on the next save.
        /// </summary>
        private XmlDocument _document;
        
        public Xml_Config(string xmlfilename="")
        {
            Bootstrap();
            InitializeBase(this);
            _fileName = "";
            // A null, empty or whitespace-only name selects the default file: the startup path
            // joined directly with string resource 72, with no separator added by this code.
            if (IsBlank(xmlfilename)) {
                _fileName = ((string)(ConcatStrings(GetStartupPath(), GetStringResource(72))));
            }
            else {
                _fileName = xmlfilename;
            }
            _document = new XmlDocument();
            // An existing file is parsed as it is, and a load error propagates out of the
            // constructor; a new document gets a declaration built from resources 98 and 108 with
            // no standalone value.
            if (FileExists(_fileName)) {
                LoadDocument(_document, _fileName);
            }
            else {
                XmlNode declaration = ((XmlNode)(CreateDeclaration(_document, GetStringResource(98), GetStringResource(108), null)));
                AppendNode(_document, declaration);
            }
            // A new document has no root yet, so a root element named by resource 122 is added;
            // every path below is resolved from this root.
            if (IsNothing(GetDocumentElement(_document))) {
                XmlElement root = ((XmlElement)(CreateElement(_document, GetStringResource(122))));
                AppendNode(_document, root);
            }
            // Saving here writes the file on first use, so a successfully built instance leaves a
            // file at _fileName.
            SaveDocument(_document, _fileName);
        }
        
        /// <summary>
        /// Creates any missing elements along the path and sets the text of the last one. Each
        /// segment is matched with GetElementsByTagName, which searches all descendants of the
        /// current element, not only its direct children, and the first match in document order is
        /// taken. For example, Write("db/server", "x") on an empty root creates
        /// &lt;db&gt;&lt;server&gt;x&lt;/server&gt;&lt;/db&gt;.
        /// </summary>
        public void Write(string groupby, string content)
        {
            string[] parts = ((string[])(SplitPath(groupby, new char[] {
                        '/'})));
            XmlElement element = ((XmlElement)(GetDocumentElement(_document)));
            for (int i = 0; i < parts.Length; i++) {
                string name = parts[i];
                XmlNodeList nodes = ((XmlNodeList)(GetElementsByTagName(element, name)));
                // XmlNodeList's indexer returns null past the end, so zero matches make missing
                // true and the segment is created; any match leaves it false.
                bool missing = (GetNodeCount(nodes) > 0) ? false : IsNothing(GetNodeAt(nodes, 0));
                if (missing) {
                    XmlElement child = ((XmlElement)(CreateElement(_document, name)));
                    AppendNode(element, child);
                    element = child;
                }
                else {
                    element = ((XmlElement)(GetNodeAt(nodes, 0)));
                }
            }
            // Setting InnerText replaces all existing children with a single text node, so writing
            // to an inner path drops the subtree below it.
            SetInnerText(element, content);
            SaveDocument(_document, _fileName);
        }
        
        /// <summary>
        /// Walks and creates the path exactly as Write does, then sets the named attribute on the
        /// last element and saves.
        /// </summary>
        public void Write_Attribute(string groupby, string AttributeName, string content)
        {
            string[] parts = ((string[])(SplitPath(groupby, new char[] {
                        '/'})));
            XmlElement element = ((XmlElement)(GetDocumentElement(_document)));
            for (int i = 0; i < parts.Length; i++) {
                string name = parts[i];
                XmlNodeList nodes = ((XmlNodeList)(GetElementsByTagName(element, name)));
                bool missing = (GetNodeCount(nodes) > 0) ? false : IsNothing(GetNodeAt(nodes, 0));
                if (missing) {
                    XmlElement child = ((XmlElement)(CreateElement(_document, name)));
                    AppendNode(element, child);
                    element = child;
                }
                else {
                    element = ((XmlElement)(GetNodeAt(nodes, 0)));
                }
            }
            // Either branch leaves the attribute holding content: an existing attribute node is
            // updated in place, otherwise SetAttribute adds a new one.
            bool exists = !IsNothing(GetAttributeByName(GetAttributes(element), AttributeName));
            if (exists) {
                SetAttributeValue(GetAttributeByName(GetAttributes(element), AttributeName), content);
            }
            else {
                SetAttribute(element, AttributeName, content);
            }
            SaveDocument(_document, _fileName);
        }
        
        /// <summary>
        /// Returns defaultvales as soon as a segment has no match, without creating anything or
        /// saving. InnerText joins the text of all descendants, and an empty or whitespace result
        /// also falls back: reading "db/server" with default "x" from &lt;server&gt;
        /// &lt;/server&gt; returns "x".
        /// </summary>
        public string Read(string groupby, string defaultvales="")
        {
            string[] parts = ((string[])(SplitPath(groupby, new char[] {
                        '/'})));
            XmlElement element = ((XmlElement)(GetDocumentElement(_document)));
            for (int i = 0; i < parts.Length; i++) {
                XmlNodeList nodes = ((XmlNodeList)(GetElementsByTagName(element, parts[i])));
                bool found = (GetNodeCount(nodes) > 0) && !IsNothing(GetNodeAt(nodes, 0));
                if (!found) {
                    return defaultvales;
                }
                element = ((XmlElement)(GetNodeAt(nodes, 0)));
            }
            string value = ((string)(GetInnerText(element)));
            if (IsBlank(value)) {
                value = defaultvales;
            }
            return value;
        }
        
        /// <summary>
        /// Uses the same walk as Read; a missing segment, a missing attribute or a blank attribute
        /// value each return defaultvales.
        /// </summary>
        public string Read_Attribute(string groupby, string AttributesName, string defaultvales="")
        {
            string[] parts = ((string[])(SplitPath(groupby, new char[] {
                        '/'})));
            XmlElement element = ((XmlElement)(GetDocumentElement(_document)));
            for (int i = 0; i < parts.Length; i++) {
                XmlNodeList nodes = ((XmlNodeList)(GetElementsByTagName(element, parts[i])));
                bool found = (GetNodeCount(nodes) > 0) && !IsNothing(GetNodeAt(nodes, 0));
                if (!found) {
                    return defaultvales;
                }
                element = ((XmlElement)(GetNodeAt(nodes, 0)));
            }
            if (IsNothing(GetAttributeByName(GetAttributes(element), AttributesName))) {
                return defaultvales;
            }
            string value = ((string)(GetAttributeValue(GetAttributeByName(GetAttributes(element), AttributesName))));
            if (IsBlank(value)) {
                value = defaultvales;
            }
            return value;
        }
        
        /// <summary>
        /// Exposes the live document; assigning a new one keeps _fileName, so later writes save the
        /// new tree over the same file.
        /// </summary>
        public XmlDocument XmlDocument
        {
            get
            {
                return _document;
            }
            set
            {
                _document = value;
            }
        }
        
        /// <summary>
        /// Other .NET languages see this indexer as ConnectionString; the key defaults to "default"
        /// and is appended directly to the path prefix from resource 134.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("ConnectionString")]
        public string this[string connanme = "default"]
        {
            get
            {
                string c;
                // A missing entry reads as "" and is still passed to Decode; any exception from
                // the read or decode is stored in ProjectData, cleared straight away, and turned
                // into an empty string.
                try {
                    string value = Read(((string)(ConcatStrings(GetStringResource(134), connanme))), "");
                    value = KeyWrok.Lh.Security.DesCodec.Decode(value, ((string)(GetStringResource(160))));
                    c = value;
                }
                catch (Exception exception1) {
                    SetLastError(exception1);
                    c = "";
                    ClearLastError();
                }
                return c;
            }
            set
            {
                // Encodes with the same resource 160 argument that the getter decodes with, then
                // Write creates the path and saves.
                Write(((string)(ConcatStrings(GetStringResource(134), connanme))), KeyWrok.Lh.Security.DesCodec.Encode(value, ((string)(GetStringResource(160)))));
                SaveDocument(_document, _fileName);
            }
        }
        
        /// <summary>
        /// Removes the first element matching the full path from its actual parent, which may sit
        /// deeper than the previous segment because of the descendant search. If any segment is
        /// missing, the walk stops and nothing is removed, but the document is still saved.
        /// </summary>
        public void Remove(string VParaName)
        {
            string[] parts = ((string[])(SplitPath(VParaName, new char[] {
                        '/'})));
            XmlElement element = ((XmlElement)(GetDocumentElement(_document)));
            for (int i = 0; i < parts.Length; i++) {
                XmlNodeList nodes = ((XmlNodeList)(GetElementsByTagName(element, parts[i])));
                bool found = (GetNodeCount(nodes) > 0) && !IsNothing(GetNodeAt(nodes, 0));
                if (found) {
                    if (i == parts.Length - 1) {
                        RemoveChildNode(GetParentNode(GetNodeAt(nodes, 0)), GetNodeAt(nodes, 0));
                    }
                    else {
                        element = ((XmlElement)(GetNodeAt(nodes, 0)));
                    }
                }
                else {
                    break;
                }
            }
            SaveDocument(_document, _fileName);
        }
        
        /// <summary>
        /// Calls AppStartup.StartupHelper.Initialize on every construction, before the file name is
        /// resolved.
        /// </summary>
        internal static void Bootstrap()
        {
            AppStartup.StartupHelper.Initialize();
        }
        
        internal static void InitializeBase(object c)
        {
            // The base constructor call: C# has already run object's constructor.
        }
        
        /// <summary>
        /// Casts to string, so a non-string argument throws InvalidCastException; null counts as
        /// blank.
        /// </summary>
        internal static bool IsBlank(object c)
        {
            return string.IsNullOrWhiteSpace(((string)(c)));
        }
        
        internal static object GetStartupPath()
        {
            return System.Windows.Forms.Application.StartupPath;
        }
        
        /// <summary>
        /// Looks up a string by number; the default file name, the new document's declaration, its
        /// root name, the indexer's prefix and its codec argument all come from here.
        /// </summary>
        internal static object GetStringResource(int c)
        {
            return StringResources.ResourceStrings.xeDcUHZBMQ(c);
        }
        
        internal static object ConcatStrings(object c, object e)
        {
            return string.Concat(((string)(c)), ((string)(e)));
        }
        
        internal static bool FileExists(object c)
        {
            return System.IO.File.Exists(((string)(c)));
        }
        
        internal static void LoadDocument(object c, object e)
        {
            ((XmlDocument)(c)).Load(((string)(e)));
        }
        
        internal static object CreateDeclaration(object c, object e, object o, object s)
        {
            return ((XmlDocument)(c)).CreateXmlDeclaration(((string)(e)), ((string)(o)), ((string)(s)));
        }
        
        internal static object AppendNode(object c, object e)
        {
            return ((XmlNode)(c)).AppendChild(((XmlNode)(e)));
        }
        
        internal static object GetDocumentElement(object c)
        {
            return ((XmlDocument)(c)).DocumentElement;
        }
        
        internal static bool IsNothing(object c)
        {
            return Information.IsNothing(c);
        }
        
        internal static object CreateElement(object c, object e)
        {
            return ((XmlDocument)(c)).CreateElement(((string)(e)));
        }
        
        internal static void SaveDocument(object c, object e)
        {
            ((XmlDocument)(c)).Save(((string)(e)));
        }
        
        internal static object SplitPath(object c, object e)
        {
            return ((string)(c)).Split(((char[])(e)));
        }
        
        internal static object GetElementsByTagName(object c, object e)
        {
            return ((XmlElement)(c)).GetElementsByTagName(((string)(e)));
        }
        
        internal static int GetNodeCount(object c)
        {
            return ((XmlNodeList)(c)).Count;
        }
        
        /// <summary>
        /// Returns null rather than throwing when e is past the end, which the found and missing
        /// tests in the path walks rely on.
        /// </summary>
        internal static object GetNodeAt(object c, int e)
        {
            return ((XmlNodeList)(c))[e];
        }
        
        internal static void SetInnerText(object c, object e)
        {
            ((XmlElement)(c)).InnerText = ((string)(e));
        }
        
        internal static object GetAttributes(object c)
        {
            return ((XmlElement)(c)).Attributes;
        }
        
        internal static object GetAttributeByName(object c, object e)
        {
            // The collection indexer gives null for an absent name, which Write_Attribute and
            // Read_Attribute test for.
            return ((XmlAttributeCollection)(c))[((string)(e))];
        }
        
        internal static void SetAttributeValue(object c, object e)
        {
            ((XmlAttribute)(c)).Value = ((string)(e));
        }
        
        internal static void SetAttribute(object c, object e, object o)
        {
            ((XmlElement)(c)).SetAttribute(((string)(e)), ((string)(o)));
        }
        
        internal static object GetInnerText(object c)
        {
            return ((XmlElement)(c)).InnerText;
        }
        
        internal static object GetAttributeValue(object c)
        {
            return ((XmlAttribute)(c)).Value;
        }
        
        /// <summary>
        /// Stores the exception in the VisualBasic runtime's project error state; the indexer
        /// getter pairs it with ClearLastError.
        /// </summary>
        internal static void SetLastError(object c)
        {
            ProjectData.SetProjectError(((Exception)(c)));
        }
        
        internal static void ClearLastError()
        {
            ProjectData.ClearProjectError();
        }
        
        internal static object GetParentNode(object c)
        {
            return ((XmlNode)(c)).ParentNode;
        }
        
        /// <summary>
        /// Detaches e from c, so c must be e's parent; Remove meets this by passing e's ParentNode.
        /// </summary>
        internal static object RemoveChildNode(object c, object e)
        {
            return ((XmlNode)(c)).RemoveChild(((XmlNode)(e)));
        }
    }
}
