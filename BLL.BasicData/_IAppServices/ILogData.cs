/*
 * Provides a settable LogData, which the position, position-condition and religion services copy
 * onto the unit of work before committing.
 */
using DAL.BasicData;

namespace BLL.BasicData._IAppServices
{
    public interface ILogData
    {
        LogData LogData { get; set; }
    }
}
