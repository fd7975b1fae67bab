// Replacement for the maker's handler of a client's message to the brightness tool's message
// service: the handler sets the result that the client gets back.
namespace SyveTra.GigabitSystem.Common
{
    public delegate void ReceiveDataFromRemoteHandler(object sender, ReceiveDataArgs args, ref MessageResult lpResult);
}
