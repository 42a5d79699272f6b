// Stand-in for Android's API (Android.Widget: LinearLayout, Orientation, FrameLayout, TableLayout,
// TableRow, ScrollView, RadioGroup): containers of views; nothing is measured. A radio button checked in a
// RadioGroup unchecks the group's other radio buttons (CompoundButton.Checked).
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Vertical = 1 }

    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public Orientation Orientation { get; set; }
    }

    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public partial class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
    }

    public partial class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context) { Orientation = Orientation.Vertical; }
    }

    public partial class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context) { }
    }

    public partial class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { Orientation = Orientation.Vertical; }
    }
}
