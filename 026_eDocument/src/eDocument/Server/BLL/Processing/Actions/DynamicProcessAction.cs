/*
 * Starts a second process for the current instance. The system process is looked up through
 * DynamicProcessCreator, and then a ProcessHandler builds a Run-mode context for context.Instance
 * and executes that process by id. The action's own result is a success naming the spawned
 * process.
 */
using System;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Model;
using Result = eDocument.Core.Actions.Result;

namespace eDocument.Server.BLL.Processing.Actions
{
    [Action(
        Caption = "DynamicProcessAction",
        IsSendAction = true, ActionTypeID = "4904F56D-3506-4DC1-925D-E56E911864EB", IsHidden = true)]
	public class DynamicProcessAction : IAction
	{
		private readonly IServiceLocator _serviceLocator;
		private readonly IDbFactory _dbFactory;

		public DynamicProcessAction(IServiceLocator serviceLocator, IDbFactory dbFactory)
		{
			_serviceLocator = serviceLocator ?? throw new ArgumentNullException("serviceLocator");
			_dbFactory = dbFactory;
		}
		public async Task<Result> Execute(IActionContext context)
		{
			using (var db = _dbFactory.CreateDbContext())
			{
				var process = DynamicProcessCreator.GetSystemProcess(db, _serviceLocator);


				// The handler and whatever it resolves live only in this scope, which ends once
				// the spawned process has finished.
				using (var scope = _serviceLocator.BeginLifetimeScope())
				{
					var processHandler = scope.Resolve<ProcessHandler>();
					var processContext = processHandler.GetContext(new ProcessRequest(context.Instance, null, ProcessModes.Run));
					await processHandler.ExecuteProcess(new ResolvedProcess(process.Id), processContext).ConfigureAwait(false);
				}
				return Result.SuccessFormat("Spawned new process: " + process.Name);
			}
		}
	}
}
