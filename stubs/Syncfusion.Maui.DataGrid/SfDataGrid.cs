// Stand-in for Syncfusion.Maui.DataGrid: SfDataGrid shows ItemsSource as a plain vertical list: a
// header row of the columns' HeaderText, then one Grid per item whose cells bind the columns'
// MappingName (the list follows an ItemsSource that notifies changes). Tapping a row (its
// TapGestureRecognizer's Command) raises CellTapped with the row's item as RowData.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.DataGrid;

public enum AutoGenerateColumnsMode { None }

public class SfDataGrid : ContentView
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource),
        typeof(object), typeof(SfDataGrid), propertyChanged: (b, old, items) => ((SfDataGrid)b).OnItemsSourceChanged(old, items));

    public SfDataGrid() => Columns.CollectionChanged += (_, _) => Render();

    /// <summary>
    /// Syncfusion's tap arguments also carry the column and the row and column index; here only
    /// RowData is given, and the header row has no tap recognizer.
    /// </summary>
    public event EventHandler<DataGridCellTappedEventArgs>? CellTapped;

    public object? ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

    public AutoGenerateColumnsMode AutoGenerateColumnsMode { get; set; }

    public ObservableCollection<DataGridTextColumn> Columns { get; } = [];

    private void OnItemsSourceChanged(object? old, object? items)
    {
        if (old is INotifyCollectionChanged oldItems)
            oldItems.CollectionChanged -= OnItemsChanged;
        if (items is INotifyCollectionChanged newItems)
            newItems.CollectionChanged += OnItemsChanged;
        Render();
    }

    private void OnItemsChanged(object? sender, NotifyCollectionChangedEventArgs e) => Render();

    /// <summary>
    /// Each change of Columns, ItemsSource or its items rebuilds every row and replaces Content;
    /// Syncfusion's grid also offers selection, sorting and scrolling, none of which exist here.
    /// </summary>
    private void Render()
    {
        var rows = new VerticalStackLayout { Row(column => new Label { Text = column.HeaderText, FontAttributes = FontAttributes.Bold }) };
        foreach (var item in ItemsSource as IEnumerable ?? Array.Empty<object>())
        {
            var row = Row(column =>
            {
                var cell = new Label();
                cell.SetBinding(Label.TextProperty, new Binding(column.MappingName));
                return cell;
            });
            row.BindingContext = item;
            row.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => CellTapped?.Invoke(this, new DataGridCellTappedEventArgs(item))),
            });
            rows.Add(row);
        }
        Content = rows;
    }

    private Grid Row(Func<DataGridTextColumn, View> cell)
    {
        var row = new Grid();
        foreach (var column in Columns)
        {
            row.ColumnDefinitions.Add(new ColumnDefinition(column.Width > 0 ? column.Width : GridLength.Star));
            row.Add(cell(column), row.ColumnDefinitions.Count - 1);
        }
        return row;
    }
}

public class DataGridTextColumn
{
    public string? HeaderText { get; set; }

    public string? MappingName { get; set; }

    public double Width { get; set; }
}

public class DataGridCellTappedEventArgs(object? rowData) : EventArgs
{
    public object? RowData { get; } = rowData;
}

/// <summary>Colours for a grid; kept as set, not drawn.</summary>
public class DataGridStyle : BindableObject
{
    public static readonly BindableProperty HeaderRowBackgroundProperty =
        BindableProperty.Create(nameof(HeaderRowBackground), typeof(Color), typeof(DataGridStyle));

    public static readonly BindableProperty RowTextColorProperty =
        BindableProperty.Create(nameof(RowTextColor), typeof(Color), typeof(DataGridStyle));

    public Color? HeaderRowBackground
    {
        get => (Color?)GetValue(HeaderRowBackgroundProperty);
        set => SetValue(HeaderRowBackgroundProperty, value);
    }

    public Color? RowTextColor { get => (Color?)GetValue(RowTextColorProperty); set => SetValue(RowTextColorProperty, value); }

    public Color? RowBackground { get; set; }

    public Color? HeaderRowTextColor { get; set; }
}
