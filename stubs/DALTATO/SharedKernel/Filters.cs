// Stand-in for the maker's permission service (SharedKernel.Global.Filters): the attributes only carry the
// permission they name; signing in and permission checks are the maker's services and are not rebuilt.
using System;

namespace SharedKernel.Global.Filters
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public class DALTATOPermissionActionAttribute : Attribute
    {
        public DALTATOPermissionActionAttribute(int permissionCode)
        {
            PermissionCode = permissionCode;
        }

        public int PermissionCode { get; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public class DALTATOAuthorizationActionAttribute : Attribute
    {
    }
}
