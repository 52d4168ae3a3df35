// Stand-in for the board vendor's USB wrapper (CFP.CFPWrapper): the firmware information a host board answers a ping with.
namespace CFP.CFPWrapper.Ennumerations
{
    public struct FWInfo
    {
        public string DateAndTime;
        public ushort FWRev;
        public ushort FWDeviceID;
    }
}
