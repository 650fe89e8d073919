using System;

namespace eDocument.Viewer.Util
{
    sealed class ValueUtil
    {
        private ValueUtil() { }

        public static bool HasValue(string val)
		{
			if (val == null)
			{
				return false;
			}

			// Whitespace-only text counts as no value.
			if (val.Trim().Length == 0)
			{
				return false;
			}

			return true;
		}

        public static bool HasValue(
                object val)
		{
			if (val == null)
			{
				return false;
			}

			// Non-string objects always count as having no value, whatever ToString returns.
			if (!(val is string))
			{
				return false;
			}

			if (val.ToString().Trim().Length == 0)
			{
				return false;
			}

			return true;
		}

    }
}
