/*
 * A Collection of ConfigTable items that reports its element type's name, "ConfigTable", as a
 * string.
 */
using System.Collections.ObjectModel;

namespace RenraVik
{
    #region ConfigTables
    public class ConfigTables : Collection<ConfigTable>
    {
        public string GetTypeCollectionObject()
        {
            return typeof(ConfigTable).Name;
        }
    }
    #endregion
}
