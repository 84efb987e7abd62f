using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Boomerang.Model.Utility
{
    /// <summary>
    /// Reads a UTF-8, tab-separated data file whose first line holds the column names.
    /// </summary>
    public class TextDataReader<T>
    {
        private readonly Stream _stream;

        public TextDataReader(Stream stream)
        {
            _stream = stream;
        }

        /// <summary>
        /// One T a row, with the property of each column's name set from its cell (invariant
        /// culture); an empty cell leaves nullable and reference properties null.
        /// </summary>
        public IEnumerable<T> GetData()
        {
            var table = ReadTable();

            var properties = table.Item1.Select(name => typeof(T).GetProperty(name)).ToArray();
            var items = new List<T>();
            foreach (var cells in table.Item2)
            {
                T item = Activator.CreateInstance<T>();
                for (int i = 0; i < properties.Length; i++)
                {
                    var property = properties[i];
                    if (property == null || string.IsNullOrEmpty(cells[i]))
                    {
                        continue;
                    }

                    var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    property.SetValue(item, Convert.ChangeType(cells[i], type, CultureInfo.InvariantCulture), null);
                }
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Each row as a dynamic object of column name to text; an empty cell gives null.
        /// </summary>
        public IEnumerable<dynamic> GetRawData()
        {
            var table = ReadTable();

            var rows = new List<dynamic>();
            foreach (var cells in table.Item2)
            {
                IDictionary<string, object> row = new ExpandoObject();
                for (int i = 0; i < table.Item1.Length; i++)
                {
                    row[table.Item1[i]] = string.IsNullOrEmpty(cells[i]) ? null : cells[i];
                }
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// The column names and the rows, each padded to the column count; blank lines are skipped.
        /// Cells keep their spaces, as texts that are joined to others need them.
        /// </summary>
        private Tuple<string[], List<string[]>> ReadTable()
        {
            string[] columns = null;
            var rows = new List<string[]>();
            using (var reader = new StreamReader(_stream, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim().Length == 0)
                    {
                        continue;
                    }

                    var cells = line.Split('\t');
                    if (columns == null)
                    {
                        columns = cells;
                    }
                    else
                    {
                        Array.Resize(ref cells, columns.Length);
                        rows.Add(cells);
                    }
                }
            }
            return Tuple.Create(columns ?? new string[0], rows);
        }
    }
}
