/*
 * Declares error-correction levels, mask patterns and data modes for QR encoding.
 */
namespace Velvebex.QRCodeEncoder
{
	public enum QRErrorCorrectLevel
	{
		/// <summary>
		/// These values are the QR standard's two-bit level indicators, which is why they don't
		/// follow declaration order.
		/// </summary>
		L = 1,
		M = 0,
		Q = 3,
		H = 2
	}
	public enum QRMaskPattern
	{
		PATTERN000 = 0,
		PATTERN001 = 1,
		PATTERN010 = 2,
		PATTERN011 = 3,
		PATTERN100 = 4,
		PATTERN101 = 5,
		PATTERN110 = 6,
		PATTERN111 = 7
	}
	public enum QRMode
	{
		MODE_NUMBER = 1,
		MODE_ALPHA_NUM = 2,
		MODE_8BIT_BYTE = 4,
		MODE_KANJI = 8
	}
}
