/*
 * Fixed byte sizes for native picture buffers; the small extended size is 50 * 1000 = 50,000
 * bytes.
 */
namespace AutoControl
{
    public class NativeConstants
    {
        public const int CLIENT_LPRC_BIG_PICSTREAM_SIZE = 199688;

        public const int CLIENT_LPRC_BIG_PICSTREAM_SIZE_EX = 409288;

        public const int CLIENT_LPRC_SMALL_PICSTREAM_SIZE_EX = 50 * 1000;

    }
}
