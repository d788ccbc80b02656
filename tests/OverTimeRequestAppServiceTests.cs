/*
 * Checks both service searches against a fresh in-memory SQLite database of four overtime
 * requests, built anew by each Service() call.
 */
#:project ../src/Workflow.csproj
#:package xunit.v3@3.2.2
#:property PublishAot=false
using AutoMapper;
using BLL.Workflow.AppServices.AdministrativeRequests;
using DAL.Workflow;
using DAL.Workflow.Entities.AdministrativeRequests;
using Microsoft.EntityFrameworkCore;
using Models.Workflow;
using Models.Workflow.AdministrativeRequests.Dto;
using SST.ExtensionMethods.Paging;
using Xunit;

public class OverTimeRequestSearchTests
{
	// Requests 1-4 dated Jan 1, 1, 2, 3; only request 1's employee has a national ID.
	static OverTimeRequestAppService Service()
	{
		var context = new WorkflowDbContext(new DbContextOptionsBuilder<WorkflowDbContext>().UseSqlite("Data Source=:memory:").Options);
		// An in-memory SQLite database lives only while its connection stays open, so it is opened
		// before EnsureCreated and kept open.
		context.Database.OpenConnection();
		context.Database.EnsureCreated();
		var ann = new Employee { Name = "Ann", NationalId = "1" };
		var bob = new Employee { Name = "Bob", NationalId = "" };
		var open = new Lookup { Name = "Open" };
		for (int i = 1; i <= 4; i++)
		{
			var request = new BaseRequest { RequestDate = new DateTime(2026, 1, Math.Max(i - 1, 1)), Type = open, Status = open, Requester = ann };
			context.Add(new OverTimeRequest_mstTbl { Id = i, RequestCode = "OT-" + i, WFC_RequestHeader = "Header " + i, BaseRequest = request, Employee = i == 1 ? ann : bob, Priority = open, Customer = open });
		}
		context.SaveChanges();
		// Clearing tracked entities makes the service's queries build fresh objects instead of
		// reusing ones whose navigations are already set.
		context.ChangeTracker.Clear();
		return new OverTimeRequestAppService(context, new MapperConfiguration(c => c.AddMaps(typeof(RequestSearchDto).Assembly)).CreateMapper());
	}

	[Fact]
	public async Task PagingSearchFiltersOrdersMapsAndPages()
	{
		// The date limit keeps requests 1–3 and the empty national ID keeps Bob's 2–4, leaving 2
		// and 3; page one of size 1 holds 3.
		var search = new RequestSearchDto { NationalIdOrIqamaNumber = "", RequestDateTo = new DateTime(2026, 1, 2), PageSize = 1 };
		var result = await Service().GetOverTimeRequestsPagingAsync(search);
		Assert.Equal(2, result.TotalCount);
		Assert.Equal(3, Assert.Single(result.Items).Id);
		Assert.Equal("Bob", result.Items[0].EmployeeName);
		Assert.Equal(2, Assert.Single((await Service().GetOverTimeRequestsPagingAsync(new() { Id = 2 })).Items).Id);
	}

	[Fact]
	public async Task GetAllSearchesTheViewAndPages()
	{
		var service = Service();
		var all = await service.GetAll(new AppQueryRequest<string> { PageSize = 3 });
		Assert.Equal(4, all.TotalCount);
		Assert.Equal(3, all.Items.Count);
		// The mixed case still finds Header 3, so the search ignores case, as SQLite's LIKE does
		// for ASCII letters.
		var found = await service.GetAll(new AppQueryRequest<string> { Search = "hEADER 3" });
		Assert.Equal("OT-3", Assert.Single(found.Items).RequestCode);
	}
}
