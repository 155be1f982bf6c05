/*
 * Process-wide switch read by other code; it starts false.
 */
namespace Mass
{
	public class GlobalSetting
	{
		public static bool EnableMass = false;
	};
}
