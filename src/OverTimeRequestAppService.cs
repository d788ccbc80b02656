/*
 * Returns one page of overtime requests for a grid, filtered by the optional fields of a search
 * object. The query loads each request's related records, filters them, sorts them, maps every row
 * to a grid DTO and then pages the result. The constructor passes the database context and the
 * mapper to the base class, and the query uses both.
 */
using AutoMapper;
using DAL.Workflow;
using Microsoft.EntityFrameworkCore;
using Models.Workflow;
using Models.Workflow.AdministrativeRequests;
using Models.Workflow.AdministrativeRequests.Dto;
using Newtonsoft.Json;
using DALTATO.ExtensionMethods.Extensions.System;
using DALTATO.ExtensionMethods.Extensions.System.Linq;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace BLL.Workflow.AppServices.AdministrativeRequests
{
    public partial class OverTimeRequestAppService :
        WFCommonRequestFunctions,
        _IAppServices.AdministrativeRequests.IOverTimeRequestAppService,
        _IAppServices.ILogData,
        _IAppServices.ISendMailData

    {
        /// <summary>
        /// Has no setup of its own beyond handing the context and mapper to the base constructor.
        /// </summary>
        public OverTimeRequestAppService(WorkflowDbContext context, IMapper mapper) : base(context, mapper)
        {
        }

        /// <summary>
        /// Each filter is skipped when its sentinel is given: -1 for the numeric ids, "-1" for the
        /// national id, null or empty for the barcode, and null for either date bound. For example,
        /// Id = -1 and StatusId = 3 returns every request with status 3. Both date bounds are
        /// inclusive.
        /// </summary>
        public async Task<PagingResult<OverTimeRequestGridDto>> GetOverTimeRequestsPagingAsync(RequestSearchDto search)
        {
            // The Include calls load the employee, priority, customer and the base request's type,
            // requester and status so the mapper can fill those fields. Rows are sorted by
            // descending Id before paging, so the page boundaries stay the same between calls. The
            // search object is also passed to ToPagingAsync.
            return await _context
                .OverTimeRequests
                .Include(r => r.Employee)
                .Include(p => p.Priority)
                .Include(r => r.Customer)
                .Include(r => r.BaseRequest.Type)
                .Include(r => r.BaseRequest.Requester)
                .Include(r => r.BaseRequest.Status)
                .Where(r =>
                    (search.Id == -1 || r.Id == search.Id) &&
                    (string.IsNullOrEmpty(search.BarCode) || r.BaseRequest.BarCode == search.BarCode) &&
                    (search.NationalIdOrIqamaNumber == "-1" || r.Employee.NationalId == search.NationalIdOrIqamaNumber) &&
                    (search.RequestDateFrom == null || r.BaseRequest.RequestDate >= search.RequestDateFrom) &&
                    (search.RequestDateTo == null || r.BaseRequest.RequestDate<= search.RequestDateTo) &&
                    (r.BaseRequest.TypeId == search.TypeId || search.TypeId == -1) &&
                    (r.BaseRequest.PriorityId == search.PriorityId || search.PriorityId == -1) &&
                    (r.BaseRequest.StatusId == search.StatusId || search.StatusId == -1) &&
                    (r.BaseRequest.CurrentEmployeeId == search.CurrentEmployeeId || search.CurrentEmployeeId == -1) &&
                    (r.CustomerId == search.CustomerId || search.CustomerId == -1) &&
                    (r.BaseRequest.RequesterId == search.CreatedById || search.CreatedById == -1) &&
                    (r.BaseRequest.LastModifiedById == search.LastModifiedById || search.LastModifiedById == -1)
                )
                .OrderByDescending(p => p.Id)
                .Select(
                    p => _mapper.Map<OverTimeRequestGridDto>(p)
                )
                .ToPagingAsync(search);
        }
        


    }
}
