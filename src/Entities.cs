/*
 * Defines the EF Core model: an overtime request links to a base request, an employee, and
 * priority and customer lookups, and a base request links to its type, status and requester; the
 * context exposes only OverTimeRequests, and the other types join the model through those
 * navigations.
 */
using DAL.Workflow.Entities.AdministrativeRequests;
using Microsoft.EntityFrameworkCore;
using Models.Workflow;

namespace Models.Workflow
{
	public class Employee
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string NationalId { get; set; }
	}

	public class Lookup
	{
		public int Id { get; set; }
		public string Name { get; set; }
	}

	public class BaseRequest
	{
		public int Id { get; set; }
		public string BarCode { get; set; }
		public DateTime RequestDate { get; set; }
		public int TypeId { get; set; }
		public Lookup Type { get; set; }
		public int StatusId { get; set; }
		public Lookup Status { get; set; }
		public int RequesterId { get; set; }
		public Employee Requester { get; set; }
		public int PriorityId { get; set; }
		/// <summary>
		/// PriorityId, CurrentEmployeeId and LastModifiedById have no navigation, so EF maps them
		/// as plain columns, not foreign keys.
		/// </summary>
		public int CurrentEmployeeId { get; set; }
		public int LastModifiedById { get; set; }
	}
}

namespace DAL.Workflow.Entities.AdministrativeRequests
{
	public class OverTimeRequest_mstTbl
	{
		public int Id { get; set; }
		public string RequestCode { get; set; }
		public string WFC_RequestHeader { get; set; }
		public BaseRequest BaseRequest { get; set; }
		public Employee Employee { get; set; }
		public Lookup Priority { get; set; }
		public int CustomerId { get; set; }
		public Lookup Customer { get; set; }
	}
}

namespace DAL.Workflow
{
	public class WorkflowDbContext : DbContext
	{
		public WorkflowDbContext(DbContextOptions<WorkflowDbContext> options) : base(options)
		{
		}

		public DbSet<OverTimeRequest_mstTbl> OverTimeRequests { get; set; }
	}
}
