/*
 * One organization linked to a user: name, id, the roles held there, an active-contract flag, an
 * employee code and a mapping type.
 */
using Microsoft.EntityFrameworkCore;
using Quarebex.APIs.Common.Enums;
using Quarebex.APIs.Common.Requests;
using System.Collections.Generic;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class OrganizationListingModel
    {
        public string OrganizationName { get; set; }
        public string OrganizationId { get; set; }
        public List<string> OrganizationRoles { get; set; }
        public bool IsActiveContract { get; set; }
        public string EmployeeCode { get; set; }
        public string OrganizationMappingType { get; set; }
    }
}
