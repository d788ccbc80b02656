/*
 * Serves a paged, searchable grid of overtime requests. GetAll packs the caller's query request
 * and the service's user, localizer and error details into a QueryObject, then awaits the
 * inherited GPaging helper for the typed page.
 */
using AutoMapper;
using BLL.Workflow._IAppServices;
using BLL.Workflow._IAppServices.AdministrativeRequests;
using Dapper;
using DAL.Workflow.Entities.AdministrativeRequests;
using Models.Workflow.AdministrativeRequests.Dto;
using SST.Dapper;
using SST.ExtensionMethods.Paging;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace BLL.Workflow.AppServices.AdministrativeRequests
{
    public partial class OverTimeRequestAppService : WFCommonRequestFunctions, IOverTimeRequestAppService, ILogData, ISendMailData
    {
        public async Task<PagingResult<OverTimeRequestGridDto>> GetAll(AppQueryRequest<string> _AppQueryRequest)
        {
            // Search is limited to the two table-qualified columns. SqlView is built from the
            // entity type name plus "View", giving "OverTimeRequest_mstTblView". Both maps pair
            // TranslateText with an identity function.
            QueryObject _QueryObject = new QueryObject()
            {
                LoginUser = LoginUser,
                AppQueryRequest = _AppQueryRequest,
                SearchColumns = new[] { "OverTimeRequest_mstTbl.RequestCode",
													"OverTimeRequest_mstTbl.WFC_RequestHeader" },
                ExceptionMessageDetails = ExceptionMessageDetails,
                StringLocalizer = Localizer,
                MainMap = (TranslateText, str => str),
                AdditionalMainMap = (TranslateText, str => str),
                SqlView = new[] { nameof(OverTimeRequest_mstTbl) + "View" }
            };
            return await GPaging<OverTimeRequestGridDto>(_QueryObject);
		}
    
    }
}
