/*
 * Enum with three consecutive values, 0 to 2, and 999.
 */
namespace Finance
{
	public enum YingSF
	{
		应收及应付,
		应收,
		应付,
		/// <summary>
		/// The value 999 is set well apart from the implicit values 0, 1 and 2.
		/// </summary>
		未选择 = 999
	}
}
