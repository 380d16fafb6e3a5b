using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
namespace RIMS.Controls
{
	/// <summary>Specifies the types of straight lines that can be drawn.</summary>
	[Editor("RIMS.Controls.StraightLineTypeEditor", typeof(UITypeEditor))]
	public enum StraightLineTypes
	{
		/// <summary>A horizontal line.</summary>
		Horizontal,
		/// <summary>A vertical line.</summary>
		Vertical,
		/// <summary>A line that descends diagonally from the left to the right.</summary>
		DiagonalDescending,
		/// <summary>A line that ascends diagonally from the left to the right.</summary>
		DiagonalAscending,
	}
}
