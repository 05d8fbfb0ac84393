// Stand-in for PresentationControls.CheckBoxComboBox, the combo box whose items can be checked:
// only what FormPin.cs uses. CheckBoxItems follows Items (one check item per entry, text from the
// entry). Picking an entry in the drop-down toggles its check; the list draws a check box by each
// entry. Checking or unchecking sets Text to the checked items, comma-separated in Items order
// with a leading "TK" dropped (TK1 and TK4 checked: "1,4", the form parallel groups are stored
// in), and raises TextChanged. Typed text raises TextChanged as usual.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PresentationControls
{
    public class CheckBoxComboBox : ComboBox
    {
        readonly CheckBoxComboBoxItemList checkBoxItems = new CheckBoxComboBoxItemList();
        bool updating;          // Text is being set from the checks
        string raisedText = ""; // Text as last reported by TextChanged

        public CheckBoxComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>One check item per entry of Items, in the same order.</summary>
        public CheckBoxComboBoxItemList CheckBoxItems
        {
            get
            {
                List<CheckBoxComboBoxItem> list = checkBoxItems.List;
                if (list.Count != Items.Count || list.Where((it, i) => !Equals(it.Value, Items[i])).Any())
                {
                    List<CheckBoxComboBoxItem> old = new List<CheckBoxComboBoxItem>(list);
                    list.Clear();
                    foreach (object o in Items)
                    {
                        CheckBoxComboBoxItem it = old.FirstOrDefault(x => Equals(x.Value, o)) ?? new CheckBoxComboBoxItem(this, o);
                        old.Remove(it);
                        list.Add(it);
                    }
                }
                return checkBoxItems;
            }
        }

        internal void UpdateText()
        {
            string t = string.Join(",", CheckBoxItems.Where(it => it.Checked)
                .Select(it => it.Text.StartsWith("TK") ? it.Text.Substring(2) : it.Text));
            updating = true;
            if (Text != t) Text = t;
            updating = false;
            if (t != raisedText)
            {
                raisedText = t;
                base.OnTextChanged(EventArgs.Empty);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // An entry picked from the list shows its own text until the pick is turned into a check.
            if (updating || SelectedIndex >= 0) return;
            raisedText = Text;
            base.OnTextChanged(e);
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            BeginInvoke((MethodInvoker)delegate
            {
                int i = SelectedIndex;
                if (i < 0) return;
                updating = true;
                SelectedIndex = -1;
                updating = false;
                CheckBoxItems[i].Checked = !CheckBoxItems[i].Checked;
            });
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Items.Count) return;
            int s = Math.Min(13, e.Bounds.Height - 2);
            Rectangle box = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - s) / 2, s, s);
            ControlPaint.DrawCheckBox(e.Graphics, box, CheckBoxItems[e.Index].Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font,
                new Point(box.Right + 3, e.Bounds.Y + 1), e.ForeColor);
        }
    }

    public class CheckBoxComboBoxItemList : IEnumerable<CheckBoxComboBoxItem>
    {
        internal readonly List<CheckBoxComboBoxItem> List = new List<CheckBoxComboBoxItem>();
        public int Count { get { return List.Count; } }
        public CheckBoxComboBoxItem this[int index] { get { return List[index]; } }
        public IEnumerator<CheckBoxComboBoxItem> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class CheckBoxComboBoxItem
    {
        readonly CheckBoxComboBox owner;
        bool isChecked;
        internal readonly object Value;

        internal CheckBoxComboBoxItem(CheckBoxComboBox owner, object value)
        {
            this.owner = owner;
            Value = value;
        }

        public string Text { get { return owner.GetItemText(Value); } }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                owner.UpdateText();
                owner.Invalidate();
            }
        }

        public CheckState CheckState
        {
            get { return isChecked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value != CheckState.Unchecked; }
        }
    }
}
