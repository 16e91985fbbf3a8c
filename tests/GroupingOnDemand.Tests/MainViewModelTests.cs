/*
 * Checks MainViewModel.LoadPersons with xUnit: a single call raises exactly one Persons change
 * notification, and the one-gender load gives 100 to 500 persons of a single gender, each with a
 * first and last name; the default mixed load alternates genders by position.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace GroupingOnDemand.Tests
{
    public class MainViewModelTests
    {
        [Fact]
        public void LoadItemsOneGenderGivesOneGenderOfNamedPersons()
        {
            var vm = new MainViewModel();
            var changed = new List<string>();
            vm.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            vm.LoadPersons(true);

            Assert.Equal(new[] { "Persons" }, changed);
            Assert.InRange(vm.Persons.Count, 100, 500);
            Assert.Single(vm.Persons.Select(p => p.Gender).Distinct());
            Assert.All(vm.Persons, p => Assert.False(string.IsNullOrEmpty(p.FirstName) || string.IsNullOrEmpty(p.LastName)));
        }

        [Fact]
        public void LoadItemsMixedPutsMaleAtEveryFifthIndex()
        {
            var vm = new MainViewModel();

            vm.LoadPersons();

            Assert.All(Enumerable.Range(0, vm.Persons.Count),
                i => Assert.Equal(i % 5 == 0 ? "Male" : "Female", vm.Persons[i].Gender));
        }
    }
}
