using System.Collections.Generic;
using System.IO;

namespace ZalveFen
{
    /// <summary>
    /// Text tables of the downloaded package as CSV files (GetDataPath() + name + ".csv"): the first
    /// line names the fields, the first fields of a row are its keys. A table is read once.
    /// </summary>
    public class GTCsvManager
    {
        private static GTCsvManager s_Manager;

        private Dictionary<string, List<string[]>> m_Tables = new Dictionary<string, List<string[]>>();

        public static GTCsvManager GetCsvManaer()
        {
            if (s_Manager == null)
            {
                s_Manager = new GTCsvManager();
            }
            return s_Manager;
        }

        /// <summary>
        /// The field of the table's row whose first fields are keys; empty when there is none.
        /// </summary>
        public string GetFieldNameByKeys(string table, string field, ref List<string> keys)
        {
            List<string[]> rows = GetTable(table);
            if (rows.Count == 0)
            {
                return string.Empty;
            }
            int column = System.Array.IndexOf(rows[0], field);
            for (int i = 1; i < rows.Count && column >= 0; i++)
            {
                string[] row = rows[i];
                int k = 0;
                while (k < keys.Count && k < row.Length && row[k] == keys[k])
                {
                    k++;
                }
                if (k == keys.Count && column < row.Length)
                {
                    return row[column];
                }
            }
            return string.Empty;
        }

        private List<string[]> GetTable(string table)
        {
            List<string[]> rows;
            if (m_Tables.TryGetValue(table, out rows))
            {
                return rows;
            }
            rows = new List<string[]>();
            string path = GTResourceManager.GetDataPath() + table + ".csv";
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    rows.Add(line.Split(','));
                }
            }
            m_Tables[table] = rows;
            return rows;
        }
    }
}
