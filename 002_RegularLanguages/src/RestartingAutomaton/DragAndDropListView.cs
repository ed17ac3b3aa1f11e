using System;
using System.Drawing;
using System.Windows.Forms;

namespace DragAndDrop
{
    /// <summary>
    /// A list view whose rows the user can drag to another place, and which remembers the cell
    /// last clicked.
    /// </summary>
    public class DragAndDropListView : ListView
    {
        private bool allowReorder = true;
        private Color lineColor = Color.Red;
        private int selectedRow = -1;
        private int selectedCol = -1;
        private Control insertionLine = new Control();

        /// <summary>
        /// Whether the user may drag a row to another place.
        /// </summary>
        public bool AllowReorder { get { return allowReorder; } set { allowReorder = value; } }

        /// <summary>
        /// The colour of the insertion line drawn while dragging.
        /// </summary>
        public Color LineColor { get { return lineColor; } set { lineColor = value; } }

        /// <summary>
        /// The row of the cell last clicked, -1 when the click was not on a cell.
        /// </summary>
        public int SelectedRow { get { return selectedRow; } }

        /// <summary>
        /// The column of the cell last clicked, -1 when the click was not on a cell.
        /// </summary>
        public int SelectedCol { get { return selectedCol; } }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            ListViewHitTestInfo hitTestInfo = HitTest(e.Location);
            if (hitTestInfo.Item != null && hitTestInfo.SubItem != null)
            {
                selectedRow = hitTestInfo.Item.Index;
                selectedCol = hitTestInfo.Item.SubItems.IndexOf(hitTestInfo.SubItem);
            }
            else
            {
                selectedRow = -1;
                selectedCol = -1;
            }
            base.OnMouseDown(e);
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (allowReorder)
                DoDragDrop(e.Item, DragDropEffects.Move);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            ListViewItem item = e.Data.GetData(typeof(ListViewItem)) as ListViewItem;
            if (!allowReorder || item == null || item.ListView != this)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Move;
            int index = InsertionIndex(PointToClient(new Point(e.X, e.Y)));
            // The line is a thin control of its own, laid over the list by the list's parent, so
            // that it shows above the rows whoever paints them.
            int y = index < Items.Count ? Items[index].Bounds.Top : Items[Items.Count - 1].Bounds.Bottom;
            if (insertionLine.Parent != Parent)
                Parent.Controls.Add(insertionLine);
            insertionLine.BackColor = lineColor;
            insertionLine.Bounds = Parent.RectangleToClient(RectangleToScreen(new Rectangle(0, y - 1, ClientSize.Width, 2)));
            insertionLine.Visible = true;
            insertionLine.BringToFront();
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            insertionLine.Visible = false;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            insertionLine.Visible = false;
            ListViewItem item = e.Data.GetData(typeof(ListViewItem)) as ListViewItem;
            if (!allowReorder || item == null || item.ListView != this)
                return;
            int index = InsertionIndex(PointToClient(new Point(e.X, e.Y)));
            // Taking the row out first moves every later row up by one.
            if (index > item.Index)
                index--;
            Items.Remove(item);
            Items.Insert(index, item);
            item.Selected = true;
        }

        /// <summary>
        /// The place a dragged row goes to: before the first row whose middle is below the point,
        /// or after the last row.
        /// </summary>
        private int InsertionIndex(Point point)
        {
            foreach (ListViewItem item in Items)
                if (point.Y < item.Bounds.Top + item.Bounds.Height / 2)
                    return item.Index;
            return Items.Count;
        }
    }
}
