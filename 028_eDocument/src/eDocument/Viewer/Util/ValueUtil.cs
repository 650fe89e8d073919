/*
 * Static tests for whether a string or object holds a value; null, empty and whitespace-only text
 * all count as none.
 */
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

			// Non-string objects count as having no value only when ToString returns null.
			if (!(val is string) && val.ToString() == null)
			{
				return false;
			}

			// Objects are judged by their ToString text, so one rendering as "  " counts as having
			// no value.
			if (val.ToString().Trim().Length == 0)
			{
				return false;
			}

			return true;
		}

    }
}
