// Stand-in for Android's API (Android.App: Dialog, AlertDialog and its Builder, ProgressDialog,
// ProgressDialogStyle): shown dialogs are kept in AndroidHost.Dialogs; a button
// runs its listener and dismisses the dialog.
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

    public partial class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal string TitleText, MessageText;
        public View ContentView { get; internal set; } // the view set with SetView; read by tests
        internal bool Cancelable = true;

        public Dialog(Context context) { Context = context; }

        public Context Context { get; }

        public Activity OwnerActivity { get; set; }

        public bool IsShowing => AndroidHost.Dialogs.Contains(this);

        public event EventHandler ShowEvent;

        public event EventHandler DismissEvent;

        public void SetTitle(int titleId) => TitleText = Context.Resources.GetString(titleId);

        public void SetTitle(string title) => TitleText = title;

        public void SetCancelable(bool flag) => Cancelable = flag;

        public virtual void Show()
        {
            if (IsShowing) return;
            AndroidHost.Dialogs.Add(this);
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }

        public void Dismiss()
        {
            if (AndroidHost.Dialogs.Remove(this)) DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public void Cancel() => Dismiss();

        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);

        internal virtual void Dump(StringBuilder sb)
        {
            sb.AppendLine($"Dialog {GetType().Name}: {TitleText}");
            if (MessageText != null) sb.AppendLine("  " + MessageText);
            ContentView?.Dump(sb, 1);
        }
    }

    public partial class AlertDialog : Dialog
    {
        readonly SortedDictionary<int, Button> _buttons = new SortedDictionary<int, Button>();

        protected AlertDialog(Context context) : base(context) { }

        /// <summary>
        /// The icon is ignored, whereas Android shows it in the dialog's title area.
        /// </summary>
        public void SetIcon(int resId) { }

        public Button GetButton(int whichButton) => _buttons.TryGetValue(whichButton, out var b) ? b : null;

        internal override void Dump(StringBuilder sb)
        {
            base.Dump(sb);
            foreach (var b in _buttons.Values) sb.Append($"  [{b.Text}]");
            if (_buttons.Count > 0) sb.AppendLine();
        }

        public partial class Builder
        {
            readonly Context _context;
            readonly AlertDialog _dialog;

            public Builder(Context context)
            {
                _context = context;
                _dialog = new AlertDialog(context);
            }

            public Builder SetTitle(int titleId) { _dialog.SetTitle(titleId); return this; }

            public Builder SetTitle(string title) { _dialog.SetTitle(title); return this; }

            public Builder SetMessage(int messageId) { _dialog.MessageText = _context.Resources.GetString(messageId); return this; }

            public Builder SetIcon(int iconId) => this;

            public Builder SetView(View view) { _dialog.ContentView = view; return this; }

            public Builder SetCancelable(bool cancelable) { _dialog.Cancelable = cancelable; return this; }

            Builder SetButton(DialogButtonType which, int textId, EventHandler<DialogClickEventArgs> handler)
            {
                var button = new Button(_context) { Text = _context.Resources.GetString(textId) };
                button.Click += (s, e) =>
                {
                    handler?.Invoke(_dialog, new DialogClickEventArgs((int)which));
                    _dialog.Dismiss();
                };
                _dialog._buttons[(int)which] = button;
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Positive, textId, handler);

            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Negative, textId, handler);

            /// <summary>
            /// Android's Builder.Create makes a new AlertDialog on each call. Here every call
            /// returns the one dialog the builder has filled since it was constructed, so builder
            /// calls made after Create still change that dialog.
            /// </summary>
            public AlertDialog Create() => _dialog;
        }
    }

    public partial class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        public int Max { get; set; }

        public int Progress { get; set; }

        public ProgressDialogStyle Style { get; private set; }

        public void SetMessage(string message) => MessageText = message;

        public void SetProgressStyle(ProgressDialogStyle style) => Style = style;

        public void IncrementProgressBy(int diff) => Progress += diff;

        internal override void Dump(StringBuilder sb)
        {
            base.Dump(sb);
            if (Style == ProgressDialogStyle.Horizontal) sb.AppendLine($"  {Progress}/{Max}");
        }
    }
}
