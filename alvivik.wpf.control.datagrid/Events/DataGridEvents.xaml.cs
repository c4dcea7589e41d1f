/*
 * Handlers for a column-filtering data grid: they copy a cell's text to the clipboard, build
 * checkbox lists of a column's distinct values, filter rows by checked values or by a typed
 * comparison, and mark the filtered column's header with an icon. Filter handlers reach the
 * AlvivikDataGrid through a Grid in the column header template. That Grid's Tag holds the grid and
 * its TemplatedParent is the DataGridColumnHeader, whose column's SortMemberPath names the
 * property read from each row by reflection. Each filter starts again from OriginItemsSource and
 * assigns a new list to ItemsSource, so a filter replaces the previous one rather than narrowing
 * it. Checkbox panels are filled when the menu panel loads or the header button opens its popup,
 * and Exec_Click later reads the checked boxes back by their text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using static alvivik.wpf.control.datagrid.AlvivikDataGrid;
namespace alvivik.wpf.control.datagrid.Events
{
    public partial class DataGridEvents : ResourceDictionary
    {
        /// <summary>
        /// 单元格按键事件
        /// </summary>
        private void DataGridCell_PreviewKeyDown(Object sender, KeyEventArgs e)
        {
            // Ctrl+C copies the cell's text as the cell click handler does, and stops the grid's own
            // copy of the whole row.
            if ((e.KeyboardDevice.IsKeyDown(Key.LeftCtrl) || e.KeyboardDevice.IsKeyDown(Key.RightCtrl)) && e.KeyboardDevice.IsKeyDown(Key.C))
            {
                // The shortcut is taken over only when the sender is a cell whose Content is a
                // TextBlock with text. For any other content e.Handled stays false, so the grid's
                // default copy still runs.
                if (sender is DataGridCell cell && cell.Content is TextBlock textBlock && textBlock.Text != null)
                {
                    // Clipboard.SetText can throw when another process holds the clipboard open.
                    // The exception is dropped so the key press itself never fails.
                    try
                    {
                        Clipboard.SetText(textBlock.Text);
                    }
                    catch (Exception)
                    {
                    }
                    // Handled is set even when the clipboard write threw. In that case neither
                    // this handler nor the grid copies anything.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 单元格单击事件
        /// 实现 复制 功能
        /// </summary>
        private void DataGridCell_Click(Object sender, RoutedEventArgs e)
        {
            // The click comes from a Button inside a Grid of the cell template. The text is looked
            // up from the button's parent Grid, not from the button itself.
            if (sender is Button btn && btn.Parent is Grid grid)
            {
                // The first child of that Grid is taken as the cell's ContentPresenter. A copy
                // happens only when the presented content is a TextBlock, so a cell showing any
                // other element copies nothing.
                if (grid.Children[0] is ContentPresenter contentPresenter && contentPresenter.Content != null)
                {
                    if (contentPresenter.Content is TextBlock textBlock && textBlock.Text != null)
                    {
                        try
                        {
                            // As in the key handler, a busy clipboard's exception is swallowed, so
                            // a failed copy gives no feedback.
                            Clipboard.SetText(textBlock.Text);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

            }
        }

        /// <summary>
        /// StackPanel.Loaded 事件
        /// 加载列筛选选项
        /// 更新列表头筛选图标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Loaded(object sender, RoutedEventArgs e)
        {

            // Runs whenever the panel raises Loaded, and each run rebuilds its checkboxes from the
            // current OriginItemsSource.
            if (sender is StackPanel panel)
            {
                // The panel's DataContext must be the Grid from the column header template. Both
                // the owning grid (its Tag) and the header (its TemplatedParent) are reached from
                // this one object.
                if (panel.DataContext is Grid tempGrid)
                {
                    if (tempGrid.Tag is AlvivikDataGrid dataGrid)
                    {

                        // A header with no column or no SortMemberPath skips the checkbox rebuild.
                        // It still reaches the header icon pass further down, because that pass
                        // sits outside this block.
                        if (tempGrid.TemplatedParent != null && tempGrid.TemplatedParent is DataGridColumnHeader datatemp)
                        {
                            if (datatemp != null && datatemp.Column != null && datatemp.Column.SortMemberPath != null)
                            {
                                String propertyName = datatemp.Column.SortMemberPath;
                                // The source is read as objects whatever it holds (a List<int>, a
                                // data view), and an unset source reads as empty.
                                IEnumerable<Object> originItemsSource = dataGrid.OriginItemsSource?.Cast<Object>() ?? new List<Object>();
                                List<String> propertyValues = new List<String>();
                                foreach (var item in originItemsSource)
                                {
                                    // The property is looked up on each item's own runtime type,
                                    // so rows of mixed types work as long as each has a public
                                    // property with that name. Rows without it add no value.
                                    var property = item.GetType().GetProperty(propertyName);
                                    if (property != null)
                                    {
                                        // A null property value is kept as a null entry, which
                                        // later gives a checkbox with no content.
                                        String propValue = property.GetValue(item, null)?.ToString();
                                        // List.Contains keeps the first-seen order and drops
                                        // repeats by ordinal string equality, so values that
                                        // differ only in case stay separate. Each check scans the
                                        // list, so the work grows with rows times distinct values.
                                        if (!propertyValues.Contains(propValue))
                                        {
                                            propertyValues.Add(propValue);
                                        }
                                    }
                                }
                                // All rows are still scanned, but only the first 30 distinct
                                // values in source order get a checkbox. For example, a column
                                // with 45 distinct values lists the first 30 met, and the other 15
                                // can't be picked from this panel.
                                propertyValues = propertyValues.Take(30).ToList();
                                // Clearing first stops repeated Loaded events from stacking
                                // duplicate checkboxes.
                                panel.Children.Clear();
                                // The 全部 box goes first. Exec_Click treats a checked box with this
                                // exact text as a request to show the whole source.
                                CheckBox checkAll = new CheckBox();
                                checkAll.Content = "全部";
                                checkAll.FontSize = 14;
                                checkAll.Margin = new Thickness(5, 3, 5, 3);
                                panel.Children.Add(checkAll);
                                // Each box's Content is the value string itself. Exec_Click
                                // compares that text with each row's ToString result, so the
                                // content must stay the unchanged string.
                                foreach (var item in propertyValues)
                                {
                                    CheckBox checkBox = new CheckBox();
                                    checkBox.Content = item;
                                    checkBox.FontSize = 14;
                                    checkBox.Margin = new Thickness(5, 3, 5, 3);
                                    panel.Children.Add(checkBox);
                                }
                            }
                        }

                        // Header icon pass: the column this menu belongs to gets a visible filter
                        // icon, and the icons on other StackPanel headers are collapsed.
                        foreach (DataGridColumn item in dataGrid.Columns)
                        {
                            if (item.Header is String header)
                            {
                                // A text header is matched by string equality with the template
                                // Grid's DataContext, which is the header content the template was
                                // given. Every column whose header has that same text is
                                // converted.
                                if (tempGrid.DataContext != null && tempGrid.DataContext is String str_context)
                                {
                                    if (str_context == header)
                                    {
                                        // The text header is replaced with a horizontal StackPanel
                                        // holding the text and an icon. From then on the header is
                                        // that panel, and later passes match it by reference in
                                        // the branch below.
                                        StackPanel stackPanel = new StackPanel();
                                        TextBlock textBlock = new TextBlock();
                                        // The TextBlock gets the grid's FontSize as it is now, as
                                        // a local value. A later change to the grid's FontSize
                                        // doesn't reach it.
                                        textBlock.FontSize = dataGrid.FontSize;
                                        textBlock.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                                        textBlock.Text = header;
                                        textBlock.Margin = new Thickness(0, 0, 4, 0);
                                        stackPanel.Children.Add(textBlock);
                                        //添加表示筛选状态的小图标
                                        var path = new System.Windows.Shapes.Path();
                                        // The "filter" Tag is how later passes find this icon
                                        // among the header's children. The Data string only gives
                                        // the drawn shape.
                                        path.Tag = "filter";
                                        path.Data = Geometry.Parse("M811.525 99H206.472C174.732 99 149 124.729 149 156.467l0.012 1.151a57.463 57.463 0 0 0 11.911 33.893L403.1 506.216l0.001 276.645a80.452 80.452 0 0 0 42.561 70.969l106.78 57.013c21.28 11.362 47.742 3.323 59.105-17.954l0.52-1.006a43.671 43.671 0 0 0 4.629-19.566V504.993l240.438-313.56c19.313-25.187 14.55-61.26-10.64-80.571A57.476 57.476 0 0 0 811.524 99z");
                                        path.Fill = Brushes.Gray;
                                        // Uniform stretch scales the shape to the 12-unit width
                                        // while keeping its proportions.
                                        path.Stretch = Stretch.Uniform;
                                        path.Width = 12;
                                        path.Visibility = Visibility.Visible;
                                        stackPanel.Children.Add(path);
                                        stackPanel.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                                        stackPanel.Orientation = Orientation.Horizontal;
                                        // After this assignment, any code that reads this column's
                                        // Header as a string finds a StackPanel instead.
                                        item.Header = stackPanel;
                                    }
                                }

                                // This only moves on to the next column. The StackPanel branch is
                                // an else-if, so skipping it changes nothing here.
                                continue;
                            }
                            else if (item.Header is StackPanel stackHeader)
                            {
                                // A StackPanel header counts as the current column only when it is
                                // the very object in the template Grid's DataContext (reference
                                // equality).
                                if (tempGrid.DataContext != null)
                                {
                                    if (tempGrid.DataContext == stackHeader)
                                    {
                                        // The loop doesn't stop at the first match. Every child
                                        // tagged filter is made visible, and hasFilter records
                                        // whether any exists.
                                        bool hasFilter = false;
                                        for (Int32 i = 0; i < stackHeader.Children.Count; i++)
                                        {
                                            if (stackHeader.Children[i] is Path path && path.Tag != null && path.Tag is String tag)
                                            {
                                                if (tag == "filter")
                                                {
                                                    hasFilter = true;
                                                    path.Visibility = Visibility.Visible;
                                                }
                                            }
                                        }
                                        // A StackPanel header that has no tagged icon, such as one
                                        // built elsewhere without the tag, gets a new icon
                                        // appended after its existing children.
                                        if (!hasFilter)
                                        {
                                            var path = new System.Windows.Shapes.Path();
                                            path.Tag = "filter";
                                            path.Data = Geometry.Parse("M811.525 99H206.472C174.732 99 149 124.729 149 156.467l0.012 1.151a57.463 57.463 0 0 0 11.911 33.893L403.1 506.216l0.001 276.645a80.452 80.452 0 0 0 42.561 70.969l106.78 57.013c21.28 11.362 47.742 3.323 59.105-17.954l0.52-1.006a43.671 43.671 0 0 0 4.629-19.566V504.993l240.438-313.56c19.313-25.187 14.55-61.26-10.64-80.571A57.476 57.476 0 0 0 811.524 99z");
                                            path.Fill = Brushes.Gray;
                                            path.Stretch = Stretch.Uniform;
                                            path.Width = 12;
                                            path.Visibility = Visibility.Visible;
                                            stackHeader.Children.Add(path);
                                        }
                                    }
                                    else
                                    {
                                        // For every other StackPanel header the tagged icons are
                                        // collapsed, so they take no space. Text headers of other
                                        // columns are left as they are, with no icon.
                                        for (Int32 i = 0; i < stackHeader.Children.Count; i++)
                                        {
                                            if (stackHeader.Children[i] is Path path && path.Tag != null && path.Tag is String tag)
                                            {
                                                if (tag == "filter")
                                                {
                                                    path.Visibility = Visibility.Collapsed;
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 搜索框 回车事件
        /// 执行筛选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_PreviewKeyDown(Object sender, KeyEventArgs e)
        {
            // Only Enter runs a filter. Every other key passes through to the TextBox untouched.
            if (e.Key == Key.Enter)
            {
                if (sender is TextBox textBox)
                {
                    // The text is used as typed, without trimming, so leading or trailing spaces
                    // take part in every comparison below.
                    String textStr = textBox.Text;
                    // The grid is reached by walking a fixed chain: the TextBox's parent Grid,
                    // that Grid's templated MenuItem, its parent MenuItem, and the ContextMenu
                    // above it. A break anywhere in the chain means Enter does nothing.
                    if (textBox.Parent is Grid grid)
                    {
                        if (grid.TemplatedParent is MenuItem menu1)
                        {
                            if (menu1.Parent is MenuItem menu2)
                            {
                                if (menu2.Parent is ContextMenu contextMenu)
                                {
                                    // As in the other handlers, the ContextMenu's DataContext is
                                    // the header template's Grid, with the owning grid in its Tag.
                                    if (contextMenu.DataContext is Grid tempGrid)
                                    {
                                        if (tempGrid.Tag is AlvivikDataGrid dataGrid)
                                        {
                                            // If the header or its SortMemberPath can't be
                                            // resolved, no filtering happens, but the icon pass
                                            // below still runs.
                                            if (tempGrid.TemplatedParent != null && tempGrid.TemplatedParent is DataGridColumnHeader datatemp)
                                            {
                                                if (datatemp != null && datatemp.Column != null && datatemp.Column.SortMemberPath != null)
                                                {
                                                    String propertyName = datatemp.Column.SortMemberPath;
                                                    // Each search starts from OriginItemsSource rather
                                                    // than from the rows now shown, so a second search
                                                    // replaces the first instead of narrowing it.
                                                    IEnumerable<Object> originItemsSource = dataGrid.OriginItemsSource?.Cast<Object>() ?? new List<Object>();

                                                    List<Object> oneList = new List<Object>();
                                                    foreach (var item in originItemsSource)
                                                    {
                                                        // Rows whose type has no public property with this
                                                        // name never match, under any comparison.
                                                        var property = item.GetType().GetProperty(propertyName);
                                                        if (property != null)
                                                        {
                                                            String propValue = property.GetValue(item, null)?.ToString();
                                                            // The TextBox's Name picks the comparison. Any name
                                                            // other than the five handled cases adds no rows, so
                                                            // the grid then shows an empty list.
                                                            switch (textBox.Name)
                                                            {
                                                                case "equal":
                                                                    // An ordinal, case-sensitive match on the value's
                                                                    // ToString text. A null value never equals the typed
                                                                    // text.
                                                                    if (propValue == textStr)
                                                                        oneList.Add(item);
                                                                    break;
                                                                case "noEqual":
                                                                    // Rows whose value is null are kept here, because
                                                                    // null differs from any typed string.
                                                                    if (propValue != textStr)
                                                                        oneList.Add(item);
                                                                    break;
                                                                case "include":
                                                                    // String.Contains is ordinal and case-sensitive. An
                                                                    // empty search text matches every non-null value.
                                                                    if (propValue != null && propValue.Contains(textStr))
                                                                        oneList.Add(item);
                                                                    break;
                                                                case "greater":
                                                                    // Null values are dropped before any parsing, so
                                                                    // they never pass greater.
                                                                    if (propValue != null)
                                                                    {
                                                                        DateTime timeValue;
                                                                        // A value and typed text that both parse as numbers are
                                                                        // compared as numbers, so signs and decimal points count.
                                                                        if (Decimal.TryParse(propValue, out Decimal numValue) && Decimal.TryParse(textStr, out Decimal numText))
                                                                        {
                                                                            // Comparing as numbers first keeps signs meaningful.
                                                                            // For example, "-5" against typed "-10" gives -5 >=
                                                                            // -10 and the row is kept, whereas the digit path
                                                                            // below would compare 5 with 10 and drop it. Both
                                                                            // parses use the current culture.
                                                                            if (numValue >= numText)
                                                                                oneList.Add(item);
                                                                            // This break leaves the switch, so a pair that
                                                                            // parsed as numbers never reaches the digit
                                                                            // comparison.
                                                                            break;
                                                                        }
                                                                        // Other values that parse as dates are first rewritten in
                                                                        // a fixed year-to-second layout, so their digits
                                                                        // read in chronological order. For example,
                                                                        // 2023-05-01 08:00:00 becomes the digits
                                                                        // 20230501080000.
                                                                        if (DateTime.TryParse(propValue, out timeValue))
                                                                        {
                                                                            // Only the row's value is rewritten here. The typed
                                                                            // text gets the same treatment a few lines further
                                                                            // down.
                                                                            propValue = timeValue.ToString("yyyy-MM-dd HH:mm:ss");
                                                                        }
                                                                        // The digit string starts empty. If no character
                                                                        // survives, it stays empty and the row is excluded
                                                                        // by the check below.
                                                                        String newPropVal = "";
                                                                        // Only single-digit characters are kept and joined.
                                                                        // Signs, separators and letters are dropped. For
                                                                        // example, "A-12" becomes 12.
                                                                        foreach (Char c in propValue)
                                                                        {
                                                                            if (Int32.TryParse(c.ToString(), out Int32 num))
                                                                            {
                                                                                newPropVal = newPropVal + num.ToString();
                                                                            }
                                                                        }
                                                                        // The typed text's digits are built in the same way,
                                                                        // for example "v2024" becomes 2024.
                                                                        String newText = "";
                                                                        // The typed text is rewritten and reduced the same
                                                                        // way, so a typed 2023-05-01 gives 20230501000000.
                                                                        String typedText = DateTime.TryParse(textStr, out timeValue) ? timeValue.ToString("yyyy-MM-dd HH:mm:ss") : textStr;
                                                                        // A mixed pair ends up compared by magnitude. A date
                                                                        // value 2023-05-01 against typed "v2024" gives
                                                                        // 20230501000000 >= 2024, so the row is kept.
                                                                        foreach (Char c in typedText)
                                                                        {
                                                                            if (Int32.TryParse(c.ToString(), out Int32 num))
                                                                            {
                                                                                newText = newText + num.ToString();
                                                                            }
                                                                        }
                                                                        // If either side has no digits, for example a typed
                                                                        // "abc", the row is dropped. A search with no digits
                                                                        // under greater therefore shows no rows.
                                                                        if (!String.IsNullOrEmpty(newPropVal) && !String.IsNullOrEmpty(newText))
                                                                        {
                                                                            // Greater includes equal values (>=). The joined
                                                                            // digits are read as a BigInteger, so any count fits.
                                                                            if (BigInteger.Parse(newPropVal) >= BigInteger.Parse(newText))
                                                                            {
                                                                                oneList.Add(item);
                                                                            }
                                                                        }
                                                                    }
                                                                    // Ends greater. Every path above either added the
                                                                    // row or let it fall through without a match.
                                                                    break;
                                                                case "less":
                                                                    // Like greater, less compares numbers as numbers and
                                                                    // rewrites dates, the value's and the typed text,
                                                                    // year-to-second first.
                                                                    if (propValue != null)
                                                                    {
                                                                        DateTime timeValue;
                                                                        // A value and typed text that both parse as numbers are
                                                                        // compared as numbers, so signs and decimal points count.
                                                                        if (Decimal.TryParse(propValue, out Decimal numValue) && Decimal.TryParse(textStr, out Decimal numText))
                                                                        {
                                                                            // Less includes equal values (<=), mirroring
                                                                            // greater. For example, "-10" against typed "-5" is
                                                                            // kept. The break skips the digit path for numeric
                                                                            // pairs.
                                                                            if (numValue <= numText)
                                                                                oneList.Add(item);
                                                                            break;
                                                                        }
                                                                        // A row value that parses as a date becomes its
                                                                        // year-to-second text, so its digits sort in time
                                                                        // order.
                                                                        if (DateTime.TryParse(propValue, out timeValue))
                                                                        {
                                                                            propValue = timeValue.ToString("yyyy-MM-dd HH:mm:ss");
                                                                        }
                                                                        // The typed text is rewritten the same way when it
                                                                        // parses as a date, so a typed 2023-05-01 gives
                                                                        // 20230501000000.
                                                                        String typedText = DateTime.TryParse(textStr, out timeValue) ? timeValue.ToString("yyyy-MM-dd HH:mm:ss") : textStr;
                                                                        // As in greater, only the characters that parse
                                                                        // alone as a digit are kept.
                                                                        String propNewVal = "";
                                                                        foreach (Char c in propValue)
                                                                        {
                                                                            if (Int32.TryParse(c.ToString(), out Int32 num))
                                                                            {
                                                                                propNewVal = propNewVal + num.ToString();
                                                                            }
                                                                        }
                                                                        // The typed text's digits are collected the same
                                                                        // way.
                                                                        String textNewVal = "";
                                                                        foreach (Char c in typedText)
                                                                        {
                                                                            if (Int32.TryParse(c.ToString(), out Int32 num))
                                                                            {
                                                                                textNewVal = textNewVal + num.ToString();
                                                                            }
                                                                        }
                                                                        // An empty digit string on either side excludes the
                                                                        // row. The joined digits are read as BigInteger, so
                                                                        // any length compares by magnitude.
                                                                        if (!String.IsNullOrEmpty(propNewVal) && !String.IsNullOrEmpty(textNewVal))
                                                                        {
                                                                            if (BigInteger.Parse(propNewVal) <= BigInteger.Parse(textNewVal))
                                                                            {
                                                                                oneList.Add(item);
                                                                            }
                                                                        }
                                                                    }
                                                                    // Ends less. An unknown comparison name never
                                                                    // reaches any add.
                                                                    break;
                                                            }
                                                        }
                                                    }

                                                    // A new list is assigned each time, so
                                                    // OriginItemsSource keeps every row for the next
                                                    // search. An empty result gives an empty grid, not
                                                    // the full source.
                                                    dataGrid.ItemsSource = oneList;


                                                }
                                            }

                                            // The same icon pass as in MenuItem_Loaded. It runs
                                            // whenever the grid is found, even when no filter was
                                            // applied.
                                            foreach (DataGridColumn item in dataGrid.Columns)
                                            {
                                                // Text headers matching this menu's header text are
                                                // turned into a panel with a filter icon.
                                                if (item.Header is String header)
                                                {
                                                    if (tempGrid.DataContext != null && tempGrid.DataContext is String str_context)
                                                    {
                                                        if (str_context == header)
                                                        {
                                                            // The construction is the same as in
                                                            // MenuItem_Loaded: the header text, then the icon
                                                            // tagged filter.
                                                            StackPanel stackPanel = new StackPanel();
                                                            TextBlock textBlock = new TextBlock();
                                                            textBlock.FontSize = dataGrid.FontSize;
                                                            textBlock.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                                                            textBlock.Text = header;
                                                            textBlock.Margin = new Thickness(0, 0, 4, 0);
                                                            stackPanel.Children.Add(textBlock);
                                                            //添加表示筛选状态的小图标
                                                            var path = new System.Windows.Shapes.Path();
                                                            path.Tag = "filter";
                                                            path.Data = Geometry.Parse("M811.525 99H206.472C174.732 99 149 124.729 149 156.467l0.012 1.151a57.463 57.463 0 0 0 11.911 33.893L403.1 506.216l0.001 276.645a80.452 80.452 0 0 0 42.561 70.969l106.78 57.013c21.28 11.362 47.742 3.323 59.105-17.954l0.52-1.006a43.671 43.671 0 0 0 4.629-19.566V504.993l240.438-313.56c19.313-25.187 14.55-61.26-10.64-80.571A57.476 57.476 0 0 0 811.524 99z");
                                                            path.Fill = Brushes.Gray;
                                                            path.Stretch = Stretch.Uniform;
                                                            path.Width = 12;
                                                            path.Visibility = Visibility.Visible;
                                                            stackPanel.Children.Add(path);
                                                            stackPanel.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                                                            stackPanel.Orientation = Orientation.Horizontal;
                                                            // From here on this column's header is a StackPanel
                                                            // and is matched by reference.
                                                            item.Header = stackPanel;
                                                        }
                                                    }
                                                }
                                                else if (item.Header is StackPanel stackHeader)
                                                {
                                                    if (tempGrid.DataContext != null)
                                                    {
                                                        // Only the panel this menu belongs to shows its
                                                        // icon. Any tagged icon on it is made visible, and
                                                        // one is added if none exists.
                                                        if (tempGrid.DataContext == stackHeader)
                                                        {
                                                            bool hasFilter = false;
                                                            for (Int32 i = 0; i < stackHeader.Children.Count; i++)
                                                            {
                                                                if (stackHeader.Children[i] is Path path && path.Tag != null && path.Tag is String tag)
                                                                {
                                                                    if (tag == "filter")
                                                                    {
                                                                        hasFilter = true;
                                                                        path.Visibility = Visibility.Visible;
                                                                    }
                                                                }
                                                            }
                                                            if (!hasFilter)
                                                            {
                                                                var path = new System.Windows.Shapes.Path();
                                                                path.Tag = "filter";
                                                                path.Data = Geometry.Parse("M811.525 99H206.472C174.732 99 149 124.729 149 156.467l0.012 1.151a57.463 57.463 0 0 0 11.911 33.893L403.1 506.216l0.001 276.645a80.452 80.452 0 0 0 42.561 70.969l106.78 57.013c21.28 11.362 47.742 3.323 59.105-17.954l0.52-1.006a43.671 43.671 0 0 0 4.629-19.566V504.993l240.438-313.56c19.313-25.187 14.55-61.26-10.64-80.571A57.476 57.476 0 0 0 811.524 99z");
                                                                path.Fill = Brushes.Gray;
                                                                path.Stretch = Stretch.Uniform;
                                                                path.Width = 12;
                                                                path.Visibility = Visibility.Visible;
                                                                stackHeader.Children.Add(path);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // All other StackPanel headers have their tagged
                                                            // icons collapsed.
                                                            for (Int32 i = 0; i < stackHeader.Children.Count; i++)
                                                            {
                                                                if (stackHeader.Children[i] is Path path && path.Tag != null && path.Tag is String tag)
                                                                {
                                                                    if (tag == "filter")
                                                                    {
                                                                        path.Visibility = Visibility.Collapsed;
                                                                    }
                                                                }
                                                            }
                                                        }

                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }




        /// <summary>
        /// 列表头筛选按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridHeader_Click(Object sender, RoutedEventArgs e)
        {
            // The header button needs a Tag holding the grid and must sit directly in a Grid,
            // because that Grid's name scope is searched for the popup.
            if (sender is Button btn)
            {
                // The button's Tag has to carry the owning AlvivikDataGrid. Without it the popup
                // never opens.
                AlvivikDataGrid dataGrid = btn.Tag as AlvivikDataGrid;
                if (dataGrid != null && btn.Parent is Grid btnParentGrid)
                {
                    // FindName searches the name scope the Grid belongs to. Inside a template that
                    // is the template's own scope, so each header finds its own popup.
                    Popup popup = btnParentGrid.FindName("popup") as Popup;
                    // A click while the popup is already open does nothing. It is not closed from
                    // here.
                    if (popup != null && !popup.IsOpen)
                    {
                        if (btn.TemplatedParent != null && btn.TemplatedParent is DataGridColumnHeader datatemp)
                        {
                            if (datatemp != null && datatemp.Column != null && datatemp.Column.SortMemberPath != null)
                            {
                                // The property name comes from the column's SortMemberPath, the
                                // same as in the menu handlers.
                                String propertyName = datatemp.Column.SortMemberPath;
                                IEnumerable<Object> originItemsSource = dataGrid.OriginItemsSource?.Cast<Object>() ?? new List<Object>();
                                List<String> propertyValues = new List<String>();
                                foreach (var item in originItemsSource)
                                {
                                    var property = item.GetType().GetProperty(propertyName);
                                    if (property != null)
                                    {
                                        // There's no 30-item limit here, so every distinct value
                                        // becomes a checkbox.
                                        String propValue = property.GetValue(item, null)?.ToString();
                                        // Repeats are dropped by ordinal string equality, in
                                        // first-seen order. A null value is kept once as a null
                                        // entry.
                                        if (!propertyValues.Contains(propValue))
                                            propertyValues.Add(propValue);
                                    }
                                }
                                // With no values, such as an empty source or a property name no
                                // row has, the popup stays closed and the panel keeps its old
                                // contents.
                                if (propertyValues.Count > 0)
                                {
                                    // The panel is looked up through the popup. Its children are
                                    // cleared and rebuilt on every opening.
                                    StackPanel stack = popup.FindName("panel") as StackPanel;
                                    stack.Children.Clear();
                                    // Here the 全部 box gets no margin, unlike the value boxes and
                                    // the boxes built in MenuItem_Loaded.
                                    CheckBox checkAll = new CheckBox();
                                    checkAll.Content = "全部";
                                    checkAll.FontSize = 14;
                                    stack.Children.Add(checkAll);
                                    // Each distinct value's string becomes one box's Content, in
                                    // first-seen order.
                                    propertyValues.ForEach(x =>
                                    {
                                        CheckBox itemCheckBox = new CheckBox();
                                        itemCheckBox.Margin = new Thickness(0, 3, 0, 3);
                                        itemCheckBox.Content = x;
                                        itemCheckBox.FontSize = 14;
                                        stack.Children.Add(itemCheckBox);
                                    });
                                    // The popup is opened only after its list is built.
                                    popup.IsOpen = true;

                                }
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// 执行列数据筛选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Exec_Click(Object sender, RoutedEventArgs e)
        {
            // The run button finds its checkbox panel by name, so both must share one name scope.
            if (sender is Button btn)
            {
                List<String> propertyValues = new List<String>();
                // FindName searches the button's name scope for "panel". If none is found, no
                // value is collected and the click does nothing.
                StackPanel panel = btn.FindName("panel") as StackPanel;
                if (panel != null && panel.Children.Count > 0)
                {
                    foreach (var item in panel.Children)
                    {
                        // IsChecked is a nullable bool, and only true counts. An indeterminate box
                        // is ignored.
                        if (item is CheckBox checkBox && checkBox.IsChecked == true)
                        {
                            // A box with null content adds a null entry, which later matches rows
                            // whose value is null.
                            propertyValues.Add(checkBox.Content?.ToString());
                        }
                    }
                }
                // With nothing checked the grid and the menu stay as they are. Reaching here also
                // means panel was found, since values come only from it.
                if (propertyValues.Count > 0)
                {
                    // A checked 全部 wins over all other checked values. A row value whose text is
                    // exactly 全部 takes this path as well.
                    if (propertyValues.Contains("全部"))
                    {
                        // As in MenuItem_Loaded, the panel's DataContext is the header template
                        // Grid carrying the grid in its Tag.
                        if (panel.DataContext != null && panel.DataContext is Grid tempGrid)
                        {
                            if (tempGrid.Tag is AlvivikDataGrid dataGrid)
                            {
                                IEnumerable<Object> originItemsSource = dataGrid.OriginItemsSource?.Cast<Object>() ?? new List<Object>();
                                // OriginItemsSource is assigned back, read as objects (a list of
                                // objects stays the same instance), so the grid shows the whole
                                // source again rather than a filtered copy.
                                dataGrid.ItemsSource = originItemsSource;
                                // The menu is closed only when the panel sits under a MenuItem,
                                // inside another MenuItem, inside the ContextMenu. Otherwise the
                                // rows are reset and the menu stays open. The header icons are not
                                // changed on this path.
                                if (panel.TemplatedParent is MenuItem menu1)
                                {
                                    if (menu1.Parent is MenuItem menu2)
                                    {
                                        if (menu2.Parent is ContextMenu contextMenu)
                                        {
                                            contextMenu.IsOpen = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (panel.DataContext != null && panel.DataContext is Grid tempGrid)
                        {
                            if (tempGrid.Tag is AlvivikDataGrid dataGrid)
                            {
                                IEnumerable<Object> originItemsSource = dataGrid.OriginItemsSource?.Cast<Object>() ?? new List<Object>();
                                if (originItemsSource != null)
                                {
                                    // An empty source skips the whole filter, leaving the current
                                    // rows and the open menu.
                                    if (originItemsSource.Count() > 0)
                                    {
                                        List<Object> oneList = new List<Object>();
                                        // The ContextMenu is located before any row is tested. If
                                        // the panel is outside that chain, no filter is applied at
                                        // all.
                                        if (panel.TemplatedParent is MenuItem menu1)
                                        {
                                            if (menu1.Parent is MenuItem menu2)
                                            {
                                                if (menu2.Parent is ContextMenu contextMenu)
                                                {
                                                    // Rows keep their source order. For each row the
                                                    // checked values are tried in turn.
                                                    foreach (Object item in originItemsSource)
                                                    {
                                                        foreach (String pv in propertyValues)
                                                        {
                                                            // The column is resolved from the template Grid's
                                                            // header for every pair tried. Rows whose type lacks
                                                            // the property never match.
                                                            if (tempGrid.TemplatedParent != null && tempGrid.TemplatedParent is DataGridColumnHeader datatemp)
                                                            {
                                                                if (datatemp != null && datatemp.Column != null && datatemp.Column.SortMemberPath != null)
                                                                {
                                                                    var property = item.GetType().GetProperty(datatemp.Column.SortMemberPath);
                                                                    if (property != null)
                                                                    {
                                                                        String propValue = property.GetValue(item, null)?.ToString();
                                                                        // Both the boxes and this test use ToString text
                                                                        // with ordinal equality. For example, a checked "3"
                                                                        // keeps rows whose value is the int 3, and a null
                                                                        // box keeps rows whose value is null.
                                                                        if (propValue == pv)
                                                                        {
                                                                            oneList.Add(item);
                                                                            // The break ends the search for this row once it has
                                                                            // been added, so a row is added at most once.
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // A new list replaces the rows shown, built from the
                                                    // full source, so checked values never narrow an
                                                    // earlier filter.
                                                    dataGrid.ItemsSource = oneList;
                                                    // The menu closes once the filter is applied, before
                                                    // the header icons are updated.
                                                    contextMenu.IsOpen = false;

                                                    // The icon pass uses the ContextMenu's DataContext
                                                    // Grid in place of tempGrid, with the same matching
                                                    // rules as in MenuItem_Loaded.
                                                    if (contextMenu.DataContext is Grid conTempGrid)
                                                    {
                                                        foreach (DataGridColumn item in dataGrid.Columns)
                                                        {
                                                            // The current column's text header becomes a panel
                                                            // with the header text and a visible icon.
                                                            if (item.Header is String header)
                                                            {
                                                                if (conTempGrid.DataContext != null && conTempGrid.DataContext is String str_context)
                                                                {
                                                                    if (str_context == header)
                                                                    {
                                                                        // The same construction as in the other two icon
                                                                        // passes: the header text, then the icon tagged
                                                                        // filter.
                                                                        StackPanel stackPanel = new StackPanel();
                                                                        TextBlock textBlock = new TextBlock();
                                                                        textBlock.FontSize = dataGrid.FontSize;
                                                                        textBlock.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                                                                        textBlock.Text = header;
                                                                        textBlock.Margin = new Thickness(0, 0, 4, 0);
                                                                        stackPanel.Children.Add(textBlock);
                                                                        //添加表示筛选状态的小图标
                                                                        var path = new System.Windows.Shapes.Path();
                                                                        path.Tag = "filter";
                                                                        path.Data = Geometry.Parse("M811.525 99H206.472C174.732 99 149 124.729 149 156.467l0.012 1.151a57.463 57.463 0 0 0 11.911 33.893L403.1 506.216l0.001 276.645a80.452 80.452 0 0 0 42.561 70.969l106.78 57.013c21.28 11.362 47.742 3.323 59.105-17.954l0.52-1.006a43.671 43.671 0 0 0 4.629-19.566V504.993l240.438-313.56c19.313-25.187 14.55-61.26-10.64-80.571A57.476 57.476 0 0 0 811.524 99z");
                                                                        path.Fill = Brushes.Gray;
                                                                        path.Stretch = Stretch.Uniform;
                                                                        path.Width = 12;
                                                                        path.Visibility = Visibility.Visible;
                                                                        stackPanel.Children.Add(path);
                                                                        stackPanel.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                                                                        stackPanel.Orientation = Orientation.Horizontal;
                                                                        // The column's Header is now this panel, which later
                                                                        // passes match by reference.
                                                                        item.Header = stackPanel;
                                                                    }
                                                                }
                                                                // This only moves on to the next column, since the
                                                                // StackPanel test is an else-if.
                                                                continue;
                                                            }
                                                            else if (item.Header is StackPanel stackHeader)
                                                            {
                                                                if (conTempGrid.DataContext != null)
                                                                {
                                                                    // Only the panel this menu belongs to shows its
                                                                    // icon. A missing icon is appended after its
                                                                    // children.
                                                                    if (conTempGrid.DataContext == stackHeader)
                                                                    {
                                                                        bool hasFilter = false;
                                                                        for (Int32 i = 0; i < stackHeader.Children.Count; i++)
                                                                        {
                                                                            if (stackHeader.Children[i] is Path path && path.Tag != null && path.Tag is String tag)
                                                                            {
                                                                                if (tag == "filter")
                                                                                {
                                                                                    hasFilter = true;
                                                                                    path.Visibility = Visibility.Visible;
                                                                                }
                                                                            }
                                                                        }
                                                                        if (!hasFilter)
                                                                        {
                                                                            var path = new System.Windows.Shapes.Path();
                                                                            path.Tag = "filter";
                                                                            path.Data = Geometry.Parse("M811.525 99H206.472C174.732 99 149 124.729 149 156.467l0.012 1.151a57.463 57.463 0 0 0 11.911 33.893L403.1 506.216l0.001 276.645a80.452 80.452 0 0 0 42.561 70.969l106.78 57.013c21.28 11.362 47.742 3.323 59.105-17.954l0.52-1.006a43.671 43.671 0 0 0 4.629-19.566V504.993l240.438-313.56c19.313-25.187 14.55-61.26-10.64-80.571A57.476 57.476 0 0 0 811.524 99z");
                                                                            path.Fill = Brushes.Gray;
                                                                            path.Stretch = Stretch.Uniform;
                                                                            path.Width = 12;
                                                                            path.Visibility = Visibility.Visible;
                                                                            stackHeader.Children.Add(path);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Icons tagged filter on every other StackPanel
                                                                        // header are collapsed.
                                                                        for (Int32 i = 0; i < stackHeader.Children.Count; i++)
                                                                        {
                                                                            if (stackHeader.Children[i] is Path path && path.Tag != null && path.Tag is String tag)
                                                                            {
                                                                                if (tag == "filter")
                                                                                {
                                                                                    path.Visibility = Visibility.Collapsed;
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                }
                                                            }
                                                        }
                                                    }


                                                }
                                            }
                                        }


                                    }
                                }
                            }
                        }




                    }
                }
            }
        }
    }
}
