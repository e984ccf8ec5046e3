/*
 * Declares the steps that build an organization structure level by level, with each save returning
 * a bool. Unlike the other service interfaces here, it does not extend ILogData and instead takes
 * userCode and a date on every save. SaveOrg8 through SaveOrg4 each accept the code of the level
 * above, Org9Code down to Org5Code, plus optional structure and category ids and an isFirstOrg
 * flag. SaveDivision takes an Org4Code, so the signatures chain from Org9 down to the division.
 */
using System.Threading.Tasks;

namespace BLL.BasicData._IAppServices
{
    public interface IAddOrgStructureAppService
    {
        Task<bool> CheckGroupAndCategory(int rganizationStructureLevel);
        Task<bool> SaveLocation(int userCode, System.DateTime date);
        Task<bool> SaveDivision(int? locationCode, int? organizationStructureId
            , int userCode, System.DateTime date, int? organizationCategoryId, string Org4Code = "");
        Task<bool> SaveOrg9(int userCode, System.DateTime date);
        Task<bool> SaveOrg8(int userCode, System.DateTime date
            , string Org9Code = null, int? organizationStructureId = null
            , int? organizationCategoryId = null, bool isFirstOrg = false);
        Task<bool> SaveOrg7(int userCode, System.DateTime date
            , string Org8Code = null, int? organizationStructureId = null
            , int? organizationCategoryId = null, bool isFirstOrg = false);
        Task<bool> SaveOrg6(int userCode, System.DateTime date
            , string Org7Code = null, int? organizationStructureId = null
            , int? organizationCategoryId = null, bool isFirstOrg = false);
        Task<bool> SaveOrg5(int userCode, System.DateTime date
            , string Org6Code = null, int? organizationStructureId = null
            , int? organizationCategoryId = null, bool isFirstOrg = false);
        Task<bool> SaveOrg4(int userCode, System.DateTime date
            , string Org5Code = null, int? organizationStructureId = null
            , int? organizationCategoryId = null, bool isFirstOrg = false);
        int GetOrganizationStructureLevel();
    }
}
