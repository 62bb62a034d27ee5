using System.Collections.ObjectModel;

namespace RenraVik
{
    #region ConfigTables
    public class ConfigTables : Collection<ConfigTable>
    {
        public string GetTypeCollectionObject()
        {
            ConfigTable normativObj = new ConfigTable();
            return normativObj.GetType().Name;
        }
    }
    #endregion
}
