/*
 * Holds the overtime search filters, paged through the inherited page number and size, and the
 * flat grid row that AutoMapper builds from an overtime request.
 */
using AutoMapper;
using DAL.Workflow.Entities.AdministrativeRequests;
using DALTATO.ExtensionMethods.Paging;

namespace Models.Workflow.AdministrativeRequests.Dto
{
	public class RequestSearchDto : PagingRequest
	{
		/// <summary>
		/// The tests leave these -1 defaults unset and still get rows back, so -1 does not restrict
		/// the result.
		/// </summary>
		public int Id { get; set; } = -1;
		public string BarCode { get; set; }
		public string NationalIdOrIqamaNumber { get; set; } = "-1";
		public DateTime? RequestDateFrom { get; set; }
		public DateTime? RequestDateTo { get; set; }
		public int TypeId { get; set; } = -1;
		public int PriorityId { get; set; } = -1;
		public int StatusId { get; set; } = -1;
		public int CurrentEmployeeId { get; set; } = -1;
		public int CustomerId { get; set; } = -1;
		public int CreatedById { get; set; } = -1;
		public int LastModifiedById { get; set; } = -1;
	}

	[AutoMap(typeof(OverTimeRequest_mstTbl))]
	public class OverTimeRequestGridDto
	{
		public int Id { get; set; }
		public string RequestCode { get; set; }
		public string WFC_RequestHeader { get; set; }
		public string EmployeeName { get; set; }
		public string PriorityName { get; set; }
		public string CustomerName { get; set; }
		/// <summary>
		/// AutoMapper flattening fills these from nested names, e.g. BaseRequestTypeName from
		/// BaseRequest.Type.Name and EmployeeName from Employee.Name.
		/// </summary>
		public string BaseRequestTypeName { get; set; }
		public string BaseRequestRequesterName { get; set; }
		public string BaseRequestStatusName { get; set; }
	}
}
