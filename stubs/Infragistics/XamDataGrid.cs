// Stands in for Infragistics' XamDataGrid and editors: it keeps the records, layouts and
// groups that the window reads, computed from the data, and draws no rows or cell editors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Infragistics.Windows.DataPresenter.Events;

[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]
[assembly: XmlnsDefinition("http://infragistics.com/Editors", "Infragistics.Windows.Editors")]

namespace Infragistics.Windows.DataPresenter
{
    public class XamDataGrid : Control
    {
        public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register(
            "DataSource", typeof(IEnumerable), typeof(XamDataGrid), new PropertyMetadata(OnDataSourceChanged));

        public XamDataGrid()
        {
            RecordManager = new RecordManager(this);
        }

        public event EventHandler<RecordsInViewChangedEventArgs> RecordsInViewChanged;

        public IEnumerable DataSource
        {
            get { return (IEnumerable)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        public List<FieldLayout> FieldLayouts { get; } = new List<FieldLayout>();

        public List<Record> Records { get; } = new List<Record>();

        public RecordManager RecordManager { get; }

        private static void OnDataSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (XamDataGrid)d;
            grid.Records.Clear();
            if (grid.DataSource != null)
            {
                grid.Records.AddRange(grid.DataSource.Cast<object>().Select(item => new Record()));
                if (grid.FieldLayouts.Count == 0) grid.FieldLayouts.Add(new FieldLayout());
            }
            grid.RecordsInViewChanged?.Invoke(grid, new RecordsInViewChangedEventArgs());
        }
    }

    public class RecordManager
    {
        private readonly XamDataGrid _grid;

        public RecordManager(XamDataGrid grid)
        {
            _grid = grid;
        }

        public List<object> Groups
        {
            get
            {
                var groupBy = _grid.FieldLayouts.FirstOrDefault()?.SortedFields.FirstOrDefault(f => f.IsGroupBy);
                if (groupBy == null || _grid.DataSource == null) return new List<object>();
                return _grid.DataSource.Cast<object>()
                    .Select(item => item.GetType().GetProperty(groupBy.FieldName)?.GetValue(item))
                    .Distinct().ToList();
            }
        }
    }

    public class FieldLayout
    {
        public List<FieldSortDescription> SortedFields { get; } = new List<FieldSortDescription>();
    }

    public class FieldSortDescription
    {
        public string FieldName { get; set; }

        public bool IsGroupBy { get; set; }
    }

    public class Record
    {
    }

    public class CellValuePresenter : Control
    {
        /// <summary>
        /// Never assigned in this stub, so it is always null, whereas Infragistics sets it to the
        /// record whose cell the presenter shows.
        /// </summary>
        public Record Record { get; }
    }

    public class RecordPresenter : Control
    {
        public static RecordPresenter FromRecord(Record record)
        {
            // This stub always returns null, even for a record in view, unlike Infragistics, which
            // returns the record's presenter once one has been generated.
            return null;
        }
    }
}

namespace Infragistics.Windows.DataPresenter.Events
{
    public class RecordsInViewChangedEventArgs : EventArgs
    {
    }
}

namespace Infragistics.Windows.Editors
{
    public class ValueEditor : Control
    {
        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            "ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>), typeof(ValueEditor));

        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        /// <summary>
        /// Never assigned in this stub, so it is always null, unlike Infragistics, which sets it to
        /// the element hosting an editor embedded in a grid cell.
        /// </summary>
        public object Host { get; }
    }

    public class XamTextEditor : ValueEditor
    {
    }
}
