/*
 * Loads a core model as an object, filtered by ApplyTasks, and saves it from XML text or from an
 * ICoreModel. It also deletes a model and saves its meta for an instance id.
 */
using eDocument.Core;
using eDocument.Core.Model;
using System;

namespace eDocument.Server.BLL.AbstractionLayer
{
	public interface ICoreModelRepository
	{
		CoreModel GetCoreModelAsObject(Guid eDocumentInstanceID, ApplyTasks applyTasks);
		void SaveCoreModel(string coreModelXml, Guid id);
		void SaveCoreModel(ICoreModel model, Guid id);
		void DeleteCoreModel(Guid eDocumentInstanceID);
		void SaveMeta(ICoreModel model, Guid eDocumentInstanceId);
	}
}
