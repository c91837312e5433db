/*
 * The two view styles a window can take: remote or local.
 */
using System.Windows.Forms;
using Obmelor.SYLATO;

namespace Obmelor
{
	public enum WindowViewStyle
	{
		Remote,
		Local
	}
}
