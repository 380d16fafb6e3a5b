/*
 * Names the export formats offered: two Excel variants, text, CVS and XML.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using LORVIRO.Att;
using LORVIRO;
namespace LORVIRO.Reports
{
	public enum ExportType
	{
		Excel97,
		Excel2007,
		Text,
		CVS,
		XML
	}
}
