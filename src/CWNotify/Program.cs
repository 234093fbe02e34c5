using System.Windows.Forms;

namespace CWNotify
{
	/// <summary>
	/// Holds no members; no entry point is declared in this class.
	/// </summary>
	public static class Program
	{
	}
}
