/*
 * Wraps a native user interface object cast to T; an object of another type throws
 * InvalidCastException in the constructor.
 */
namespace TelraTec
{
	public class UserInterface<T>
	{
		public UserInterface(object nativeUserInterface)
		{
			Native = (T)nativeUserInterface;
		}

		public T Native { get; set; }
	}
}
