/*
 * Gives names to the resource-string numbers that printing looks up.
 */
namespace SELNEFEN
{
	/// <summary>
	/// 印刷で使うリソース番号(Common.GetResourceStr の番号)
	/// </summary>
	internal static class RM
	{
		internal enum RES
		{
			RES_COMMON_ROTATE = 643,
			RES_PARAMETER_NO = 655,
			RES_PARAMETER_YES = 656,
			RES_EMG_ACONT = 657,
			RES_EMG_BCONT = 658,
		}
	}
}
