// Stand-in for the DALTATO and SST frameworks: only the members used here.
using DALTATO.ExtensionMethods.Paging;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Localization;

namespace DALTATO.ExtensionMethods.Paging
{
	public class PagingRequest
	{
		public int PageNumber { get; set; } = 1;
		public int PageSize { get; set; } = 10;
	}

	public class PagingResult<T>
	{
		public int TotalCount { get; set; }
		public List<T> Items { get; set; }
	}
}

namespace DALTATO.ExtensionMethods.Extensions.System.Linq
{
	public static class QueryableExtensions
	{
		public static async Task<PagingResult<T>> ToPagingAsync<T>(this IQueryable<T> query, PagingRequest request)
		{
			return new PagingResult<T>
			{
				TotalCount = await query.CountAsync(),
				Items = await query.Skip((request.PageNumber - 1) * request.PageSize).Take(request.PageSize).ToListAsync()
			};
		}
	}
}

namespace SST.ExtensionMethods.Paging
{
	public class AppQueryRequest<T> : PagingRequest
	{
		public T Search { get; set; }
	}

	public class PagingResult<T> : DALTATO.ExtensionMethods.Paging.PagingResult<T>
	{
	}
}

namespace SST.Dapper
{
	using SST.ExtensionMethods.Paging;

	public class QueryObject
	{
		public string LoginUser { get; set; }
		public AppQueryRequest<string> AppQueryRequest { get; set; }
		public string[] SearchColumns { get; set; }
		public bool ExceptionMessageDetails { get; set; }
		public IStringLocalizer StringLocalizer { get; set; }
		public (bool Translate, Func<string, string> Map) MainMap { get; set; }
		public (bool Translate, Func<string, string> Map) AdditionalMainMap { get; set; }
		public string[] SqlView { get; set; }
	}
}
