/*
 * Holds one string Id and nothing else.
 */
namespace BeautyApp
{
    public class IdOnly
    {
        public IdOnly()
        {
        }

        public string Id
        {
            get;
            set;
        }
    }
}
