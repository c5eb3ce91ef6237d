/*
 * Holds an integer minimum and maximum as two independently settable properties.
 */
namespace IDManager.View.Bank
{
    public class ValRange
    {
        public int Min { get; set; }
        public int Max { get; set; }
    }
}
