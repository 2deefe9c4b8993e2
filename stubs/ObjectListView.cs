// Stand-in for ObjectListView's TreeListView and OLVColumn, which no package served here holds.
// Only what MainForm calls: a ListView that shows its roots and their children as indented rows,
// with check boxes that pass down to the rows below.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
  public class OLVColumn : ColumnHeader
  {
    public string AspectName { get; set; }

    public bool IsEditable { get; set; }
  }

  public class TreeListView : ListView, ISupportInitialize
  {
    public delegate bool CanExpandGetterDelegate(object model);

    public delegate IEnumerable ChildrenGetterDelegate(object model);

    public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();

    public CanExpandGetterDelegate CanExpandGetter { get; set; }

    public ChildrenGetterDelegate ChildrenGetter { get; set; }

    public bool HierarchicalCheckboxes { get; set; }

    // Kept as plain settings, so that the list draws its own rows.
    public new bool OwnerDraw { get; set; }

    public new bool VirtualMode { get; set; }

    public IEnumerable Roots
    {
      set
      {
        this.Items.Clear();
        this.AddRows(value, 0);
      }
    }

    public ArrayList CheckedObjects
    {
      get
      {
        return new ArrayList(this.Items.Cast<ListViewItem>().Where(item => item.Checked).Select(item => item.Tag).ToArray());
      }
    }

    private void AddRows(IEnumerable models, int depth)
    {
      foreach (object model in models)
      {
        ListViewItem item = new ListViewItem(this.AllColumns
          .Select(column => string.Concat(model.GetType().GetProperty(column.AspectName)?.GetValue(model, null)))
          .ToArray());
        item.Tag = model;
        item.IndentCount = depth;
        this.Items.Add(item);
        if (this.CanExpandGetter != null && this.CanExpandGetter(model))
          this.AddRows(this.ChildrenGetter(model), depth + 1);
      }
    }

    protected override void OnItemChecked(ItemCheckedEventArgs e)
    {
      base.OnItemChecked(e);
      if (!this.HierarchicalCheckboxes)
        return;
      // The rows below an item are the ones after it that are indented further.
      for (int index = e.Item.Index + 1; index < this.Items.Count && this.Items[index].IndentCount > e.Item.IndentCount; ++index)
        this.Items[index].Checked = e.Item.Checked;
    }

    void ISupportInitialize.BeginInit()
    {
    }

    void ISupportInitialize.EndInit()
    {
    }
  }
}
