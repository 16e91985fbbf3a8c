/*
 * Binds the window to a MainViewModel and keeps the xdg grid grouped by Gender. Grouping is
 * reapplied when the list is replaced, when the record count changes, when the grid loads or when
 * an editor value changes. The grouping is removed again if fewer than two groups result.
 */
using System;
using System.Windows;
using Infragistics.Windows.DataPresenter;
using System.Linq;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Editors;
using System.Windows.Controls;

namespace GroupingOnDemand
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private readonly MainViewModel _ctx = new MainViewModel();
        /// <summary>
        /// Holds the last seen record count, so that grouping is redone only when the count
        /// actually changes.
        /// </summary>
        private int _recordCount = 0;

        public MainWindow()
        {
            InitializeComponent();

            DataContext = _ctx;
            _ctx.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "Persons") UpdateGrouping();
            };
            xdg.RecordsInViewChanged += xdg_RecordsInViewChanged;
        }

        private void xdg_RecordsInViewChanged(object sender, RecordsInViewChangedEventArgs e)
        {
            // Scrolling, for example, raises the event with an unchanged count and is ignored.
            if (_recordCount != xdg.Records.Count)
            {
                _recordCount = xdg.Records.Count;
                UpdateGrouping();
            }
        }

        private void xdg_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateGrouping();
        }

        private void UpdateGrouping()
        {
            var layout = xdg.FieldLayouts.FirstOrDefault();
            // Before the grid has built a layout there is nothing to group, and the later Loaded
            // handler retries.
            if (layout == null) return;

            // Clearing first keeps repeated calls from stacking duplicate Gender descriptions.
            layout.SortedFields.Clear();
            var field = new FieldSortDescription();
            field.FieldName = "Gender";
            field.IsGroupBy = true;
            layout.SortedFields.Add(field);

            var groupCount = xdg.RecordManager.Groups.Count;
            // A single-gender list yields one group and an empty one yields none, so either way
            // the rows stay flat.
            if (groupCount < 2) layout.SortedFields.Clear();
        }

        private void OnValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Both casts throw if the event came from anything other than a grid cell editor.
            var el = (ValueEditor)e.OriginalSource;
            var host = (CellValuePresenter)el.Host;
            var presenter = RecordPresenter.FromRecord(host.Record);
            if (presenter != null)
            {
                UpdateGrouping();
            }
        }

        private void OnLoadItemsClick(object sender, RoutedEventArgs e)
        {
            _ctx.LoadPersons(true);
        }

        private void OnLoadMixedItemsClick(object sender, RoutedEventArgs e)
        {
            _ctx.LoadPersons();
        }

        private void OnChangeGenderClick(object sender, RoutedEventArgs e)
        {
            if (_ctx.Persons != null && _ctx.Persons.Count > 0)
            {
                var item = _ctx.Persons.LastOrDefault();
                if (item != null)
                    item.Gender = _ctx.Persons[0].Gender == "Male" ? "Female" : "Male";
            }
        }
    }
}
