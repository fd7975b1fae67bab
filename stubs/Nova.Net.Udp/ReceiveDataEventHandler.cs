// Replacement for the maker's UDP receive event delegate.
namespace Nova.Net.Udp
{
    public delegate void ReceiveDataEventHandler(object sender, ReceiveDataEventArgs e);
}
