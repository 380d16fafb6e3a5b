/*
 * Declares the units a quantity can be counted in and three rounding directions.
 */
using System.Data.SqlClient;
using LORVIRO;
namespace LORVIRO.Att
{
	public enum AttUnit
	{
		Hour,
		Minute,
		Day,
		Times
	}
	public enum RoundType
	{
		Down,
		Normal,
		Up
	}
}
