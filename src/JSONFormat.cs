/*
 * Turns JSON text or string dictionaries into typed objects. MakeSerializedJSONData deserializes
 * with Json.NET, while GetR and GetRSingle load each dictionary into a DataRow whose string
 * columns are named by the dictionary keys and pass that row to T's constructor.
 */
using System.Data;
using System.Reflection;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace RenraVik
{
    public class JSONFormat
    {
        public JSONFormat() { }

        public T MakeSerializedJSONData<T>(string content) where T : new()
        {
            // Null or empty content returns a default-constructed T without calling Json.NET.
            return string.IsNullOrEmpty(content) ? new T() : JsonConvert.DeserializeObject<T>(content);
        }

        public List<T> GetR<T>(Dictionary<string, Dictionary<string, string>> data, T val) where T : new()
        {
            List<T> list = new List<T>();

            System.Type type = val.GetType();
            IList<PropertyInfo> props = new List<PropertyInfo>(type.GetProperties());
            int i = 0;

            DataTable dt = new DataTable();
            foreach (KeyValuePair<string, Dictionary<string, string>> item in data)
            {
                // Columns come from the first entry only; a later entry with an extra key makes
                // MakeDataRow throw, and a missing key leaves that column DBNull.
                if (i == 0)
                    dt = CreateDT(item.Value, props.Count);
                // The trailing true becomes a second constructor argument, so T needs a public
                // constructor taking (DataRow, bool); GetRSingle instead needs one taking just a
                // DataRow.
                T obj = (T)System.Activator.CreateInstance(typeof(T), MakeDataRow(item.Value, props.Count, dt), true);
                list.Add(obj);

                i++;
            }
            return list;
        }

        public List<T> GetRSingle<T>(Dictionary<string, string> data, T val) where T : new()
        {
            List<T> list = new List<T>();

            System.Type type = val.GetType();
            IList<PropertyInfo> props = new List<PropertyInfo>(type.GetProperties());

            DataTable dt = CreateDT(data, props.Count);
            
            T obj = (T)System.Activator.CreateInstance(typeof(T), MakeDataRow(data, props.Count, dt));
            list.Add(obj);
            
            return list;
        }

        private DataRow MakeDataRow(Dictionary<string, string> d, int numColumn, DataTable dt)
        {
            // NewRow gives a row shaped like dt but never added to it, so the table stays empty
            // and each row stands alone.
            DataRow dr = dt.NewRow();
            foreach (var item in d)
            {
                dr[item.Key] = item.Value;
            }
            return dr;
        }

        private DataTable CreateDT(Dictionary<string, string> d, int numColumn)
        {
            DataTable dt = new DataTable();

            foreach (var item in d)
            {
                dt.Columns.Add(new DataColumn(item.Key, typeof(string)));
            }

            return dt;
        }
    }
}
