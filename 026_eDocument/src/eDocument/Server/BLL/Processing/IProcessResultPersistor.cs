/*
 * Records a process run: an executed one with log text, consumer and name, or an aborted one from
 * either result type.
 */
using System;
using eDocument.Core.Fluent;

namespace eDocument.Server.BLL.Processing
{
	public interface IProcessResultPersistor
	{
		void PersistExecutedProcess(string logText, Guid executedForConsumerId, Guid processId, string processName, ProcessContext context);
		void PersistAbortedProcess(ProcessContext context, ProcessExecutionResult result, Guid processID);
        void PersistAbortedProcess(ProcessContext context, ProcessResult result, Guid processID);
	}
}
