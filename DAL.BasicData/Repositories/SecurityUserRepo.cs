/*
 * Reads SecurityUser rows: all of them, or the employee code of one user that has one.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DAL.BasicData.ApplicationContext;
using DAL.BasicData.Entities;
using DAL.BasicData.IRepositories;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System;

namespace DAL.BasicData.Repositories
{
    public class SecurityUserRepo : ISecurityUserRepo<SecurityUser, int>
    {
        private BasicDataContext _context;
        public SecurityUserRepo(BasicDataContext context)
        {
            _context = context;
        }

        public async Task<IEnumerable<SecurityUser>> GetAll()
        {
            return await _context.SecurityUsers.ToListAsync();
        }

       public async Task<int?> GetManagerCode(){
                        
            // With no OrderBy, which matching row comes first is left to the database; the result
            // is null when no user has an EmployeeCode.
            return await _context.SecurityUsers.Where(p => p.EmployeeCode != null).Select(p => p.EmployeeCode).FirstOrDefaultAsync();
       }    
    }
}
