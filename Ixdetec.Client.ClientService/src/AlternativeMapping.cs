/*
 * Declares an empty class whose only constructor takes no arguments and does nothing.
 */
namespace Ixdetec.Client.ClientService
{
    /// <summary>
    /// AlternativeMapping.
    /// </summary>
    public class AlternativeMapping
    {
        public AlternativeMapping()
        {
        }
    }
}
