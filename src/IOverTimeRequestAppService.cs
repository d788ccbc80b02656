/*
 * Declares three interfaces with no members, so implementing them requires nothing.
 */
namespace BLL.Workflow._IAppServices
{
	public interface ILogData
	{
	}

	public interface ISendMailData
	{
	}
}

namespace BLL.Workflow._IAppServices.AdministrativeRequests
{
	public interface IOverTimeRequestAppService
	{
	}
}
