/*
 * Holds a contact's first name, last name and email, with a read-only display name made from the
 * two names.
 */
namespace BeautyApp
{
    public class Contact
    {
        public Contact()
        {
        }

        public string FirstName
        {
            get;
            set;
        }

        public string LastName
        {
            get;
            set;
        }

        public string Email
        {
            get;
            set;
        }

        public string DisplayName
        {
            get
            {
                // LastName "B" and FirstName "A" give "B A", and a null part counts as an empty
                // string, which leaves a stray space.
                return LastName + " " + FirstName;
            }
        }
    }
}
