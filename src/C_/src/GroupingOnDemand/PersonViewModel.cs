/*
 * Stores a person's names and gender, and raises a change notification for each property when it
 * is assigned. The window groups its rows by the Gender string.
 */
using GalaSoft.MvvmLight;

namespace GroupingOnDemand
{
    public class PersonViewModel : ObservableObject
    {
        private string _firstName;
        private string _lastName;
        private string _gender;

        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                Set(ref _firstName, value);
            }
        }
        
        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                Set(ref _lastName, value);
            }
        }

        public string Gender
        {
            get
            {
                return _gender;
            }
            set
            {
                // Set compares against the stored value first, so assigning an equal string raises
                // no notification.
                Set(ref _gender, value);
            }
        }
    }
}
