// Stand-in for the board vendor's USB wrapper (CFP.CFPWrapper): the port latches 0-8 that the host and loopback boards share.
namespace CFP.CFPWrapper
{
    public class PortLatches
    {
        public const int PortCount = 9;

        public readonly byte[] Ports = new byte[PortCount];

        public bool SetPort(int port, int value)
        {
            if (port < 0 || port >= PortCount)
                return false;
            Ports[port] = (byte)value;
            return true;
        }

        public int GetPort(int port)
        {
            if (port < 0 || port >= PortCount)
                return -1;
            return Ports[port];
        }
    }
}
