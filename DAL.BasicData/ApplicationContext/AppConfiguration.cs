/*
 * Holds a copy of ConnectionManager.BranchConnectionString taken at construction; later changes to
 * that static value are not reflected.
 */
using SharedKernel.Global;

namespace DAL.BasicData.ApplicationContext
{
    public class AppConfiguration
    {
        public AppConfiguration()
        {
            sqlConnectionString = ConnectionManager.BranchConnectionString;
        }
       
        public string sqlConnectionString { get; set; }
    }
}
