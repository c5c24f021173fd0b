using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml;

namespace ValtaVel.Database
{
    /// <summary>
    /// Loads the named statements from every *.xml in the folder the appSetting "DataMapPath" names
    /// (relative to the application base; unset: Maps under the base or its bin folder). A file:
    /// <code>
    /// &lt;map name="Product" table="Product"&gt;
    ///   &lt;statement id="Product_Insert"&gt;INSERT INTO Product (ProName) VALUES (@ProName); SELECT last_insert_rowid()&lt;/statement&gt;
    ///   &lt;statement id="Product_GetRecordsOr" join="or"&gt;SELECT * FROM Product WHERE {filter} {order}&lt;/statement&gt;
    ///   &lt;statement id="Product_UpdateHashtable"&gt;UPDATE Product SET {set} WHERE Id = @Id&lt;/statement&gt;
    /// &lt;/map&gt;
    /// </code>
    /// Callers name a statement "map.id" ("Product.Product_Insert"). One element kind: the session
    /// method decides how it runs (queries read rows; Insert returns the first column of the first
    /// row the text yields, so an insert ends with "; SELECT last_insert_rowid()"; Update/Delete
    /// return the rows affected). The text is SQL with:
    /// - @Name: a parameter bound by name, case-insensitively, from a Hashtable/IDictionary key or an
    ///   entity property; a bare value (number, string, date) binds to every @Name; missing is NULL.
    /// - {filter}: filters from the keys of an IDictionary parameter, joined with AND (join="or": OR),
    ///   "1=1" when there are none. A key naming a column of the table (this comes first): col = value;
    ///   {col}Fuzzy: col LIKE %value%; {col}Begin/{col}End: one range, col &gt;= Begin AND col &lt;= End
    ///   (Begin alone also ends it; End alone: col &lt;= End).
    ///   Keys used as @Name in the text and CurrPage, PageSize, SortId, SortType, TopNum are skipped;
    ///   any other key is refused.
    /// - {order}: "ORDER BY SortId SortType" when the parameter has SortId (a column of the table;
    ///   SortType asc/desc or 0/1, default asc), else nothing.
    /// - {set}: "col = value, ..." for each IDictionary key naming a column and not used as @Name.
    /// table (on map, or per statement) is the table whose columns these keys are checked against.
    /// Paging and TopNum need nothing in the text: the session returns page CurrPage of PageSize
    /// rows (from the PageStructure, or the parameter's CurrPage/PageSize keys) and at most TopNum
    /// rows, and fills PageStructure.Counts and PageCount.
    /// </summary>
    internal static class SqlMaps
    {
        internal class Statement
        {
            public string Text;
            public string Table;
            public bool Or;
        }

        private static Dictionary<string, Statement> _statements;

        public static Statement Get(string name)
        {
            if (_statements == null)
                _statements = Load(MapFolder());
            Statement statement;
            if (!_statements.TryGetValue(name, out statement))
                throw new ArgumentException("No mapped statement " + name);
            return statement;
        }

        private static string MapFolder()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string path = ConfigurationManager.AppSettings["DataMapPath"];
            if (!string.IsNullOrEmpty(path))
                return Path.Combine(baseDir, path);
            string bin = Path.Combine(baseDir, "bin", "Maps");
            return Directory.Exists(bin) ? bin : Path.Combine(baseDir, "Maps");
        }

        private static Dictionary<string, Statement> Load(string folder)
        {
            var statements = new Dictionary<string, Statement>();
            foreach (string file in Directory.GetFiles(folder, "*.xml"))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                XmlElement map = doc.DocumentElement;
                foreach (XmlElement node in map.SelectNodes("statement"))
                {
                    string table = node.GetAttribute("table");
                    statements[map.GetAttribute("name") + "." + node.GetAttribute("id")] = new Statement
                    {
                        Text = node.InnerText.Trim(),
                        Table = table.Length > 0 ? table : map.GetAttribute("table"),
                        Or = node.GetAttribute("join") == "or"
                    };
                }
            }
            return statements;
        }
    }
}
