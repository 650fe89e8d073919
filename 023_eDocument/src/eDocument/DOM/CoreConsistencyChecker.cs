/*
 * A static Check entry point takes a form and returns immediately when it is null.
 */
namespace eDocument.DOM
{
	public static class CoreConsistencyChecker 
	{
	    private static void EnsureConditionCollection(priroRo form)
		{
		}

		public static void Check(priroRo form)
		{
			if (form == null)
				return;
		}
	}
}
