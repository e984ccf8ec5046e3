/*
 * Supplies fixed strings for configuration lookups: a SQL template whose {0} sits inside single
 * quotes, and a key equal to its own name.
 */
namespace DAL.BasicData
{
    public static class ConfigParametersKeys
    {
        public static string QueryGetConfigParameterValueByKey
        {
            get
            {
                return "SELECT ConfigValue FROM ConfigParameter WHERE ConfigKey='{0}'";
            }
        }

        public static string AddOrganizationStructureFrom
        {
            get { return nameof(AddOrganizationStructureFrom); }
        }
    }
}
