using System;
using System.Collections.Generic;

namespace DAL.Workflow.IRepositories
{
    /// <summary>
    /// Applies numbered SQL script files to the branch database and records which numbers were applied.
    /// </summary>
    public interface IDatabaseConfigurationRepo
    {
        void CreateConfigurationUpdatesTable();
        List<short> GetConfigurationUpdateNumbers();
        void ExecuteFile(string script);
        void UpdateDatabase(string batch);
        void SaveConfigurationUpdate(short updateNumber, DateTime updateDate);
    }
}
