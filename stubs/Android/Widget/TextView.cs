// Stand-in for Android's API (Android.Widget: TextView, EditText, Button, CompoundButton, CheckBox,
// RadioButton, ImageView, ImageButton): texts, colours and checked states kept as set;
// setting the text raises TextChanged, a change of the checked state raises CheckedChange.
using System;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class TextView : View
    {
        string _text = "";

        public TextView(Context context) : base(context) { }

        public string Text
        {
            get => _text;
            set
            {
                _text = value ?? "";
                TextChanged?.Invoke(this, new TextChangedEventArgs());
            }
        }

        public string Error { get; set; }
        public float TextSize { get; set; } = 14;
        public int CurrentTextColor { get; private set; } = Color.Black;
        public GravityFlags Gravity { get; set; }
        public IMovementMethod MovementMethod { get; set; }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public void SetTextColor(Color color) => CurrentTextColor = color;

        /// <summary>
        /// The unit is ignored and the size is stored as given, while Android converts it by the
        /// unit and reports TextSize in pixels.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;

        /// <summary>
        /// This method and the empty setters below change nothing here, while Android applies the
        /// typeface, single-line mode or drawables.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) { }

        public void SetSingleLine() { }

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) { }

        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }

        internal override void DumpText(StringBuilder sb) => sb.Append(" \"").Append(Text).Append('"');
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }

    public partial class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public abstract partial class CompoundButton : Button
    {
        bool _checked;

        protected CompoundButton(Context context) : base(context) { }

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                if (value && this is RadioButton && ParentGroup is RadioGroup group)
                    foreach (var k in group.Kids)
                        if (k != this && k is RadioButton r) r.Checked = false;
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual void Toggle() => Checked = !Checked;

        public override bool PerformClick()
        {
            if (!Android.App.AndroidHost.TakesInput(this)) return false;
            Toggle();
            return base.PerformClick();
        }

        internal override void DumpText(StringBuilder sb)
        {
            sb.Append(Checked ? " [x]" : " [ ]");
            base.DumpText(sb);
        }

        public partial class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }

            public bool IsChecked { get; }
        }
    }

    public partial class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
    }

    public partial class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }

        public override void Toggle()
        {
            if (!Checked) Checked = true;
        }
    }

    public partial class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        /// <summary>
        /// The image is ignored here, while Android shows the resource or drawable.
        /// </summary>
        public void SetImageResource(int resId) { }

        public void SetImageDrawable(Drawable drawable) { }
    }

    public partial class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }
}
