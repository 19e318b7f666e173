// Stand-in for the DevExpress WinForms controls, which no registry here serves: small classes on
// System.Windows.Forms with only the members that ImportControl uses. The grid shows its
// DataSource through the GridView's visible columns; the layout keeps the designer's positions.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { MiddleCenter }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }

    public class ImageUri
    {
        public string Uri { get; set; }
    }

    public class SimpleButton : Button
    {
        public ImageLocation ImageLocation { get; set; }

        /// <summary>
        /// Only stored here; no image is loaded onto the button, unlike DevExpress, which shows the
        /// image the URI names.
        /// </summary>
        public ImageUri ImageUri { get; } = new ImageUri();

        public object StyleController { get; set; }
    }
}

namespace DevExpress.XtraGrid
{
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// A DataGridView here, unlike the DevExpress GridControl, which paints its rows through
    /// MainView; only the columns built in the DataSource setter appear.
    /// </summary>
    public class GridControl : DataGridView
    {
        public BaseView MainView { get; set; }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        /// <summary>
        /// Binds the data with one grid column for each visible column of the main view, in
        /// VisibleIndex order.
        /// </summary>
        public new object DataSource
        {
            get => base.DataSource;
            set
            {
                // Later changes to the view's columns appear only after DataSource is set again,
                // unlike DevExpress, where they show at once.
                AutoGenerateColumns = false;
                Columns.Clear();
                foreach (var column in (MainView as GridView)?.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex) ?? Enumerable.Empty<Columns.GridColumn>())
                {
                    Columns.Add(new DataGridViewTextBoxColumn { Name = column.Name, DataPropertyName = column.FieldName, HeaderText = column.Caption, ReadOnly = !column.OptionsColumn.AllowEdit });
                }
                base.DataSource = value;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : Base.BaseView
    {
        public List<Columns.GridColumn> Columns { get; } = new List<Columns.GridColumn>();

        public GridControl GridControl { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    public class GridColumn
    {
        public string Caption { get; set; }

        public string FieldName { get; set; }

        public string Name { get; set; }

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public bool Visible { get; set; }

        public int VisibleIndex { get; set; }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutMode { Table }
}

namespace DevExpress.XtraLayout
{
    using DevExpress.Utils;
    using DevExpress.XtraLayout.Utils;

    public enum SizeConstraintsType { Custom }

    public class ColumnDefinition
    {
        public SizeType SizeType { get; set; }

        public double Width { get; set; }
    }

    public class RowDefinition
    {
        public double Height { get; set; }

        public SizeType SizeType { get; set; }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>
    /// Root and its items are only stored and nothing lays out their controls, unlike the
    /// DevExpress LayoutControl, which arranges its items in its own area.
    /// </summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public LayoutControlGroup Root { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public bool TextVisible { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class OptionsTableLayoutGroup
    {
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();

        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        public bool GroupBordersVisible { get; set; }

        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();

        public LayoutMode LayoutMode { get; set; }

        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; } = new OptionsTableLayoutGroup();
    }

    public class OptionsTableLayoutItem
    {
        public int ColumnIndex { get; set; }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }

        public Size MaxSize { get; set; }

        public Size MinSize { get; set; }

        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();

        public SizeConstraintsType SizeConstraintsType { get; set; }

        public Size TextSize { get; set; }
    }
}
