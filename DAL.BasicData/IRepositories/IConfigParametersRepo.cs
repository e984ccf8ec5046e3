/*
 * Declares a synchronous lookup that returns an untyped configuration value for a key.
 */
namespace DAL.BasicData.IRepositories
{
    public interface IConfigParametersRepo
    {
        object GetConfigParameterValueByKey(string key);
    }
}
