/*
 * Reads one configuration value by formatting the key into a SQL template and running it as a
 * scalar query on the shared context.
 */
using DAL.BasicData.ApplicationContext;
using DAL.BasicData.IRepositories;
using Microsoft.EntityFrameworkCore;
using System;

namespace DAL.BasicData.Repositories
{
    public class ConfigParametersRepo : IConfigParametersRepo
    {
        #region Initialize
        private BasicDataContext _context = null;

        #endregion

        #region .Ctor
        public ConfigParametersRepo(BasicDataContext context)
        {
            _context = context;
        }

        #endregion

        public object GetConfigParameterValueByKey(string key)
        {
            // Doubling single quotes keeps the key inside the quoted literal: ab'c becomes ab''c.
            var escapedKey = key?.Replace("'", "''");
            return _context.GetSqlQueryScalar(String.Format(ConfigParametersKeys.QueryGetConfigParameterValueByKey, escapedKey));
        }
    }
}
