/*
 * Validates text input against numeric ranges, returning a success flag plus the parsed value and
 * an error key starting with '@'. The overloads with exclusion flags run the inclusive check first
 * and then reject a value equal to an excluded bound.
 */
namespace Boomerang.Common
{
	public class Utility
	{
		public static bool DoubleValidation(string value, double start, double end, out double result, out string error)
		{
			if (string.IsNullOrEmpty(value))
			{
				result = 0;
				error = "@error_enter_value";
				return false;
			}
			else
			{
				// Parses with the current culture; a failed parse leaves result at 0, while an
				// out-of-range value keeps the parsed number in result.
				if (double.TryParse(value, out result))
				{
					if (result >= start && result <= end)
					{
						error = string.Empty;
						return true;
					}
					else
					{
						error = "@error_out_of_range_value";
						return false;
					}
				}
				else
				{
					error = "@error_invalid_value";
					return false;
				}
			}
		}

		public static bool DoubleValidation(string value, double start, double end, bool excludeStart, bool excludeEnd, out double result, out string error)
		{
			if (DoubleValidation(value, start, end, out result, out error))
			{
				// For example, start 0 with excludeStart true accepts "0" in the inclusive check
				// but rejects it here.
				if ((excludeStart && result == start) || (excludeEnd && result == end))
				{
					error = "@error_out_of_range_value";
					return false;
				}
				else
				{
					return true;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Follows the same rules as the double version for whole numbers, so "2.5" fails parsing
		/// and gives the invalid-value key.
		/// </summary>
		public static bool IntValidation(string value, int start, int end, out int result, out string error)
		{
			if (string.IsNullOrEmpty(value))
			{
				result = 0;
				error = "@error_enter_value";
				return false;
			}
			else
			{
				if (int.TryParse(value, out result))
				{
					if (result >= start && result <= end)
					{
						error = string.Empty;
						return true;
					}
					else
					{
						error = "@error_out_of_range_value";
						return false;
					}
				}
				else
				{
					error = "@error_invalid_value";
					return false;
				}
			}
		}

		public static bool IntValidation(string value, int start, int end, bool excludeStart, bool excludeEnd, out int result, out string error)
		{
			if (IntValidation(value, start, end, out result, out error))
			{
				if ((excludeStart && result == start) || (excludeEnd && result == end))
				{
					error = "@error_out_of_range_value";
					return false;
				}
				else
				{
					return true;
				}
			}
			else
			{
				return false;
			}
		}
	}
}
