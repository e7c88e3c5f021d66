/*
 * Enumerates four image placements: to the left, on top, to the right, or below.
 */
using TelraTec.Forms;

namespace TelraTec.Forms
{
	public enum CxImageOrientation
	{
		ImageToLeft, ImageOnTop, ImageToRight, ImageOnBottom
	}
}
