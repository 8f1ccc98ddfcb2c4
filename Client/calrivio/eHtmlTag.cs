/*
 * Internal token kinds for HTML scanning, with -1 marking an error.
 */
namespace calrivio
{
	internal enum eHtmlTag
	{
		HTML_ERROR = -1,
		HTML_COMMENT = 0,
		HTML_IDENT,
		HTML_STRING,
		HTML_TAG,
		HTML_SYMBOL,
		HTML_CONTENT,
	}
}
