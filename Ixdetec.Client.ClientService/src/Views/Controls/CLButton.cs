/*
 * Button subclass whose constructor calls an empty Initialize hook.
 */
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Controls
{
	public class CLButton : Button
	{
		public CLButton()
		{
			this.Initialize();
		}

		void Initialize()
		{
		}
	}
}
