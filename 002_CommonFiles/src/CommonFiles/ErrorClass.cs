/*
 * Holds a two-value result enum where SUCCESS is 0 and FALSE is 1.
 */
namespace CommonFiles
{
    public class ErrorClass
    {
        public enum error
        {
            SUCCESS,
            FALSE
        }
    }
}
