/*
 * A DataGrid whose OriginItemsSource keeps the full data. Setting it copies the value into
 * ItemsSource through the property-changed callback, so a filter can later replace ItemsSource
 * without losing the original. Cell and header styles come from one resource dictionary shared by
 * all grids.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace alvivik.wpf.control.datagrid
{
    /// <summary>
    /// 带列筛选的数据表格：页面绑定 OriginItemsSource，筛选时 ItemsSource 换成筛选结果，
    /// 单元格与列表头样式来自 DataGridEvents.xaml
    /// </summary>
    public class AlvivikDataGrid : DataGrid
    {
        private static ResourceDictionary events;

        public static readonly DependencyProperty OriginItemsSourceProperty =
            DependencyProperty.Register(nameof(OriginItemsSource), typeof(IEnumerable), typeof(AlvivikDataGrid),
                new PropertyMetadata(null, (d, e) => ((AlvivikDataGrid)d).ItemsSource = (IEnumerable)e.NewValue));

        /// <summary>
        /// 原始数据源
        /// </summary>
        public IEnumerable OriginItemsSource
        {
            get { return (IEnumerable)GetValue(OriginItemsSourceProperty); }
            set { SetValue(OriginItemsSourceProperty, value); }
        }

        public AlvivikDataGrid()
        {
            // Static and loaded on the first grid only; later grids reuse the same dictionary.
            events ??= new ResourceDictionary() { Source = new Uri("/alvivik.wpf.control.datagrid;component/Events/DataGridEvents.xaml", UriKind.Relative) };
            CellStyle = (Style)events["DataGridCellStyle"];
            ColumnHeaderStyle = (Style)events["DataGridColumnHeaderStyle"];
        }
    }
}
