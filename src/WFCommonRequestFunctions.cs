/*
 * Base for request services: holds the EF context and mapper and pages a raw SQL view with Dapper.
 * GPaging loads every row matching a LIKE search from a .sql file beside the executable, takes one
 * page in memory, rewrites two columns of each page row through their maps, and counts all
 * matches.
 */
using AutoMapper;
using Dapper;
using DAL.Workflow;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Localization;
using SST.Dapper;
using SST.ExtensionMethods.Paging;

namespace BLL.Workflow.AppServices
{
	public class WFCommonRequestFunctions
	{
		protected readonly WorkflowDbContext _context;
		protected readonly IMapper _mapper;

		public WFCommonRequestFunctions(WorkflowDbContext context, IMapper mapper)
		{
			_context = context;
			_mapper = mapper;
		}

		public string LoginUser { get; set; }
		public bool ExceptionMessageDetails { get; set; }
		public IStringLocalizer Localizer { get; set; }
		public bool TranslateText { get; set; }

		protected async Task<PagingResult<T>> GPaging<T>(QueryObject query)
		{
			var request = query.AppQueryRequest;
			var sql = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, query.SqlView[0] + ".sql"));
			if (!string.IsNullOrEmpty(request.Search))
			{
				// Columns a.X and a.Y give " WHERE a.X LIKE @Search OR a.Y LIKE @Search", so the
				// file's SQL must accept a WHERE appended at its end.
				sql += " WHERE " + string.Join(" OR ", query.SearchColumns.Select(c => c + " LIKE @Search"));
			}
			var rows = (await _context.Database.GetDbConnection().QueryAsync<T>(sql, new { Search = "%" + request.Search + "%" })).ToList();
			var page = rows.Skip((request.PageNumber - 1) * request.PageSize).Take(request.PageSize).ToList();
			var maps = new[] { query.MainMap, query.AdditionalMainMap };
			foreach (var row in page)
			{
				for (int i = 0; i < maps.Length; i++)
				{
					// SearchColumns[0] goes through MainMap and [1] through AdditionalMainMap; the
					// text after the last dot must name a string property of T.
					var property = typeof(T).GetProperty(query.SearchColumns[i].Split('.').Last());
					var value = (string)property.GetValue(row);
					if (maps[i].Translate)
					{
						value = query.StringLocalizer[value];
					}
					property.SetValue(row, maps[i].Map(value));
				}
			}
			return new PagingResult<T> { TotalCount = rows.Count, Items = page };
		}
	}
}
