/*
 * Pairs an integer error number with its error message text.
 */
namespace SqlWeb.Data
{
    internal struct SqlStatus
    {
        public int errno;
        public string error;
    }
}
