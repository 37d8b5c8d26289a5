/*
 * Holds one summary row: an error code, a count, error text and IsHightlighted.
 */
namespace BelraRel
{
    public class ErrorSum
    {
        // Columns
        public string ErrorCode { get; set; }
        public int Count { get; set; }
        public string Error { get; set; }
        public int IsHightlighted { get; set; }
    }
}
