/*
 * Fallback container that stores nothing: SetItem ignores its action, and ForInstanceId always
 * throws.
 */
using System;

namespace eDocument.Api.Core.Handlers.Vapour {
	public class DefaultVapourItemsContainer : IVapourItemsContainer {
		public VapourItems ForInstanceId(Guid instanceId) {
			throw new NotSupportedException();
		}

		public void SetItem(Guid instanceId, Action<VapourItems> setAction) {
		}
	}
}
