// Stand-in for FenlaTo.ErrorProvider, an outside error-reporting library that cannot be had here.
// MSAManager only creates one (new ErrorProvider(0)) and never calls it, so this holds nothing more.
namespace FenlaTo.ErrorProvider
{
    public class ErrorProvider
    {
        public ErrorProvider(int errorCode)
        {
        }
    }
}
