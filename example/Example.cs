// Example: both searches on the SQLite file in args[0], printed as JSON.
#:project ../src/Workflow.csproj
#:property PublishAot=false
using AutoMapper;
using BLL.Workflow.AppServices.AdministrativeRequests;
using DAL.Workflow;
using Microsoft.EntityFrameworkCore;
using Models.Workflow.AdministrativeRequests.Dto;
using Newtonsoft.Json;
using SST.ExtensionMethods.Paging;

var context = new WorkflowDbContext(new DbContextOptionsBuilder<WorkflowDbContext>().UseSqlite("Data Source=" + args[0]).Options);
// Creates the tables only when the database has none; an existing schema is left unchanged.
context.Database.EnsureCreated();
// The mapper takes every [AutoMap] map in the DTO assembly, including the overtime grid row.
var service = new OverTimeRequestAppService(context, new MapperConfiguration(c => c.AddMaps(typeof(RequestSearchDto).Assembly)).CreateMapper());
// args[1] and args[2] are JSON; omitted properties keep initializer defaults such as -1.
Console.WriteLine(JsonConvert.SerializeObject(await service.GetOverTimeRequestsPagingAsync(JsonConvert.DeserializeObject<RequestSearchDto>(args[1]))));
Console.WriteLine(JsonConvert.SerializeObject(await service.GetAll(JsonConvert.DeserializeObject<AppQueryRequest<string>>(args[2]))));
