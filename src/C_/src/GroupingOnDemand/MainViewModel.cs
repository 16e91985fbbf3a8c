/*
 * Rebuilds a list of generated people on request and publishes it through a change-notifying
 * property, so that anything listening for "Persons" reacts once per load rather than once per
 * person.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight;

namespace GroupingOnDemand
{
    public class MainViewModel : ObservableObject
    {
        private List<PersonViewModel> _persons;
        public List<PersonViewModel> Persons
        {
            get
            {
                return _persons;
            }
            set
            {
                Set(ref _persons, value);
            }
        }

        public void LoadPersons(bool maleOnly = false)
        {
            var list = new List<PersonViewModel>();

            // The upper bound sits in the loop condition, so it is evaluated again on every pass.
            // When the flag is set, the condition is true for every index and all entries get the
            // same gender. Otherwise indices 0, 5, 10 and so on get "Male" and the rest get
            // "Female".
            for (var i = 0; i < Make.Int(100, 500); i++)
                if (maleOnly || i % 5 != 0)
                    list.Add(new PersonViewModel
                    {
                        FirstName = Make.String(),
                        LastName = Make.String(),
                        Gender = "Female",
                    });
                else    
                    list.Add(new PersonViewModel
                    {
                        FirstName = Make.String(),
                        LastName = Make.String(),
                        Gender = "Male",
                    });
        
            // The list is assigned only after it is complete, so the single notification hands
            // listeners a finished collection.
            Persons = list;
        }
    }
}
